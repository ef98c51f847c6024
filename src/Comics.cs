/*
 * Shows a comic as a sequence of frames, taken one at a time from the ComicsFrameProvider on this
 * object. Showing optionally instantiates a prefab under this object, broadcasts OnComicsShow and
 * displays the first frame. Each new frame hides the previous one, and the panel's continue button
 * appears only after continueDelay. A panel press, or a Fade press when continueOnFadePress is
 * set, advances once that button is visible. After the last frame, Hide completes the
 * LongActionController, broadcasts OnComicsHide and unsubscribes from Fade.
 */
using System;
using UnityEngine;
using GameLogic;

[RequireComponent(typeof(LongActionController))]
public class Comics : MonoBehaviour
{
    ComicsFrame currentFrame;
    [SerializeField] float continueDelay = 1.0f;
    [SerializeField] GameObject prefab;
    [SerializeField] bool continueOnFadePress = true;
    [SerializeField] bool destroyPrefabOnHide;
    AudioSource _audioSource;
    public GameObject InstantiatedPrefab { get; private set; }
    public bool IsVisible {get; private set;}
    /// <summary>
    /// The AudioSource is looked up on first access and cached; ComicsFrame plays and stops its
    /// clips through it.
    /// </summary>
    public AudioSource AudioSource { get { return _audioSource ?? (_audioSource = GetComponent<AudioSource>()); } }

    void StartLongAction()
    {
        Show();
    }

    void Show()
    {
        if (prefab != null) InstantiatePrefab();
        BroadcastComicsMessage("OnComicsShow");
        // ShowFrame dereferences the frame, so the provider must have a frame available when the
        // comic is shown.
        ShowFrame(GetComponent<ComicsFrameProvider>().GetNextFrame());
        if (continueOnFadePress) Fade.Instance.Pressed += OnFadePress;
        IsVisible = true;
    }

    void InstantiatePrefab()
    {
        InstantiatedPrefab = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
        InstantiatedPrefab.transform.SetParent(transform, false);
    }

    void ShowFrame(ComicsFrame frame)
    {
        frame.Comics = this;
        if (currentFrame != null) currentFrame.Hide();
        currentFrame = frame;
        currentFrame.Show();
        Panel.Instance.GetMode<PanelModeComics>().ContinueButtonVisible = false;
        // Cancels any pending ShowContinueButton from an earlier frame, so the button appears
        // continueDelay after the latest frame.
        CancelInvoke();
        Invoke("ShowContinueButton", continueDelay);
    }

    void ShowContinueButton()
    {
        PanelModeComics model =  Panel.Instance.GetMode<PanelModeComics>();
        model.ContinueButtonVisible = true;
    }

    void Hide(bool shouldBeCompleted = true)
    {
        // Guards against a second run, so OnDestroy after a normal finish neither completes the
        // action nor broadcasts again.
        if (!IsVisible) return;
        if (currentFrame != null) currentFrame.Hide();
        // OnDestroy passes false, so destroying the comic mid-show cleans up without completing
        // the long action.
        if (shouldBeCompleted) GetComponent<LongActionController>().Complete();
        BroadcastComicsMessage("OnComicsHide");
        if (InstantiatedPrefab != null && destroyPrefabOnHide) Destroy(InstantiatedPrefab);
        // Unlike in Show, Fade.Instance is null-checked here, so Hide also works from OnDestroy
        // when no Fade exists.
        if (Fade.Instance != null) Fade.Instance.Pressed -= OnFadePress;
        IsVisible = false;
    }
    
    void OnComicsSkipButtonPressed()
    {
        Hide();
    }

    void OnComicsPanelPressed()
    {
        if (!IsVisible) return;
        PanelModeComics model =  Panel.Instance.GetMode<PanelModeComics>();
        // Presses before the continue button appears are ignored, so every frame stays up at least
        // continueDelay seconds.
        if (model.ContinueButtonVisible) {
            ComicsFrame nextFrame = GetComponent<ComicsFrameProvider>().GetNextFrame();
            if (nextFrame != null) ShowFrame(nextFrame);
            else Hide();
        }
    }

    void OnDestroy()
    {
        Hide(false);
    }

    public void OnFadePress(object sender, EventArgs e)
    {
        OnComicsPanelPressed();
    }

    public bool IsChildObject(GameObject _gameObject)
    {
        // Returns true when the object is this comic or lies beneath it with no nearer Comics in
        // between. Such objects already receive this comic's own broadcast.
        return _gameObject != null && _gameObject.GetComponentInParent<Comics>() == this;
    }

    void BroadcastComicsMessage(string message)
    {
        BroadcastMessage(message, this, SendMessageOptions.DontRequireReceiver);
        // The prefab normally sits under this object and was already reached by the line above; it
        // gets a separate broadcast only when it is outside this hierarchy.
        if (InstantiatedPrefab != null && !IsChildObject(InstantiatedPrefab)) InstantiatedPrefab.BroadcastMessage(message, this, SendMessageOptions.DontRequireReceiver);
    }
}
