/*
 * Plays a full-screen video as a long action. StartLongAction calls Play, which creates a
 * FullScreenVideoPlayer and copies the serialized path, audio, skip delay, subtitles and flags
 * into it. When playback finishes, the player's PlayingFinished handler completes the required
 * LongActionController.
 */
using UnityEngine;
using GameLogic;

[RequireComponent(typeof(LongActionController))]
public class VideoCutscene : MonoBehaviour
{
    [SerializeField]
    private string m_path;
    public AudioClip audioClip;
    public Subtitles.SubtitleRecord[] subtitiles;
    public float destroyDelay;
    public float skipDelay = 3;
    public bool destroyOnFinished = true;
    public bool hidePlayfield = true;

    private void StartLongAction()
    {
        Play();
    }

    void Play()
    {
        var cutscenePlayer = FullScreenVideoPlayer.Create();

        cutscenePlayer.VideoPath = m_path;
        cutscenePlayer.AudioClip = audioClip;
        cutscenePlayer.SkipDelayTime = skipDelay;
        cutscenePlayer.Subtitles.subtitileRecords = subtitiles;
        cutscenePlayer.DestroyOnFinished = destroyOnFinished;
        cutscenePlayer.HidePlayfield = hidePlayfield;
        cutscenePlayer.PlayingFinished += (sender, e) =>
        {
            GetComponent<LongActionController>().Complete();
            // With destroyDelay at zero or below, no delayed destroy is scheduled here; for
            // example, destroyDelay 2 removes the player object two seconds after completion.
            if (destroyDelay > 0) {
                Destroy(cutscenePlayer.gameObject, destroyDelay);
            }
        };
        cutscenePlayer.Play();
    }
}
