/*
 * Runs SingleAction holders in response to the comic's broadcast messages: one holder when the
 * comic shows, one when it hides, and one each for a frame showing or hiding. With
 * executeOnlyForFrame set, the frame holders run only for the frame whose Number equals
 * frameNumber, counted from 0 as ComicsFrameProvider numbers frames.
 */
using UnityEngine;

public class ComicsActionHolders : MonoBehaviour
{
    [SerializeField] GameObject showActions;
    [SerializeField] GameObject hideActions;
    [SerializeField] GameObject showFrameActions;
    [SerializeField] GameObject hideFrameActions;
    [SerializeField] bool executeOnlyForFrame;
    [SerializeField] int frameNumber;

    public void OnComicsShow()
    {
        SingleAction.ExecuteHolder(showActions);
    }

    public void OnComicsHide()
    {
        SingleAction.ExecuteHolder(hideActions);
    }

    public void OnComicsFrameShow(ComicsFrame frame)
    {
        if (!IsFrameValid(frame)) return;
        SingleAction.ExecuteHolder(showFrameActions);
    }
    
    public void OnComicsFrameHide(ComicsFrame frame)
    {
        if (!IsFrameValid(frame)) return;
        SingleAction.ExecuteHolder(hideFrameActions);
    }

    bool IsFrameValid(ComicsFrame frame)
    {
        return !executeOnlyForFrame || frame.Number == frameNumber;
    }
}
