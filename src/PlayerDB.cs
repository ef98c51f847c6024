using UnityEngine;
using System;
using System.IO;
using System.Linq;
using GameLogic;
using System.Collections.Generic;

/// <summary>
/// Persistent database of Players.
/// </summary>
public class PlayerDB
{
    private string playerListFileName = "players_list.xml";
    private string playerKeyName = "PLAYERS";
    private string currentPlayerKeyName = "CURRENT_PLAYER";

    private const string playerMainSaveFileName = "main.xml";
    private string rootPath;
    private List<string> playersNamesList = new List<string>();
    DictionaryFile playerList;
    private Player currentPlayer;

    private static PlayerDB instance;

    /// <summary>
    /// Initializes a new instance of the <see cref="PlayerDB"/> class.
    /// Checks if player database is present and recreates it automatically if not.
    /// </summary>
    /// <param name="rootPath">Root path for player's database directory.</param>
    public PlayerDB(string rootPath)
    {
        this.rootPath = rootPath;

        if (!Exists())
        {
            CreateEmpty();
        }

        LoadPlayersList();

        if (!playerList.IsSuccessfullyLoaded)
        {
            IsCorrupted = true;

            Remove();
            Debug.LogErrorFormat("PlayerDB: recreating corrupted database.");
            CreateEmpty();
            LoadPlayersList();
        }

        LoadCurrentPlayer();

        if (currentPlayer != null && EventManager.Instance != null)
        {
            Game.BroadcastMessage("OnCurrentPlayerLoaded", currentPlayer);
        }
    }


    /// <summary>
    /// Gets the root path of the players db.
    /// </summary>
    /// <value>The root path.</value>
    public string RootPath
    {
        get
        {
            return rootPath;
        }
    }


    /// <summary>
    /// Determines wether player db has structure corruptions.
    /// Corruption is detected on load only.
    /// </summary>
    /// <value><c>true</c> if is corrupted; otherwise, <c>false</c>.</value>
    public bool IsCorrupted { get; set; }


    /// <summary>
    /// Gets the current player in the database.
    /// </summary>
    /// <value>The current player or null.</value>
    public Player CurrentPlayer
    {
        get
        {
            return currentPlayer;
        }
    }


    /// <summary>
    /// Gets the player database instance.
    /// </summary>
    /// <value>The instance.</value>
    public static PlayerDB Instance
    {
        get
        {
            if (instance == null && DataStorage.Instance != null)
            {
                instance = new PlayerDB(DataStorage.Instance.GetSavePath());
            }

            return instance;
        }
    }


    /// <summary>
    /// Gets DictionaryFile with data of current player.
    /// </summary>
    /// <value>The data to access.</value>
    public static DictionaryFile Data
    {
        get
        {
            return Instance.CurrentPlayer.Data;
        }
    }

    /// <summary>
    /// Determines whether specified path exists.
    /// </summary>
    /// <returns><c>true</c> if specified path exists; otherwise, <c>false</c>.</returns>
    private bool Exists()
    {
        return Directory.Exists(rootPath);
    }


    /// <summary>
    /// Removes this database.
    /// </summary>
    private void Remove()
    {
        try
        {
            Directory.Delete(rootPath, true);
        }
        catch (Exception error)
        {
            Debug.LogErrorFormat("PlayerDB: cannot remove corrupted database. {0}", error);
            Game.Terminate(error);
        }
    }


    /// <summary>
    /// Creates the empty database on path.
    /// </summary>
    private void CreateEmpty()
    {
        try
        {
            Directory.CreateDirectory(rootPath);
            playerList = new DictionaryFile();
            SavePlayersList();
            Debug.LogFormat("PlayerDB: empty database created.");
        }
        catch (Exception error)
        {
            Debug.LogErrorFormat("PlayerDB: cannot create database. {0}", error);
            Game.Terminate(error);
        }
    }


    /// <summary>
    /// Loads the players list.
    /// </summary>
    private void LoadPlayersList()
    {
        playerList = new DictionaryFile();

        playerList.LoadFromFile(Path.Combine(rootPath, playerListFileName));

        playersNamesList = playerList.GetArrayValue(playerKeyName, null).ToList();
    }


    /// <summary>
    /// Saves the players list.
    /// </summary>
    private void SavePlayersList()
    {
        playerList.SetValue(playerKeyName, playersNamesList.ToArray());
        playerList.SaveToFile(Path.Combine(rootPath, playerListFileName));
    }


    /// <summary>
    /// Loads the current player.
    /// </summary>
    private void LoadCurrentPlayer()
    {
        if (currentPlayer != null)
        {
            currentPlayer.Save();
            currentPlayer = null;
        }

        if (!playerList.HasKey(currentPlayerKeyName))
        {
            return;
        }

        currentPlayer = new Player(this, CurrentPlayerName);
        currentPlayer.Load();
        if (!currentPlayer.Data.IsSuccessfullyLoaded)
        {
            CheckAndRemoveInvalidPlayers();
            IsCorrupted = true;
            return;
        }
      
        
        Debug.LogFormat("PlayerDB: current profile is {0}", currentPlayer.Name);
    }


