/*
 * One proposed hint: the object to highlight, its priority, and the HintedObject that proposed it.
 * ShowHint hands control back to that HintedObject for filtering and animation. Ordering compares
 * priority only.
 */
using System;
using UnityEngine;

public class HintCandidate : IComparable<HintCandidate>
{
    private int priority;
    GameObject objectToHint;
    private HintedObject initiator;
    private bool dischargeHint;

    public HintCandidate(GameObject objectToHint, int priority, HintedObject initiator, bool dischargeHint = true)
    {
        this.objectToHint = objectToHint;
        this.priority = priority;
        this.initiator = initiator;
        this.dischargeHint = dischargeHint;
    }

    public int Priority { get { return priority; } }
    public GameObject Object { get { return objectToHint; } }

    public bool DischargeHint
    {
        get { return dischargeHint; }
        set { dischargeHint = value; }
    }

    /// <summary>
    /// ShowHint resets this, and an additional filter can set it to skip the animation.
    /// </summary>
    public bool Cancelled { get; set; }

    public void ShowHint()
    {
        initiator.ShowHint(this);
    }

    public int CompareTo(HintCandidate other)
    {
        return Priority.CompareTo(other.Priority);
    }
}
