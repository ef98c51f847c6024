using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Debug input blocker
/// </summary>
public class DebugInputBlocker : MonoBehaviour
{
    // Fields
    private List<BlockInfo> blockRecords = new List<BlockInfo>(100);
    [SerializeField]
    public bool _isRespondable = true;
    private List<BlockInfo> loopBlockRecords = new List<BlockInfo>(100);

    /// <summary>
    /// Determines if this object is respondable
    /// </summary>
    public bool IsRespondable
    {
        get { return this._isRespondable; }
        set { this._isRespondable = value; }
    }

    /// <summary>
    /// Gets the block counter.
    /// </summary>
    /// <value>
    /// The block counter.
    /// </value>
    public int BlockCounter
    {
        get { return this.blockRecords.Count; }
    }

    /// <summary>
    /// Adds Input Done block
    /// </summary>
    /// <returns>Block info</returns>
    public BlockInfo AddBlock()
    {
        BlockInfo info = new BlockInfo(null, null, 0.0f);
        info.IsAutoCreatedObject = true;
        this.AddBlock(info);
        return info;
    }

    /// <summary>
    /// Adds Input Done block for time.
    /// </summary>
    /// <param name="time">The time.</param>
    /// <returns></returns>
    public BlockInfo AddBlock(float time)
    {
        BlockInfo info = new BlockInfo(null, null, time);
        info.IsAutoCreatedObject = true;
        info.RemoveOnTimeout = true;
        this.AddBlock(info);
        return info;
    }

    /// <summary>
    /// Adds the block.
    /// </summary>
    /// <param name="blockInfo">The block info.</param>
    public void AddBlock(BlockInfo blockInfo)
    {
        if (this.HasBlock(blockInfo))
        {
            return;
        }

        this.blockRecords.Add(blockInfo);
        this.Log("blocker added ", blockInfo);
        this.IsRespondable = false;
    }

    /// <summary>
    /// Removes the block if exists, otherwise nothing will happen.
    /// </summary>
    public void RemoveBlock(BlockInfo blockInfo)
    {
        this.blockRecords.Remove(blockInfo);
        this.Log("blocker removed ", blockInfo);

        if (this.blockRecords.Count == 0)
        {
            this.IsRespondable = true;
            this.Log("IsRespondable restored after ", blockInfo);
        }
    }

    /// <summary>
    /// Removes the block.
    /// </summary>
    public void RemoveBlock()
    {
        var autoCreatedObject = this.blockRecords.Find(x => x.IsAutoCreatedObject && x.TimeOut == 0);
        if (autoCreatedObject != null)
        {
            this.RemoveBlock(autoCreatedObject);
        }
    }

    /// <summary>
    /// Determines whether this instance has block.
    /// </summary>
    /// <param name="blockInfo">The block info.</param>
    /// <returns>
    /// True if has, otherwise false.
    /// </returns>
    public bool HasBlock(BlockInfo blockInfo)
    {
        return this.blockRecords.Contains(blockInfo);
    }

    /// <summary>
    /// Determines whether this instance has any block.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if there is at least one block; otherwise, <c>false</c>.
    /// </returns>
    public bool HasBlock()
    {
        return this.blockRecords.Count > 0;
    }

    private void Update()
    {
        this.loopBlockRecords.Clear();
        this.loopBlockRecords.AddRange(this.blockRecords);
        foreach (BlockInfo blockRecord in this.loopBlockRecords)
        {
            blockRecord.LivingTime += Time.deltaTime;

            if (blockRecord.RemoveOnTimeout && (blockRecord.LivingTime - blockRecord.TimeOut) >= 0)
            {
                this.RemoveBlock(blockRecord);
            }

            if (blockRecord.Owner != null && !blockRecord.Owner)
            {
                this.Log("OBJECT WAS DESTROYED BEFORE RELEASING INPUT BLOCKER " + blockRecord.Comment);
            }
        }
    }

    private void Log(string text, BlockInfo blockInfo)
    {
        if (this.name == "Playfield" && !blockInfo.RemoveOnTimeout)
        {
            Debug.LogErrorFormat(text + blockInfo);
        }
    }

    private void Log(string text)
    {
        if (this.name == "Playfield")
        {
            Debug.LogErrorFormat(text);
        }
    }

    /// <summary>
    /// Information about timed input blocker.
    /// </summary>
    public class BlockInfo
    {
        public BlockInfo(GameObject owner, string comment, float timeOut)
        {
            this.Owner = owner;
            if (this.Owner)
            {
                this.OwnerName = this.Owner.name;
            }

            this.Comment = comment;
            this.TimeOut = timeOut;
        }

        /// <summary>
        /// Gets the owner.
        /// </summary>
        /// <value>
        /// The owner.
        /// </value>
        public GameObject Owner { get; private set; }

        /// <summary>
        /// Gets the name of the owner, even when owner gameObject was destroyed.
        /// </summary>
        /// <value>
        /// The name of the owner.
        /// </value>
        public string OwnerName { get; private set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [remove on timeout].
        /// </summary>
        /// <value>
        /// <c>true</c> if [remove on timeout]; otherwise, <c>false</c>.
        /// </value>
        public bool RemoveOnTimeout { get; set; }

        /// <summary>
        /// Gets the time out.
        /// </summary>
        /// <value>
        /// The time out.
        /// </value>
        public float TimeOut { get; private set; }

        /// <summary>
        /// Gets or sets the living time.
        /// </summary>
        /// <value>
        /// The living time.
        /// </value>
        public float LivingTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is automatic created object.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is automatic created object; otherwise, <c>false</c>.
        /// </value>
        public bool IsAutoCreatedObject { get; set; }

        public override string ToString()
        {
            return string.Format("BlockInfo object: owner {0}/{1}, ({2}), RemoveOnTimeout = {3}({4} IsAutoCreatedObject = {5}) ", this.Owner, this.OwnerName, this.Comment, this.RemoveOnTimeout, this.TimeOut, this.IsAutoCreatedObject);
        }
    }
}
