/*
 * Drives the VideoDecoder on the same object as a scene View. Play can block playfield input and
 * stop sibling IStoppable objects before it starts the decoder. The decoder's PlayingCompleted
 * event lifts one input block and can start a follow-up decoder. Blocks are counted, so OnDestroy
 * removes any still outstanding. Awake disables the decoder when a named event is already
 * completed.
 */
using GameLogic;
using UnityEngine;

public class VideoDecoderController : View, IStoppable
{
    [SerializeField]
    private bool blockMouse;
    [SerializeField]
    private bool stopSiblingsOnPlay;
    [SerializeField]
    private VideoDecoder onCompleteDecoder;
    [SerializeField]
    private string disableIfCompletedID;

    /// <summary>
    /// Counts the blocks this controller has added to the playfield InputBlocker and not yet
    /// removed. It never drops below zero, so removals never outnumber additions.
    /// </summary>
    private int inputBlockedCounter;
    private VideoDecoder videoDecoder;

    void Awake()
    {
        videoDecoder = GetComponent<VideoDecoder>();
        videoDecoder.PlayingCompleted += VideoPlayingCompleted;

        // An empty ID skips the event lookup entirely.
        if (disableIfCompletedID != string.Empty && EventManager.Instance.GetEvent(disableIfCompletedID).IsCompleted)
        {
            videoDecoder.enabled = false;
        }
    }

    void OnDestroy()
    {
        videoDecoder.PlayingCompleted -= VideoPlayingCompleted;
        RemoveInputBlockers();
    }

    private void VideoPlayingCompleted(VideoDecoder sender)
    {
        OnPlayingCompleted();
        // Only one block is lifted per completion, so blocks from repeated Play calls stay until
        // later completions or OnDestroy.
        RemoveInputBlocker();

        if (onCompleteDecoder != null)
        {
            onCompleteDecoder.Play();
        }
    }

    public override void ShowFirstFrame()
    {
        if (!videoDecoder.IsCycled)
        {
            base.ShowFirstFrame();
            videoDecoder.ShowFirstFrame();
        }
    }

    public override void Play()
    {
        // The block is added before the base Play and the decoder start, so input is already
        // blocked when playback begins.
        if (blockMouse)
        {
            AddInputBlocker();
        }
        base.Play();
        if (stopSiblingsOnPlay)
        {
            StopSiblings();
        }
        videoDecoder.Play();
    }

    void StopSiblings()
    {
        // Visits every child of the parent except this one. GetComponent returns the first
        // IStoppable on each sibling, so a sibling with several implementations gets only one Stop
        // call.
        foreach (Transform sibling in transform.parent)
        {
            if (sibling != transform)
            {
                var stoppable = sibling.GetComponent<IStoppable>();
                if (stoppable != null)
                {
                    stoppable.Stop();
                }
            }
        }
    }

    public void Stop()
    {
        videoDecoder.Stop();
        RemoveInputBlockers();
    }

    public override void ShowLastFrame()
    {
        base.ShowLastFrame();

        // A looping decoder is restarted through Play, which repeats the input blocking and
        // sibling stopping for that call.
        if (videoDecoder.IsCycled)
        {
            Play();
        }
        else
        {
            videoDecoder.ShowLastFrame();
        }
    }

    private void AddInputBlocker()
    {
        Playfield.Current.InputBlocker.AddBlock();
        inputBlockedCounter++;
    }

    private void RemoveInputBlocker()
    {
        if (inputBlockedCounter > 0)
        {
            Playfield.Current.InputBlocker.RemoveBlock();
            inputBlockedCounter--;
        }
    }

    private void RemoveInputBlockers()
    {
        // Drains every outstanding block; for example, a counter of 2 issues two RemoveBlock calls
        // and ends at 0.
        while (inputBlockedCounter > 0)
        {
            Playfield.Current.InputBlocker.RemoveBlock();
            inputBlockedCounter--;
        }
    }
}
