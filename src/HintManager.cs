/*
 * A registry of enabled HintedObjects that picks the hint to show. Objects register and unregister
 * themselves from OnEnable and OnDisable.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public class HintManager
{
    private HintManager()
    {
    }

    private static readonly HintManager instance = new HintManager();

    public static HintManager Instance { get { return instance; } }

    private List<HintedObject> hintedObjects = new List<HintedObject>();

    public void Add(HintedObject hintedObject)
    {
        hintedObjects.Add(hintedObject);
    }

    public void Remove(HintedObject hintedObject)
    {
        hintedObjects.Remove(hintedObject);
    }

    public HintCandidate FindBestHintCandidate()
    {
        var candidates = hintedObjects.Select(x=>x.GetHintCandidate()).Where(x=>x != null).ToList();
        if (candidates.Count == 0)
        {
            return null;
        }
        // Max uses CompareTo, so only priority counts. For example, priorities 3, 5 and 5 leave
        // two candidates, each picked with probability one half, because the integer Random.Range
        // excludes its upper bound.
        var maxPriority = candidates.Max().Priority;
        var bestCandidates = candidates.FindAll(x => x.Priority == maxPriority);

        return bestCandidates[Random.Range(0, bestCandidates.Count)];
    }
}
