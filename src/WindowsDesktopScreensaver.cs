/*
 * Sets a StreamingAssets screensaver file as the current user's Windows screensaver. It resolves
 * the file to an absolute path, converts that to its 8.3 short form and writes the result to the
 * SCRNSAVE.EXE value under Control Panel\Desktop.
 */
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using UnityEngine;

public static class WindowsDesktopScreensaver
{
    // Obtain the file system name and the associated 8.3 file path

    [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    static extern uint GetShortPathName(
        string lpszLongPath,
        [Out] char[] lpszShortPath,
        int cchBuffer);

    static string GetShortPathName(string longFileName)
    {
        char[] shortName = new char[1024];
        // The API returns the number of characters written, not counting the terminator, or 0 on
        // failure, which gives an empty string below.
        long ret = GetShortPathName(longFileName, shortName, shortName.Length);
        string  sr = new string (shortName);
        // Cutting to that length drops the unused null padding of the 1024-char buffer.
        return sr.Substring(0, (int)ret);     
    }

    public static void SetScreensaver (string streamingAssetsName)
    {
        // get absolute path to the screensaver file in StreamingAssets folder
        string fullPath = Path.GetFullPath(Path.Combine(Application.streamingAssetsPath, streamingAssetsName));

        // get short path name because of Windows limitation with unicode file names
        string shortPath = GetShortPathName(fullPath);

        RegistryKey rkey = Registry.CurrentUser.OpenSubKey (@"Control Panel\Desktop", true);
        rkey.SetValue (@"SCRNSAVE.EXE", shortPath);
        rkey.Close ();

        Debug.LogFormat("Installed screensaver {0}.", shortPath);
    }
}
