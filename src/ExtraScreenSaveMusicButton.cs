/*
 * Save button for music: the resource number is the carousel's current index plus additionalValue,
 * so index 0 saves resource 1 by default, and files go to the music save folder.
 */
using UnityEngine;

public class ExtraScreenSaveMusicButton : ExtraScreenSaveFileButton
{
    [SerializeField]
    private ExtraScreenMusicPlayer extraScreenMusicPlayer;

    protected override int GetPageIndex()
    {
        return this.extraScreenMusicPlayer.CurrentIndex + this.additionalValue;
    }

    protected override string GetTargetDirectory()
    {
        return DataStorage.Instance.GetExtraContentMusicSavePath();
    }
}
