/*
 * Carousel over the music track buttons. Left and right step the selected index with wraparound
 * and press the newly selected button, which plays its track and reports itself back through
 * SelectButton(button). Both steps are ignored while the playing indicator is moving. Play presses
 * the current button again, and Stop stops the music player.
 */
using System;
using UnityEngine;

public class ExtraScreenMusicPlayer : MonoBehaviour
{
    [SerializeField]
    private MusicTrackPlayingIndicator playingIndicator;

    [SerializeField]
    private ExtraScreenMusicTrackButton[] musicTrackButtons;

    private int selectedButtonIndex;

    public int CurrentIndex
    {
        get { return this.selectedButtonIndex; }
    }

    public void OnPressButtonLeft()
    {
        if (this.playingIndicator.IsMoving)
        {
            return;
        }

        this.selectedButtonIndex--;
        // Wraps around: with 3 buttons, index 0 moves to 2.
        if (this.selectedButtonIndex < 0)
        {
            this.selectedButtonIndex = this.musicTrackButtons.Length - 1;
        }

        this.SelectButton();
    }

    public void OnPressButtonRight()
    {
        if (this.playingIndicator.IsMoving)
        {
            return;
        }

        this.selectedButtonIndex++;
        if (this.selectedButtonIndex >= this.musicTrackButtons.Length)
        {
            this.selectedButtonIndex = 0;
        }

        this.SelectButton();
    }

    private void SelectButton()
    {
        // SendMessage calls OnPress on the button's components; the button then plays its track
        // and calls SelectButton(this).
        this.musicTrackButtons[this.selectedButtonIndex].SendMessage("OnPress");
    }

    public void SelectButton(ExtraScreenMusicTrackButton pressedButton)
    {
        // FindIndex gives -1 for a button that is not in the array.
        this.selectedButtonIndex = Array.FindIndex(musicTrackButtons, x => x == pressedButton);
    }

    public void Stop()
    {
        MusicPlayer.Instance.Stop();
    }

    public void Play()
    {
        this.SelectButton();
    }
}
