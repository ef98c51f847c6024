/*
 * Extension methods that start tweens on Transforms, MonoBehaviours, GameObjects, SpriteRenderers
 * and AudioSources by configuring a Changer component and calling Launch. Each one reuses an
 * existing component of the matching kind on the object, or adds one. A new call therefore
 * retargets the running tween instead of stacking a second one. The MonoBehaviour and
 * SpriteRenderer overloads forward to the Transform or GameObject versions. The relative and "To"
 * forms take the current position, volume or opacity as the start, and every method returns the
 * Changer.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace ObjectsExtensionMethods
{
    public static class TransformExtensionsClass
    {
        /// <summary>
        /// The start is the current world or local position, depending on worldSpace, and the
        /// target is the given X and Y in the same space.
        /// </summary>
        public static Changer MoveTo(this Transform transform, float X, float Y, float time, bool worldSpace = false)
        {
            Mover mover = transform.GetComponent<Mover>();
            if (mover == null)
            {
                mover = transform.gameObject.AddComponent<Mover>();
            }
            mover.startValue = worldSpace ? transform.position : transform.localPosition;
            mover.finalValue = new Vector2(X, Y);
            mover.requiredTime = time;
            mover.worldSpace = worldSpace;
            mover.Launch();
            return mover;
        }

        /// <summary>
        /// Both handles default to zero vectors and are passed to the BezierMover unchanged.
        /// </summary>
        public static Changer BezierMoveTo(this Transform transform, float X, float Y, float time, Vector2 delta0Handle = default(Vector2), Vector2 delta1Handle = default(Vector2), bool worldSpace = false)
        {
            BezierMover bMover = transform.GetComponent<BezierMover>();
            if (bMover == null)
            {
                bMover = transform.gameObject.AddComponent<BezierMover>();
            }
            bMover.startValue = (!worldSpace) ? transform.localPosition : transform.position;
            bMover.finalValue = new Vector2(X, Y);
            bMover.requiredTime = time;
            bMover.worldSpace = worldSpace;
            bMover.delta0Handle = delta0Handle;
            bMover.delta1Handle = delta1Handle;
            bMover.Launch();
            return bMover;
        }

        /// <summary>
        /// Always works on local scale; there is no world-space option.
        /// </summary>
        public static Changer ScaleTo(this Transform transform, Vector2 scale, float time)
        {
            Scaler scaler = transform.GetComponent<Scaler>();
            if (scaler == null)
            {
                scaler = transform.gameObject.AddComponent<Scaler>();
            }
            scaler.startValue = transform.localScale;
            scaler.finalValue = scale;
            scaler.requiredTime = time;
            scaler.Launch();
            return scaler;
        }


        public static Changer MoveTo(this MonoBehaviour monoBehaviour, float X, float Y, float time, bool worldSpace = false)
        {
            return MoveTo(monoBehaviour.transform, X, Y, time, worldSpace);
        }

        public static Changer BezierMoveTo(this MonoBehaviour monoBehaviour, float X, float Y, float time, Vector2 delta0Handle = default(Vector2), Vector2 delta1Handle = default(Vector2), bool worldSpace = false)
        {
            return BezierMoveTo(monoBehaviour.transform, X, Y, time, delta0Handle, delta1Handle, worldSpace);
        }

        public static Changer ScaleTo(this MonoBehaviour monoBehaviour, Vector2 scale, float time)
        {
            return ScaleTo(monoBehaviour.transform, scale, time);
        }

        /// <summary>
        /// Offsets are relative to the current position: from (2, 3), Move(1, -1, t) targets (3,
        /// 2).
        /// </summary>
        public static Changer Move(this Transform transform, float X, float Y, float time, bool worldSpace = false)
        {
            Vector2 startCoords = worldSpace ? transform.position : transform.localPosition;
            return MoveTo(transform, startCoords.x + X, startCoords.y + Y, time, worldSpace);
        }

        public static Changer Move(this MonoBehaviour monoBehaviour, float X, float Y, float time, bool worldSpace = false)
        {
            return Move(monoBehaviour.transform, X, Y, time, worldSpace);
        }

        public static Changer RotateTo(this Transform transform, float angle, float time, bool worldSpace = false, bool rotateClockwise = true)
        {
            Rotator rotator = transform.GetComponent<Rotator>();
            if (rotator == null)
            {
                rotator = transform.gameObject.AddComponent<Rotator>();
            }
            // The start is the current Z euler angle, which Unity reports in the 0 to 360 range. A
            // local angle set as -90 therefore starts as 270.
            rotator.startValue = worldSpace ? transform.eulerAngles.z : transform.localEulerAngles.z;
            rotator.finalValue = angle;
            rotator.requiredTime = time;
            rotator.worldSpace = worldSpace;

            // The direction must be set before Launch, which uses it to compute the angle to
            // travel.
            rotator.rotateClockwise = rotateClockwise;
            rotator.Launch();
            return rotator;
        }

        public static Changer RotateTo(this MonoBehaviour monoBehaviour, float angle, float time, bool worldSpace = false, bool rotateClockwise = true)
        {
            return RotateTo (monoBehaviour.transform, angle, time, worldSpace, rotateClockwise);
        }



        public static Changer ChangeOpacity(this GameObject gameObject, float startOpacity, float finalOpacity, float time)
        {
            OpacityChanger opacityChanger = gameObject.GetComponent<OpacityChanger>();
            if (opacityChanger == null)
            {
                opacityChanger = gameObject.AddComponent<OpacityChanger>();
            }
            opacityChanger.startValue = startOpacity;
            opacityChanger.finalValue = finalOpacity;
            opacityChanger.requiredTime = time;
            opacityChanger.Launch();
            return opacityChanger;
        }

        public static Changer ChangeVolume(this AudioSource audioSource, float startVolume, float finalVolume, float time)
        {
            // The changer is matched by its audioSource field, because one GameObject can hold
            // several AudioSources, each with its own changer. Array.Find returns null when none
            // matches, and a new changer is then added and bound.
            AudioSourceVolumeChanger volumeChanger = Array.Find(audioSource.GetComponents<AudioSourceVolumeChanger>(), x => x.audioSource == audioSource);
            if (volumeChanger == null)
            {
                volumeChanger = audioSource.gameObject.AddComponent<AudioSourceVolumeChanger>();
                volumeChanger.audioSource = audioSource;
            }
            // Set at once, so the sound starts from startVolume instead of keeping its old volume
            // until the first Update.
            audioSource.volume = startVolume;
            volumeChanger.startValue = startVolume;
            volumeChanger.finalValue = finalVolume;
            volumeChanger.requiredTime = time;
            volumeChanger.Launch();
            return volumeChanger;
        }

        public static Changer ChangeVolumeTo(this AudioSource audioSource, float volume, float time)
        {
            // Starts from the present volume, so the tween continues from wherever a previous one
            // left it.
            return audioSource.ChangeVolume(audioSource.volume, volume, time);
        }

        public static Changer ChangeOpacity(this SpriteRenderer renderer, float startOpacity, float finalOpacity, float time)
        {
            // Fades the renderer's whole GameObject branch, not only this renderer.
            return renderer.gameObject.ChangeOpacity(startOpacity, finalOpacity, time);
        }

        public static Changer ChangeOpacity(this MonoBehaviour monoBehaviour, float startOpacity, float finalOpacity, float time)
        {
            return monoBehaviour.gameObject.ChangeOpacity(startOpacity, finalOpacity, time);
        }

        public static Changer ChangeOpacityTo(this GameObject gameObject, float finalOpacity, float time)
        {
            // The current branch opacity is read as the start.
            return gameObject.ChangeOpacity(gameObject.GetBranchOpacity(), finalOpacity, time);
        }

        public static Changer ChangeOpacityTo(this SpriteRenderer renderer, float finalOpacity, float time)
        {
            return renderer.gameObject.ChangeOpacity(renderer.gameObject.GetBranchOpacity(), finalOpacity, time);
        }

        public static Changer ChangeOpacityTo(this MonoBehaviour monoBehaviour, float finalOpacity, float time)
        {
            return monoBehaviour.gameObject.ChangeOpacity(monoBehaviour.gameObject.GetBranchOpacity(), finalOpacity, time);
        }
    }
}
