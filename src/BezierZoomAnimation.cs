/*
 * Animates a zoom opening and closing for its ZoomAnimationController. Opening snaps the zoom to
 * the controller's base position, scale and rotation, then tweens it along a Bezier path to where
 * it was placed, to full scale and to its placed rotation. Closing plays the reverse in half the
 * time and turns the other way. Playfield input is blocked for as long as each animation runs.
 */
using System.Collections;
using UnityEngine;

public class BezierZoomAnimation : ZoomAnimation
{
    private const float OpenTime = 0.4f;

    private const float CloseTime = 0.2f;

    [SerializeField]
    private Vector2 delta0HandleForOpen = new Vector2(0, -0.5f);

    [SerializeField]
    private Vector2 delta1HandleForOpen = new Vector2(0, -2);

    [SerializeField]
    private Vector2 delta0HandleForClose = new Vector2(0, -0.5f);

    [SerializeField]
    private Vector2 delta1HandleForClose = new Vector2(0, 0.5f);

    protected override IEnumerator PlayOpeningAnimationCoroutine()
    {
        Playfield.Current.InputBlocker.AddBlock(OpenTime);

        transform.position = Controller.BasePosition;
        this.BezierMoveTo(openedPosition.x, openedPosition.y, OpenTime, delta0HandleForOpen, delta1HandleForOpen, true);

        transform.localScale = Controller.BaseScale;
        this.ScaleTo(Vector2.one, OpenTime);

        transform.localEulerAngles = new Vector3(0, 0, Controller.BaseRotation);
        transform.RotateTo(openedRotation, OpenTime, rotateClockwise: Controller.RotateClockwise);

        yield return new WaitForSeconds(OpenTime);
        BroadcastMessage("OnZoomOpened", GetComponent<Zoom>(), SendMessageOptions.DontRequireReceiver);
    }

    protected override IEnumerator PlayClosingAnimationCoroutine()
    {
        Playfield.Current.InputBlocker.AddBlock(CloseTime);

        this.BezierMoveTo(Controller.BasePosition.x, Controller.BasePosition.y, CloseTime, delta0HandleForClose, delta1HandleForClose, true);
        this.ScaleTo((Vector2)Controller.BaseScale, CloseTime);
        transform.RotateTo(Controller.BaseRotation, CloseTime, rotateClockwise: !Controller.RotateClockwise);

        yield return new WaitForSeconds(CloseTime);
        // Zoom.OnZoomClosed receives this and destroys the object, so this must come after the
        // wait.
        BroadcastMessage("OnZoomClosed", GetComponent<Zoom>(), SendMessageOptions.DontRequireReceiver);
    }
}
