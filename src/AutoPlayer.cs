using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class AutoPlayer : MonoBehaviour {
    [SerializeField]
    private float stepTime = 0.25f;
    public float StepTime {
        get { return stepTime; }
        set { stepTime = value; }
    }

    private List<AutoPlayerAdditionalTarget> additionalTargets =
        new List<AutoPlayerAdditionalTarget>();

    public static AutoPlayer Instance { get; private set; }

    private float elapsedTime;
    private bool isActive;

    private void OnEnable() {
        Instance = this;
    }

    private void OnDisable() {
        Instance = null;
    }

    public void AddAdditionalTarget(AutoPlayerAdditionalTarget additionalTarget) {
        additionalTargets.Add(additionalTarget);
    }

    public void RemoveAdditionalTarget(AutoPlayerAdditionalTarget additionalTarget) {
        additionalTargets.Remove(additionalTarget);
    }

    public bool IsActive {
        get { return isActive; }
        set {
            if (!isActive && value) {
                elapsedTime = stepTime;
            }
            isActive = value;
        }
    }

    private void Update() {
        if (!IsActive) {
            return;
        }
        elapsedTime += Time.deltaTime;
        if ( elapsedTime > stepTime ) {
            elapsedTime = 0;
            MakeGameStep();
        }
    }

    private void MakeGameStep() {
        var additionalTarget = SelectAdditionalTarget(AutoPlayerAdditionalTarget.Mode.BeforeHint);
        if (additionalTarget != null) {
            additionalTarget.Execute();
            return;
        }
        HintCandidate foundHintCandidate = HintManager.Instance.FindBestHintCandidate();
        if ( foundHintCandidate != null) {
            ProcessFoundHintCandidate(foundHintCandidate);
            return;
        }
        additionalTarget = SelectAdditionalTarget(AutoPlayerAdditionalTarget.Mode.AfterHint);
        if (additionalTarget != null) {
            additionalTarget.Execute();
            return;
        }
    }

    private AutoPlayerAdditionalTarget SelectAdditionalTarget(AutoPlayerAdditionalTarget.Mode executionMode)
    {
        List<AutoPlayerAdditionalTarget> readyTargets = additionalTargets.FindAll(t => t.IsReady() && t.ExecutionMode == executionMode);
        if (readyTargets.Count > 0)
        {
            return readyTargets.Last();
        }
        return null;
    }

    private void ProcessFoundHintCandidate(HintCandidate hintCandidate)
    {
        GameObject candidateObject = hintCandidate.Object;
        Debug.LogFormat(candidateObject, "Autoplayer found {0}", candidateObject.name);
        IAutoPlayerCustomAction customAction = candidateObject.GetComponent<IAutoPlayerCustomAction>();
        if (customAction != null)
        {
            customAction.Execute();
        }
        else
        {
            SoftwarePointer.ClickOnce(candidateObject);
        }
    }

}
