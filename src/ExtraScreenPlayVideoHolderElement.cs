/*
 * Holder element that, when the received page index equals its required ID, creates a full-screen
 * video player with its video and audio clip. It sets a short skip delay and a hidden playfield,
 * then starts playback; other indexes are ignored.
 */
using UnityEngine;

public class ExtraScreenPlayVideoHolderElement : MonoBehaviour 
{
    [SerializeField]
    private int requiredPageID;

    [SerializeField]
    private string videoPath;

    [SerializeField]
    private AudioClip audioClip;

    private void ExecuteHolderElement(int pageIndex)
    {
        if (this.requiredPageID == pageIndex)
        {
            this.PlayVideo();
        }
    }

    private void PlayVideo()
    {
        FullScreenVideoPlayer player = FullScreenVideoPlayer.Create();

        player.VideoPath = this.videoPath;
        player.AudioClip = this.audioClip;

        player.SkipDelayTime = 0.01f;
        player.HidePlayfield = true;

        player.Play();
    }
}
