/*
 * Plays the rotation sound when the z angle has moved more than minAngleDelta degrees since the
 * last play and no sound is playing; the reference angle updates only when a sound plays.
 */
using UnityEngine;

public class SpriteRotationSound : MonoBehaviour
{
    [SerializeField] private AudioSourcePlayer audioSourcePlayer;

    private float prevAngle;
    [SerializeField] private float minAngleDelta = 5.0f;

    private void Start()
    {
        prevAngle = transform.eulerAngles.z;
    }

    private void Update()
    {
        var angleDelta = Mathf.Abs(prevAngle - transform.eulerAngles.z);
        if (angleDelta > minAngleDelta && !audioSourcePlayer.IsPlaying)
        {
            audioSourcePlayer.Play();
            prevAngle = transform.eulerAngles.z;
        }
    }
}
