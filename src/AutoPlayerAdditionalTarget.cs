using ObjectsExtensionMethods;
using UnityEngine;

public class AutoPlayerAdditionalTarget : MonoBehaviour {
    [SerializeField]
    private Mode executionMode;
    public Mode ExecutionMode
    {
        get { return executionMode; }
        set { executionMode = value; }
    }

    public enum Mode
    {
        BeforeHint,
        AfterHint
    }

    private void Awake() {
        if (AutoPlayer.Instance == null) {
            enabled = false;
        }
    }

    private void OnEnable() {
        if (AutoPlayer.Instance != null) {
            AutoPlayer.Instance.AddAdditionalTarget(this);
        }
    }

    private void OnDisable() {
        if (AutoPlayer.Instance != null) {
            AutoPlayer.Instance.RemoveAdditionalTarget(this);
        }
    }

    public virtual bool IsReady() {
        return gameObject.activeInHierarchy
            && gameObject.IsGlobalRespondable()
            && !Fade.Instance.IsOverObject(gameObject);
    }

    public virtual void Execute() {
    }

}
