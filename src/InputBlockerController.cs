/*
 * Adds input blocks lasting blockTime seconds to an optional assigned InputBlocker, the current
 * playfield's blocker and the panel's blocker, each chosen by a flag. Blocks are added at Start or
 * on ChangeToCompletedState, depending on when. Execute always adds them, whatever the mode.
 */
using UnityEngine;

public class InputBlockerController : MonoBehaviour, ISingleAction
{
    public enum EventMode
    {
        OnStart,
        OnCompleteEvent,
    }
    
    #region Tweakables
    
    [SerializeField] private EventMode when;
    
    [SerializeField] private InputBlocker inputBlocker;
    
    [SerializeField] private bool blockPanel;
    [SerializeField] private float blockTime;
    [SerializeField] private bool blockPlayfield = true;

    #endregion

    #region Interface implementation

    void ISingleAction.Execute()
    {
        this.AddBlockers();
    }
    #endregion

    #region Unity iteration methods
    private void Start()
    {
        if (this.when == EventMode.OnStart)
        {
            this.AddBlockers();
        }
    }
    #endregion

    private void ChangeToCompletedState()
    {
        if (this.when == EventMode.OnCompleteEvent)
        {
            this.AddBlockers();
        };
    }

    private void AddBlockers()
    {
        if (this.inputBlocker)
        {
            // InputBlocker.AddBlock(float) ignores times of 0 or less, so a blockTime of 0 adds
            // nothing to this target.
            this.inputBlocker.AddBlock(this.blockTime);
        }

        if (this.blockPlayfield)
        {
            Playfield.Current.InputBlocker.AddBlock(this.blockTime);
        }

        if (this.blockPanel)
        {
            Panel.Instance.InputBlocker.AddBlock(this.blockTime);
        }
    }
}
