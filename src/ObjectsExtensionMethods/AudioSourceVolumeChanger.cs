/*
 * Applies the interpolated Value each frame as the volume of the one AudioSource it is bound to.
 */
using UnityEngine;

namespace ObjectsExtensionMethods
{
    public class AudioSourceVolumeChanger : FloatValueChanger
    {
        public AudioSource audioSource;

        protected override void UpdateValue()
        {
            audioSource.volume = Value;
        }
    }
}
