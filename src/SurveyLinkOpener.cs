/*
 * On destruction in a survey build, opens the URL stored under the configured link key when that
 * key is registered.
 */
using UnityEngine;

public class SurveyLinkOpener : MonoBehaviour
{
    [SerializeField] private string surveyLinkKey = "SURVEY";

    private void OnDestroy()
    {
        if (BuildSettings.Instance.IsSurveyBuild && GameLinks.Instance.HasLink(surveyLinkKey))
        {
            GameLinks.Instance.OpenURL(surveyLinkKey);
        }
    }
}
