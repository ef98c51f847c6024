/*
 * Holds one comic frame's data and performs its display. Show sets the panel text, activates the
 * comics panel mode, plays the frame's clip, instantiates its prefab and broadcasts
 * OnComicsFrameShow. Hide stops the audio, broadcasts OnComicsFrameHide and may destroy the
 * prefab. Comics must be assigned before Show or Hide, as Comics.ShowFrame does, because sound,
 * parenting and broadcasting all go through it.
 */
using UnityEngine;

public class ComicsFrame
{
    public ComicsFrame(int number, string textKey)
    {
        Number = number;
        TextKey = textKey;
        // Defaults to destroying the prefab, matching the default in ComicsFrameInfo; the provider
        // then sets it per frame.
        DestroyPrefabOnHide = true;
    }
    
    public int Number { get; set; }
    public string TextKey { get; set; }
    public AudioClip Clip { get; set; }
    public GameObject Prefab { get; set; }
    public Transform PrefabParent { get; set; }
    public bool DestroyPrefabOnHide { get; set; }
    public Comics Comics { get; set; }

    public GameObject InstantiatedPrefab { get; private set; }

    public void Show()
    {
        UpdatePanel();
        if (Clip != null) PlaySound();
        if (Prefab != null) InstantiatePrefab();
        BroadcastFrameMessage("OnComicsFrameShow");
    }

    void InstantiatePrefab()
    {
        InstantiatedPrefab = Object.Instantiate(Prefab, Vector3.zero, Quaternion.identity) as GameObject;
        // Without a PrefabParent, the prefab goes under the Comics object and keeps its local
        // transform values, since worldPositionStays is false.
        InstantiatedPrefab.transform.SetParent(PrefabParent ?? Comics.transform, false);
    }
    
    void PlaySound()
    {
        Comics.AudioSource.clip = Clip;
        Comics.AudioSource.Play();
    }
    
    public void Hide()
    {
        // The AudioSource is shared by all frames, so stopping and clearing it here keeps one
        // frame's clip from running into the next.
        Comics.AudioSource.Stop();
        Comics.AudioSource.clip = null;
        // The message is broadcast before the prefab is destroyed, so listeners inside the prefab
        // still receive it.
        BroadcastFrameMessage("OnComicsFrameHide");
        if (InstantiatedPrefab != null && DestroyPrefabOnHide) Object.Destroy(InstantiatedPrefab);
    }

    void UpdatePanel()
    {
        PanelModeComics model =  Panel.Instance.GetMode<PanelModeComics>();
        model.Text = TextKey;
        model.Activate();
    }

    void BroadcastFrameMessageToObject(string message, GameObject _gameObject)
    {
        // Objects under the Comics hierarchy are skipped because the broadcast from Comics itself
        // already reached them, so no receiver gets the message twice.
        if (_gameObject != null && !Comics.IsChildObject(_gameObject)) _gameObject.BroadcastMessage(message, this, SendMessageOptions.DontRequireReceiver);
    }

    void BroadcastFrameMessage(string message)
    {
        Comics.BroadcastMessage(message, this, SendMessageOptions.DontRequireReceiver);
        BroadcastFrameMessageToObject(message, Comics.InstantiatedPrefab);
        BroadcastFrameMessageToObject(message, InstantiatedPrefab);
    }
}
