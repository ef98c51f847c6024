/*
 * Shows, hides, fades or destroys its own object when the comic event chosen in when arrives,
 * optionally after delay seconds. The four message handlers receive the Comics and ComicsFrame
 * broadcasts, and each passes its matching event to DoActionDelayed, which runs DoAction at once
 * or through Invoke. A fade-hide ends with the OnFadeHidden message, so the object can be
 * destroyed after it has faded.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class ComicsElementVisibilityChanger : MonoBehaviour
{
    public enum EventMode
    {
        OnComicsShow,
        OnComicsFrameShow,
        OnComicsFrameHide,
        OnComicsHide,
    }

    public enum EventAction
    {
        Show,
        Hide,
        FadeShow,
        FadeHide,
        Destroy
    }

    [SerializeField] EventMode when;
    [SerializeField] EventAction what;
    [SerializeField] bool setInitialOpacity;
    [SerializeField] bool destroyAfterHide;
    [SerializeField] float delay;
    [SerializeField] float fadeTime = 0.3f;

    void OnComicsShow(Comics comics)
    {
        if (when == EventMode.OnComicsShow) DoActionDelayed();
    }

    void OnComicsHide(Comics comics)
    {
        if (when == EventMode.OnComicsHide) DoActionDelayed();
    }

    void OnComicsFrameShow(ComicsFrame frame)
    {
        if (when == EventMode.OnComicsFrameShow) DoActionDelayed();
    }

    void OnComicsFrameHide(ComicsFrame frame)
    {
        if (when == EventMode.OnComicsFrameHide) DoActionDelayed();
    }

    void DoActionDelayed()
    {
        // A zero delay acts within the same call. Otherwise any earlier pending DoAction is
        // cancelled first, so repeated events, such as a frame show for every frame, leave only
        // one action scheduled, timed from the latest event.
        if (delay == 0) DoAction();
        else
        {
            CancelInvoke();
            Invoke("DoAction", delay);
        }
    }

    void DoAction()
    {
        switch (what) {
            case EventAction.Show:
                this.SetVisible(true);
                break;
            case EventAction.Hide:
                this.SetVisible(false);
                if (destroyAfterHide) Destroy(gameObject);
                break;
            case EventAction.FadeShow:
                this.SetVisible(true);
                if (setInitialOpacity) this.SetOpacity(0);
                this.ChangeOpacityTo(1, fadeTime);
                break;
            case EventAction.FadeHide:
                // The object is switched on so the fade-out can be seen; setInitialOpacity makes
                // it start from full opacity rather than the current one.
                this.SetVisible(true);
                if (setInitialOpacity) this.SetOpacity(1);
                // OnFadeHidden is given as the fade's final message, which lets destroyAfterHide
                // act for fade-hides too.
                this.ChangeOpacityTo(0, fadeTime).SetFinalMessage(gameObject, "OnFadeHidden");
                break;
            case EventAction.Destroy:
                Destroy(gameObject);
                break;
            default:
                break;
        }
    }

    // ReSharper disable once UnusedMember.Local
    void OnFadeHidden()
    {
        // For Hide, destruction happens at once in DoAction; for FadeHide, it waits until this
        // message.
        if (destroyAfterHide) Destroy(gameObject);
    }
}
