/*
 * Changes music at Start or on ChangeToCompletedState, depending on when. It either replaces the
 * player's playlist with the configured tracks or plays one of them at random. On destroy it can
 * stop the music and install an empty playlist, if a player instance is found.
 */
using UnityEngine;

public class MusicControl : MonoBehaviour
{
    public enum WhatToDo
    {
        SetPlaylist,
        PlayOneTrackFromTheList,
    }

    public enum EventMode
    {
        OnStart,
        OnCompleteEvent,
    }

    #region Tweakables

    [SerializeField] private WhatToDo whatToDo;
    [SerializeField] private EventMode when;
    [SerializeField] private bool stopMusicOnDestroy;
    [SerializeField] private bool clearPlaylistOnDestroy;
    [SerializeField] private bool changeTrackImmediate;
    [SerializeField] private string[] playlist;

    #endregion

    private void Start()
    {
        if (this.when == EventMode.OnStart)
        {
            this.DoAction();
        }
    }

    private void ChangeToCompletedState()
    {
        if (this.when == EventMode.OnCompleteEvent)
        {
            this.DoAction();
        };
    }

    private void DoAction()
    {
        if (this.whatToDo == WhatToDo.SetPlaylist)
        {
            // changeTrackImmediate is passed through so the player decides whether the current
            // track is cut off.
            MusicPlayer.Instance.SetPlaylist(new Playlist(this.playlist), this.changeTrackImmediate);
        }
        else if (this.whatToDo == WhatToDo.PlayOneTrackFromTheList)
        {
            this.PlayOneTrackFromTheList();
        }
    }

    private void PlayOneTrackFromTheList()
    {
        // Integer Random.Range excludes its maximum, so a playlist of 3 gives index 0, 1 or 2. At
        // least one track is required, because an empty list makes Range(0,0) return 0 and the
        // index then fails.
        MusicPlayer.Instance.Play(this.playlist[Random.Range(0, this.playlist.Length)]);
    }

    private void OnDestroy()
    {
        // Does nothing when no player instance is found.
        if (MusicPlayer.Instance != null)
        {
            if (this.stopMusicOnDestroy)
            {
                MusicPlayer.Instance.Stop();
            }

            if (this.clearPlaylistOnDestroy)
            {
                MusicPlayer.Instance.SetPlaylist(new Playlist(new string[0]), this.changeTrackImmediate);
            }
        }
    }
}
