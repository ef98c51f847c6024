using UnityEngine;
using ObjectsExtensionMethods;

/// <summary>
/// Common parent class for DifficultyModeHintController and DifficultyModeSkipController.
/// </summary>
public abstract class DifficultyModeHintSkipController : DifficultyModeController
{
    /// <summary>
    /// Reference to the button game object. Optional.
    /// NOTE: 'null' if artifact has no button, button should be disabled in the Inspector in this case.
    /// </summary>
    [SerializeField]
    private Button button;

    /// <summary>
    /// BBT area of the artifact. Optional.
    /// NOTE: 'null' if artifact has no BBT area, BBT area should be disabled in the Inspector in this case.
    /// </summary>
    [SerializeField]
    private GameObject rechargingBBTArea;


    /// <summary>
    /// Setups the recharging control's fill time specifying when to charge it or discharge it.
    /// </summary>
    /// <param name="isEnabled">Is allowed to use the component.</param>
    /// <param name="rechargeTime">Recharging time in seconds.</param>
    public void SetupRechargingControl(bool isEnabled, float rechargeTime)
    {
        RechargingControl rechargingControl = GetComponent<RechargingControl>();
        rechargingControl.FillTime = isEnabled ? rechargeTime : -1;
        if (!isEnabled && rechargingControl.IsRecharged)
        {
            rechargingControl.Discharge();
        }

        if (button != null)
        {
            button.GetComponent<SpriteRenderer>().SetOpacity(isEnabled ? 1 : 0);
        }

        if (rechargingBBTArea != null)
        {
            rechargingBBTArea.SetActive(isEnabled);
        }
    }
}
