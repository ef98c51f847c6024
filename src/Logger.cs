/*
 * Copies every Unity log message into a per-run text file in the logs folder and prunes old runs.
 * Awake runs first and fixes the file name. OnEnable then subscribes Log to
 * Application.logMessageReceived, and OnDisable removes it.
 */
using System.IO;
using System.Linq;
using UnityEngine;

public class Logger : MonoBehaviour
{
    [SerializeField]
    private int maxLogsNumber = 10;
    string logsPath;
    string fileName;

    void Awake ()
    {
        logsPath = DataStorage.Instance.GetLogsPath();
        Directory.CreateDirectory (logsPath);
        string date = string.Format ("{0:yyyyMMdd_HHmmss}", System.DateTime.Now);
        // One file per run, named log_ plus a timestamp to the second, which the log_*.txt pattern
        // in RemoveOldLogFiles matches.
        fileName = string.Format ("log_{0}.txt", date);
        fileName = Path.Combine (logsPath, fileName);
        // Writing before pruning means the new file exists, so it counts among the newest files
        // kept.
        Log ("created", null, LogType.Log);
        RemoveOldLogFiles ();
    }

    void RemoveOldLogFiles ()
    {
        FileInfo[] files = new DirectoryInfo(logsPath).GetFiles("log_*.txt");
        foreach (var f in files.OrderByDescending(fi => fi.LastWriteTime).Skip (maxLogsNumber))
        {
            f.Delete();
        }
    }
	
    void OnEnable ()
    {
        Application.logMessageReceived += Log;
        Log ("enabled", null, LogType.Log);
    }
	
    void OnDisable ()
    {
        Application.logMessageReceived -= Log;
        Log ("disabled", null, LogType.Log);
    }

    void OnDestroy ()
    {
        Log ("destroyed", null, LogType.Log);
    }

    public void Log (string condition, string stackTrace, LogType type)
    {
        string time = string.Format ("{0:yyyy-MM-dd HH:mm:ss}", System.DateTime.Now);
        string logMsg;
        if (type == LogType.Log || type == LogType.Warning)
        {
            // Plain messages and warnings leave out the stack trace; errors, asserts and
            // exceptions add it on its own line.
            logMsg = string.Format ("{0}: {1} {2}\n", time, type, condition);
        }
        else
        {
            logMsg = string.Format ("{0}: {1} {2}\n{3}\n", time, type, condition, stackTrace);
        }
        File.AppendAllText (fileName, logMsg);
    }
	
}
