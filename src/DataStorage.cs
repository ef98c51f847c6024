/*
 * Builds the game's storage paths under the user's application-data folder, as company name, then
 * game name, then the build's game-type string. Constructing the instance creates that folder.
 * Save, log and settings locations are fixed names under it, while extra content goes to the
 * user's Documents folder.
 */
using System;
using System.IO;
using UnityEngine;

public class DataStorage
{
    private Game game;

    private static DataStorage instance;

    public DataStorage(Game game)
    {
        this.game = game;
        
        Directory.CreateDirectory(GetPath());

        Debug.LogFormat("Storage path is {0}", GetPath());
    }

    public static DataStorage Instance
    {
        get
        {
            // Stays null until Game.Instance exists. Early callers get null, and the instance is
            // created on the first access after the game is up.
            if (instance == null && Game.Instance != null)
            {
                instance = new DataStorage(Game.Instance);
            }

            return instance;
        }
    }

    public string GetSystemPath()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
    }

    public string GetPath()
    {
        string path = GetSystemPath();
        path = Path.Combine(path, game.CompanyName);
        // A game name like "Title: Part" becomes "Title - Part", because a colon is not allowed in
        // Windows paths.
        path = Path.Combine(path, game.GameName.Replace(":", " -"));
        path = Path.Combine(path, BuildSettings.Instance.GetGameTypeString());
        return path;
    }

    public string GetSavePath()
    {
        return Path.Combine(GetPath(), "SaveDB");
    }

    public string GetLogsPath()
    {
        return Path.Combine(GetPath(), "Logs");
    }

    public string GetSystemSettingsFile()
    {
        return Path.Combine(GetPath(), "settings.xml");
    }

    public string GetExtraContentSavePath()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    }

    public string GetExtraContentMusicSavePath()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    }
}
