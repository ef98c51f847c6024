/*
 * Plays a video over the whole screen. Create instantiates the "FullScreenVideoPlayer" prefab: its
 * root holds this component and the background that catches clicks (a SpriteRenderer with a
 * collider); its children are the video (VideoDecoder, VideoScreen and the decoder's AudioSource),
 * the Subtitles text and the black stripes. The caller sets the path, the audio clip and the flags,
 * then calls Play. While playing, the subtitles follow the decoder's time; a click on the background
 * after SkipDelayTime seconds ends playing early (-1: no skip). When playing ends, the player raises
 * PlayingFinished and, with DestroyOnFinished, destroys itself. HidePlayfield covers the playfield
 * with the Fade until the end.
 */
using System;
using ObjectsExtensionMethods;
using UnityEngine;

public class FullScreenVideoPlayer : MonoBehaviour
{
    [SerializeField]
    private VideoDecoder videoDecoder;
    [SerializeField]
    private Subtitles subtitles;
    [SerializeField]
    private GameObject blackStripes;

    [SerializeField]
    private float skipDelayTime = 3;
    [SerializeField]
    private bool hidePlayfield;
    [SerializeField]
    private bool destroyOnFinished = true;
    [SerializeField]
    private bool showBlackStripes = true;
    [SerializeField]
    private bool respondableBackground = true;

    private bool isPlaying;
    private float playingTime;

    public event EventHandler PlayingFinished;

    public static FullScreenVideoPlayer Create()
    {
        return Prefabs.Instance.InstantiatePrefab<FullScreenVideoPlayer>();
    }

    public string VideoPath { get; set; }

    public AudioClip AudioClip { get; set; }

    public float SkipDelayTime
    {
        get { return skipDelayTime; }
        set { skipDelayTime = value; }
    }

    public bool HidePlayfield
    {
        get { return hidePlayfield; }
        set { hidePlayfield = value; }
    }

    public bool DestroyOnFinished
    {
        get { return destroyOnFinished; }
        set { destroyOnFinished = value; }
    }

    public bool ShowBlackStripes
    {
        get { return showBlackStripes; }
        set { showBlackStripes = value; }
    }

    public bool RespondableBackground
    {
        get { return respondableBackground; }
        set { respondableBackground = value; }
    }

    public Subtitles Subtitles
    {
        get { return subtitles; }
    }

    private void Awake()
    {
        videoDecoder.PlayingCompleted += OnVideoPlayingCompleted;
    }

    private void OnDestroy()
    {
        videoDecoder.PlayingCompleted -= OnVideoPlayingCompleted;
    }

    public void Play()
    {
        blackStripes.SetActive(ShowBlackStripes);
        this.SetRespondable(RespondableBackground);
        if (HidePlayfield)
        {
            Fade.Instance.HidePlayfield();
        }

        videoDecoder.VideoPath = VideoPath;
        videoDecoder.AudioSource.clip = AudioClip;
        playingTime = 0;
        isPlaying = true;
        videoDecoder.Play();
        subtitles.ShowAt(videoDecoder.Position);
    }

    private void LateUpdate()
    {
        if (isPlaying)
        {
            playingTime += Time.deltaTime;
            subtitles.ShowAt(videoDecoder.Position);
        }
    }

    private void OnClickBegin()
    {
        if (isPlaying && SkipDelayTime >= 0 && playingTime >= SkipDelayTime)
        {
            videoDecoder.Stop();
            FinishPlaying();
        }
    }

    private void OnVideoPlayingCompleted(VideoDecoder sender)
    {
        FinishPlaying();
    }

    private void FinishPlaying()
    {
        isPlaying = false;
        subtitles.gameObject.SetActive(false);
        if (HidePlayfield)
        {
            // Puts the Fade back as the open modal windows need it.
            ModalWindowManager.Instance.UpdateFadeState();
        }

        if (PlayingFinished != null)
        {
            PlayingFinished(this, EventArgs.Empty);
        }

        if (DestroyOnFinished)
        {
            Destroy(gameObject);
        }
    }
}
