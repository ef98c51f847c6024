/*
 * Turns the inspector-set frames array into ComicsFrame objects, one per call and in array order,
 * each numbered by its index. nextFrameIndex keeps the progress between calls, and Reset rewinds
 * to the first frame.
 */
using System;
using UnityEngine;

public class ComicsFrameProvider : MonoBehaviour
{
    [Serializable]
    public class ComicsFrameInfo
    {
        public string TextKey;
        public AudioClip Clip;
        public GameObject Prefab;
        public Transform prefabParent;
        public bool destroyPrefabOnHide = true;
    }
    
    [SerializeField] ComicsFrameInfo[] frames;
    int nextFrameIndex;
    
    public void Reset()
    {
        nextFrameIndex = 0;
    }
    
    public ComicsFrame GetNextFrame()
    {
        // Returns null once every frame has been handed out, e.g. on the fourth call with 3
        // frames; Comics treats null as the end of the comic.
        if (nextFrameIndex >= frames.Length) return null;
        
        ComicsFrameInfo frameInfo = frames[nextFrameIndex];
        ComicsFrame frame = new ComicsFrame(nextFrameIndex, frameInfo.TextKey);
        frame.Clip = frameInfo.Clip;
        frame.Prefab = frameInfo.Prefab;
        frame.PrefabParent = frameInfo.prefabParent;
        frame.DestroyPrefabOnHide = frameInfo.destroyPrefabOnHide;
        
        nextFrameIndex++;
        return frame;
    }
}
