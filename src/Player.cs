using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Class representing the player.
/// </summary>
public class Player
{
    private PlayerDB playerDB;
    private string name;
    private DictionaryFile data;

    private const string playerMainSaveFileName = "main.xml";
    private const string playerQuickSaveFileName = "quicksave.xml";

    private const string playerSaveFilePrefix = "save_";
    private const string playerSaveFileSuffix = ".xml";

    private const string lastLoadedLevelKey = "LAST_LOADED_LEVEL";
    private const string lastLoadedLevelInSectionTemplate = "LAST_LOADED_LEVEL_{0}";


    /// <summary>
    /// Initializes a new instance of the <see cref="Player"/> class.
    /// </summary>
    /// <param name="playerDB">Player's database.</param>
    /// <param name="name">Player's name.</param>
    public Player(PlayerDB playerDB, string name)
    {
        this.playerDB = playerDB;
        this.name = name;
        this.data = new DictionaryFile();
    }

    /// <summary>
    /// Gets the name of the player.
    /// </summary>
    /// <value>The name of the player.</value>
    public string Name
    {
        get
        {
            return name;
        }
    }


    /// <summary>
    /// Gets the name of the player's directory.
    /// </summary>
    /// <value>The name of the player directory.</value>
    public string DirectoryName
    {
        get
        {
            return Path.Combine(playerDB.RootPath, Name);
        }
    }


    /// <summary>
    /// Gets the name of the player's file with data.
    /// </summary>
    /// <value>The name of the player file with data.</value>
    public string DataFileName
    {
        get
        {
            return Path.Combine(DirectoryName, playerMainSaveFileName);
        }
    }


    /// <summary>
    /// Gets the name of the player's file with quick save data.
    /// </summary>
    /// <value>The name of the player file with quick save data.</value>
    public string QuickSaveDataFileName
    {
        get
        {
            return Path.Combine(DirectoryName, playerQuickSaveFileName);
        }
    }



    /// <summary>
    /// Gets the DictionaryFile with the player's data.
    /// </summary>
    /// <value>The dictionary file with data.</value>
    public DictionaryFile Data
    {
        get
        {
            return data;
        }
    }


    /// <summary>
    /// Determines if player is in sandbox mode.
    /// </summary>
    /// <value><c>true</c> if in sandbox mode; otherwise, <c>false</c>.</value>
    public bool IsInSandboxMode { get; private set; }


  
    /// <summary>
    /// Creates the directory for the player.
    /// </summary>
    public void CreateDirectory()
    {
        Directory.CreateDirectory(DirectoryName);
    }


    /// <summary>
    /// Removes the directory of the player.
    /// </summary>
    public void RemoveDirectory()
    {
        try
        {
            Directory.Delete(DirectoryName, true);
        }
        catch (Exception error)
        {
            Debug.LogErrorFormat("PlayerDB: cannot remove user {0} directory. {1}", Name, error);
        }
    }


    /// <summary>
    /// Determines whether  the directory of the player exists.
    /// </summary>
    /// <returns><c>true</c>, if directory exists, <c>false</c> otherwise.</returns>
    public bool DirectoryExists()
    {
        return Directory.Exists(DirectoryName);
    }


    /// <summary>
    /// Loads player's data from the file.
    /// </summary>
    public void Load()
    {
        data.LoadFromFile(DataFileName);
    }


    private string GetLastLoadedLevelInSectionSaveKey(string sectionID)
    {
        return string.Format(lastLoadedLevelInSectionTemplate, sectionID);
    }


    public string GetLastLoadedLevelName(string sectionID)
    {
        return sectionID == null
            ? Data.GetValue(lastLoadedLevelKey, null)
            : Data.GetValue(GetLastLoadedLevelInSectionSaveKey(sectionID), null);
    }


    public void SetLastLoadedLevelName(string levelName, string sectionID)
    {
        Data.SetValue(lastLoadedLevelKey, levelName);
        Data.SetValue(GetLastLoadedLevelInSectionSaveKey(sectionID), levelName);
    }


    /// <summary>
    /// Clears the data of the player.
    /// </summary>
    public void Clear()
    {
        data.Clear();
    }


    /// <summary>
    /// Saves player's data to the file.
    /// </summary>
    public void Save()
    {
        SaveTo(DataFileName);
    }