    /// <summary>
    /// Determines if DB has player with specified name.
    /// </summary>
    /// <returns><c>true</c>, if player with given name is present, <c>false</c> otherwise.</returns>
    /// <param name="playerName">Player name.</param>
    public bool HasPlayer(string playerName)
    {
        string upperedPlayerName = playerName.ToUpper();
        return playersNamesList.Exists(x => x.ToUpper() == upperedPlayerName);
    }


    /// <summary>
    /// Gets the player by name.
    /// </summary>
    /// <returns>The player by name.</returns>
    /// <param name="playerName">Name of the player.</param>
    public Player GetPlayer(string playerName)
    {
        if (HasPlayer(playerName))
        {
            return new Player(this, playerName);
        }

        return null;
    }


    /// <summary>
    /// Adds the player with specified name and setAsCurrent.
    /// </summary>
    /// <param name="playerName">Name of the new player.</param>
    /// <param name="setAsCurrent">Add a new player and set him as current</param>
    public void AddPlayerByName(string playerName, bool setAsCurrent = true)
    {
        if (HasPlayer(playerName))
        {
            return;
        }

        Player player = new Player(this, playerName);
        player.CreateDirectory();
        player.Save();

        playersNamesList.Add(player.Name);
        SavePlayersList();

        if (setAsCurrent || (playersNamesList.Count == 1))
        {
            // Set a new player and set him as current
            SelectPlayer(player.Name);
        }
    }


    /// <summary>
    /// Removes the player by name.
    /// </summary>
    /// <param name="playerName">Name of the player.</param>
    public void RemovePlayerByName(string playerName)
    {
        if (!HasPlayer(playerName))
        {
            return;
        }

        playerName = playersNamesList.Find(x => x.ToUpper() == playerName.ToUpper());
        Player player = GetPlayer(playerName);
        player.RemoveDirectory();

        if (player.DirectoryExists())
        {
            return;
        }

        playersNamesList.Remove(playerName);
        SavePlayersList();

        if (CurrentPlayerName == playerName)
        {
            currentPlayer = null;
            if (playersNamesList.Count > 0)
            {
                SelectPlayer(playersNamesList.Last());
            }
            else
            {
                SelectPlayer(null);
            }
        }
    }


    /// <summary>
    /// Selects the player by name.
    /// </summary>
    /// <param name="playerName">Name of the player.</param>
    public void SelectPlayer(string playerName)
    {
        if (CurrentPlayerName == playerName && playerName != null)
        {
            return;
        }

        if (playerName == null)
        {
            playerList.RemoveKey(currentPlayerKeyName);
            LoadCurrentPlayer();
        }
        else if (HasPlayer(playerName))
        {
            playerList.SetValue(currentPlayerKeyName, playerName);
        }
        SavePlayersList();

        if (playerName != null)
        {
            LoadCurrentPlayer();
            if (currentPlayer != null && EventManager.Instance != null)
            {
                EventManager.Instance.Init();
                Game.BroadcastMessage("OnCurrentPlayerLoaded", currentPlayer);
            }
        }
    }


    /// <summary>
    /// Gets the list of player names.
    /// </summary>
    /// <returns>The player names.</returns>
    public List<string> GetPlayerNames()
    {
        return playersNamesList;
    }


    /// <summary>
    /// Determines whether this instance is empty i.e. has no players.
    /// </summary>
    /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
    public bool IsEmpty
    {
        get
        {
            return playersNamesList.Count() == 0;
        }
    }

    /// <summary>
    /// Gets the name of the current player in the player DB.
    /// </summary>
    /// <value>The name of the current player or 'null'.</value>
    public string CurrentPlayerName
    {
        get
        {
            return playerList.GetValue(currentPlayerKeyName, null);
        }
    }


    /// <summary>
    /// Removes all invalid player profiles.
    /// </summary>
    /// <returns><c>true</c> if no player was removed, <c>false</c> otherwise.</returns>
    public bool CheckAndRemoveInvalidPlayers()
    {
        bool playersRemoved = true;
        List<string> invalidPlayers = new List<string>();

        foreach (string playerName in playersNamesList)
        {
            Player player = new Player(this, playerName);
            player.Load();
            if (!player.Data.IsSuccessfullyLoaded)
            {
                invalidPlayers.Add(playerName);
            }
        }

        foreach (string invalidPlayerName in invalidPlayers)
        {
            RemovePlayerByName(invalidPlayerName);
            Debug.LogWarningFormat("PlayerDB: player {0} removed as file data is corrupted.", invalidPlayerName);
            playersRemoved = false;
        }

        return playersRemoved;
    }
}
