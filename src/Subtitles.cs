/*
 * Subtitles of a video, shown in the UI Text on the same object. Each record holds a start and an
 * end time in seconds of the video and the key of its text in GameStrings. ShowAt puts the text of
 * the record whose span holds the given time into the Text, or clears it between records.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Subtitles : MonoBehaviour
{
    [Serializable]
    public class SubtitleRecord
    {
        public float startTime;
        public float endTime;
        public string textKey;
    }

    public SubtitleRecord[] subtitileRecords = new SubtitleRecord[0];

    public void ShowAt(float time)
    {
        var record = Array.Find(subtitileRecords, r => r.startTime <= time && time < r.endTime);
        GetComponent<Text>().text = record != null ? GameStrings.Instance.GetString(record.textKey) : string.Empty;
    }
}
