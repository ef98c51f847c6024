/*
 * Holds the system settings: three volumes pushed into the main audio mixer, plus fullscreen and
 * custom-cursor flags that read and write live engine state. The constructor gets the file path
 * from data storage and loads at once, so each volume setter runs and the mixer matches from
 * construction. Save persists the volumes and cursor flag, but not fullscreen.
 */
using UnityEngine;
using UnityEngine.Audio;

public class SystemSettings
{
    private string fileName;

    private float musicVolume;
    private float soundVolume;
    private float voiceVolume;

    public SystemSettings()
    {
        fileName = DataStorage.Instance.GetSystemSettingsFile();
        Load();
    }

    /// <summary>
    /// Maps a 0..1 slider value to mixer decibels on an inverted parabola: 1 gives 53 - 33 - 7 =
    /// 13, 0.5 gives 39.75 - 40 = -0.25, and 0 gives -40, which is at or below -33 and so becomes
    /// -80.
    /// </summary>
    private float RecalcVolume(double x)
    {
        float max = 20;
        float min = -33;
        x = 1 - x;
        double val = (max - min) * (1 - x * x) + min - 7;
        if (val <= min) val = -80;
        return (float)val;
    }

    public float MusicVolume 
    {
        get { return musicVolume; }
        set 
        { 
            musicVolume = value;
            Game.Settings.MainAudioMixer.SetFloat("MusicVolume", RecalcVolume(value));
        }
    }
    public float SoundVolume 
    { 
        get { return soundVolume; }
        set 
        { 
            soundVolume = value;
            Game.Settings.MainAudioMixer.SetFloat("SoundVolume", RecalcVolume(value));
        }
    }
    public float VoiceVolume 
    { 
        get { return voiceVolume; }
        set 
        { 
            voiceVolume = value;
            Game.Settings.MainAudioMixer.SetFloat("VoiceVolume", RecalcVolume(value));
        }
    }

    public bool FullScreen
    {
        get { return Screen.fullScreen; }
        set { Screen.fullScreen = value; }
    }

    public bool CustomCursor
    {
        get { return Game.Cursor.IsCustom; }
        set { Game.Cursor.IsCustom = value; }
    }

    public void Save()
    {
        DictionaryFile file = new DictionaryFile();
        file.SetValue("MusicVolume", MusicVolume);
        file.SetValue("SoundVolume", SoundVolume);
        file.SetValue("VoiceVolume", VoiceVolume);
        file.SetValue("CustomCursor", CustomCursor);
        file.SaveToFile(fileName);
    }

    public void Load()
    {
        DictionaryFile file = new DictionaryFile();
        file.LoadFromFile(fileName);
        MusicVolume = file.GetValue("MusicVolume", 0.5f);
        SoundVolume = file.GetValue("SoundVolume", 0.5f);
        VoiceVolume = file.GetValue("VoiceVolume", 0.5f);
        CustomCursor = file.GetValue("CustomCursor", true);
        // If the file could not be loaded, the defaults just applied are written out, so a file
        // exists next time.
        if (!file.IsSuccessfullyLoaded) Save();
    }
}
