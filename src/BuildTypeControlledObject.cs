/*
 * In Awake, sets the active state of a GameObject depending on whether the current build, as
 * BuildSettings.Instance reports it, matches the kind chosen in disableInBuilds. The target is
 * controllerObject, or this component's own object when that is unset, and it is set to
 * enableObject.
 */
using UnityEngine;

public class BuildTypeControlledObject : MonoBehaviour
{
    public enum BuildType
    {
        CEBuilds,
        DemoBuilds,
        SurveyBuild,
        SurveyOrCEBuild,
        SurveyOrDemoBuild,
    }
    [SerializeField] BuildType disableInBuilds;
    [SerializeField] bool disableOtherwise;
    [SerializeField] GameObject controllerObject;
    [SerializeField] bool enableObject;

    GameObject GetControllerObject()
    {
        return controllerObject != null ? controllerObject : gameObject;
    }

    void Awake() {
        // With disableOtherwise false, the object changes only in matching builds; with it true,
        // only in non-matching ones. In the other case nothing is touched, and the object keeps
        // its scene state.
        if (!disableOtherwise) {
            if (IsSelectedBuild()) {
                GetControllerObject().SetActive(enableObject);
            }
        }
        else {
            if (!IsSelectedBuild()) {
                GetControllerObject().SetActive(enableObject);
            }
        }
    }
    
    /// <summary>
    /// Each enum value is checked against exactly one BuildSettings flag; the result is true only
    /// when the flag for the selected value is set.
    /// </summary>
    bool IsSelectedBuild()
    {
        if (disableInBuilds == BuildType.CEBuilds 
         && BuildSettings.Instance.IsCEBuild) 
            return true;
        if (disableInBuilds == BuildType.DemoBuilds 
         && BuildSettings.Instance.IsDemoBuild) 
            return true;
        if (disableInBuilds == BuildType.SurveyBuild 
         && BuildSettings.Instance.IsSurveyBuild) 
            return true;
        if (disableInBuilds == BuildType.SurveyOrCEBuild 
         && BuildSettings.Instance.IsSurveyOrCEBuild) 
            return true;
        if (disableInBuilds == BuildType.SurveyOrDemoBuild 
         && BuildSettings.Instance.IsSurveyOrDemoBuild) 
            return true;
        
        return false;
    }
}
