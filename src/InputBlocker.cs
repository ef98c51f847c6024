using UnityEngine;

public class InputBlocker : MonoBehaviour
{
    #region Fields

    private int blockCounter;

    [SerializeField]
    public bool _isRespondable = true;

    #endregion

    #region Properties

    public bool IsRespondable
    {
        get
        {
            return this._isRespondable;
        }
        set
        {
            this._isRespondable = value;
        }
    }

    /// <summary>
    /// Gets the block counter.
    /// </summary>
    /// <value>
    /// The block counter.
    /// </value>
    public int BlockCounter
    {
        get
        {
            return this.blockCounter;
        }
    }
    #endregion

    public void AddBlock()
    {
        this.blockCounter++;

        if (this.blockCounter > 0)
        {
            this.IsRespondable = false;
        }
    }

    /// <summary>
    /// Adds Input Done block for time.
    /// </summary>
    /// <param name="time">The time.</param>
    public void AddBlock(float time)
    {
        if (time > 0)
        {
            this.AddBlock();
            this.Invoke("RemoveBlock", time);
        }
    }

    /// <summary>
    /// Removes the block.
    /// </summary>
    public void RemoveBlock()
    {
        this.blockCounter--;

        if (this.blockCounter < 0)
        {
            Debug.LogWarning("InputBlocker.RemoveBlock() called without AddBlock()");
        }

        if (this.blockCounter <= 0)
        {
            this.blockCounter = 0;
            this.IsRespondable = true;
        }
    }

    /// <summary>
    /// Determines whether this instance has block.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if this instance has block; otherwise, <c>false</c>.
    /// </returns>
    public bool HasBlock()
    {
        return this.blockCounter > 0;
    }
}