    /// <summary>
    /// Saves current state to special quick save data file.
    /// </summary>
    public void QuickSave()
    {
        SaveTo(QuickSaveDataFileName);
    }


    /// <summary>
    /// Loads user data from special quick save data file.
    /// </summary>
    public void QuickLoad()
    {
        data.LoadFromFile(QuickSaveDataFileName);
    }


    /// <summary>
    /// Determines if there is quick save file.
    /// </summary>
    /// <returns><c>true</c> if quick save data file exists, <c>false</c> otherwise.</returns>
    public bool QuickSaveExists()
    {
        return SaveExist(playerQuickSaveFileName);
    }


    /// <summary>
    /// Determines if there is a save file with the specified name.
    /// </summary>
    /// <returns><c>true</c> if there is a save file with specified name,
    /// <c>false</c> otherwise.</returns>
    public bool SaveExist(string dataFileName)
    {
        return File.Exists(Path.Combine(DirectoryName, dataFileName));
    }


    /// <summary>
    /// Saves the player's data to the specified file.
    /// </summary>
    /// <param name="dataFileName">File name to save data to.</param>
    private void SaveTo(string dataFileName)
    {
        if (IsInSandboxMode)
        {
            Debug.LogFormat("Player {0} data can not saved in sandbox mode", Name);
            return;
        }

        data.SaveToFile(dataFileName);
        Debug.LogFormat("Player {0} data saved to {1}", name, dataFileName);
    }


    /// <summary>
    /// Gets list of the players save file names.
    /// </summary>
    /// <returns>List of the players save file names.</returns>
    public List<string> GetNamedSavesList()
    {
        List<string> files = new List<string>();
        foreach (string filePath in Directory.GetFiles(DirectoryName, playerSaveFilePrefix + "*" + playerSaveFileSuffix))
        {
            string saveName = Path.GetFileNameWithoutExtension(filePath);
            if (saveName.StartsWith(playerSaveFilePrefix))
            {
                saveName = saveName.Substring(playerSaveFilePrefix.Length);
            }

            files.Add(saveName);
        }

        return files;
    }


    private string GetNamedSaveFileName(string saveName)
    {
        string fileName = playerSaveFilePrefix + saveName + playerSaveFileSuffix;
        return Path.Combine(DirectoryName, fileName);
    }


    /// <summary>
    /// Saves data to named save file.
    /// </summary>
    /// <param name="saveName">Name of the save file.</param>
    public void SaveNamedDataFile(string saveName)
    {
        SaveTo(GetNamedSaveFileName(saveName));
    }


    /// <summary>
    /// Loads data from named save file.
    /// </summary>
    /// <param name="saveName">Name of the save file.</param>
    public void LoadNamedDataFile(string saveName)
    {
        data.LoadFromFile(GetNamedSaveFileName(saveName));
    }


    /// <summary>
    /// Removes the named data file.
    /// </summary>
    /// <param name="saveName">Name of the save file.</param>
    public void RemoveNameDataFile(string saveName)
    {
        File.Delete(GetNamedSaveFileName(saveName));
    }


    /// <summary>
    /// Enable or disable player sandbox mode.
    /// </summary>
    /// <param name="sandboxMode">if set to <c>true</c> enables sandbox mode; otherwise disables</param>
    /// <description>There are two modes of the player: normal and sandbox. By default player
    /// is in normal mode. In normal mode all player's save file is read and all saves are written.
    /// In sandbox mode everything is read from player's save file on the switch to sandbox mode
    /// and nothing is written to save file even explicit Player.Save called.</description>
    public void SetSandboxMode(bool sandboxMode)
    {
        if (IsInSandboxMode == sandboxMode)
        {
            Debug.LogFormat("Player.SetSandboxMode is already in sandbox mode {0}", IsInSandboxMode);
            return;
        }

        if (sandboxMode)
        {
            Save();
            data = new DictionaryFile();
            Load();
        }
        else
        {
            data = new DictionaryFile();
            Load();
        }

        IsInSandboxMode = sandboxMode;
    }


    /// <summary>
    /// Enable sandbox mode with specified dictionary file.
    /// </summary>
    /// <param name="data">Data.</param>
    public void SetSandboxMode(DictionaryFile data)
    {
        if (!IsInSandboxMode)
        {
            SetSandboxMode(true);
        }

        this.data = data;
    }
}
