/*
 * Charge meter that fills from 0 to 1 over FillTime seconds while enabled. It saves progress to
 * PlayerDB under saveKey and broadcasts OnRecharging to itself and its children every frame. On
 * reaching 1 it marks itself recharged, broadcasts OnRecharged and disables itself. Discharge
 * broadcasts OnDischarge and restarts from 0, re-enabling the component; Recharge forces an
 * immediate fill.
 */
using UnityEngine;

public class RechargingControl : MonoBehaviour {

    [SerializeField]
    private string saveKey = string.Empty;

    [SerializeField]
    private float fillTime;

    private DictionaryFile playerData;

    private float currentLevel;

    public float FillTime {
        get { return fillTime; }
        set { fillTime = value; }
    }

    public float CurrentLevel {
        get { return currentLevel; }
    }

    public bool IsRecharged { get; private set; }

    void Start()
    {
        this.IsRecharged = false;
        // Resumes saved progress. IsRecharged starts false even when the saved level is 1, so the
        // first Update completes the fill and broadcasts OnRecharged.
        currentLevel = PlayerDB.Data.GetValue<float>(saveKey, 0);
    }

    void Update()
    {
        if (this.IsRecharged)
            return;

        // A FillTime of -1 holds the level at 0 on every Update, so the meter never fills.
        if(FillTime == -1)
        {
            currentLevel = 0;
        }
        else
        {
            // With FillTime 4 and 0.02 s frames, the level rises by 0.005 a frame and reaches 1
            // after 200 frames; the clamp makes the == 1 test exact. A FillTime of 0 gives
            // infinity or NaN, which the clamp also turns into 1.
            currentLevel += Time.deltaTime / FillTime;
            currentLevel = currentLevel < 1 ? currentLevel : 1;
        }

        // With no save key, progress is kept in memory only.
        if (saveKey != null && saveKey != string.Empty)
        {
            PlayerDB.Data.SetValue(saveKey, currentLevel);
        }
        this.BroadcastMessage("OnRecharging", this, SendMessageOptions.DontRequireReceiver);

        if (currentLevel == 1 && !this.IsRecharged)
        {
            this.IsRecharged = true;
            this.BroadcastMessage("OnRecharged", this, SendMessageOptions.DontRequireReceiver);
            // Disabling stops Update until StartRecharging enables the component again.
            this.enabled = false;
        }
    }

    public void StartRecharging() {
        this.currentLevel = 0;
        this.IsRecharged = false;
        this.enabled = true;
        // Broadcast after the reset, so listeners read level 0.
        this.BroadcastMessage("OnStartRecharging", this, SendMessageOptions.DontRequireReceiver);
    }
    
    public void Discharge() {
        // Listeners receive OnDischarge first, then OnStartRecharging.
        this.BroadcastMessage("OnDischarge", this, SendMessageOptions.DontRequireReceiver);
        StartRecharging();
    }

    public void Recharge()
    {
        if (this.IsRecharged)
            return;

        // Setting the level to 1 and calling Update directly runs the same save, OnRecharging,
        // OnRecharged and disable steps as a natural fill, within this call and even while the
        // component is disabled.
        currentLevel = 1f;
        Update();
    }
}
