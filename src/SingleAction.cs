/*
 * Runs the actions held by an action holder object: every ISingleAction component on the holder
 * (ExecuteHolder) or on the holder and its active children (ExecuteTreeHolder). An unset holder
 * runs nothing.
 */
using UnityEngine;

public static class SingleAction
{
    public static void ExecuteHolder(GameObject holder)
    {
        if (holder == null)
            return;

        foreach (var action in holder.GetComponents<ISingleAction>())
            action.Execute();
    }

    public static void ExecuteTreeHolder(GameObject holder)
    {
        if (holder == null)
            return;

        foreach (var action in holder.GetComponentsInChildren<ISingleAction>())
            action.Execute();
    }
}
