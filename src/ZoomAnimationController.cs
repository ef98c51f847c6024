/*
 * Provides the start and end pose that zoom animations collapse into: its own position plus an
 * offset, a base scale and a rotation. It also attaches an animation to each zoom it is given.
 */
using UnityEngine;

public class ZoomAnimationController : MonoBehaviour
{
    [SerializeField]
    private float baseRotation = 0f;

    [SerializeField]
    private Vector2 basePositionOffset = new Vector2(0f, 0f);

    [SerializeField]
    private Vector2 baseScale = new Vector2(0.3f, 0.3f);

    [SerializeField]
    private bool rotateClockwise = true;

    public Vector2 BasePosition
    {
        // For example, with the controller at (2, 1) and offset (0, -1), the base position is (2,
        // 0).
        get { return (Vector2)transform.position + basePositionOffset; }
    }

    public Vector3 BaseScale
    {
        get { return new Vector3(baseScale.x, baseScale.y, 1f); }
    }

    public float BaseRotation
    {
        get { return baseRotation; }
    }

    public bool RotateClockwise
    {
        get { return rotateClockwise; }
    }

    private void Start()
    {
    }

    public void OnZoomCreated(Zoom zoom)
    {
        if (!enabled)
        {
            return;
        }

        AddAnimation(zoom);
    }

    public ZoomAnimation AddAnimation(Zoom zoom)
    {
        // Keeps an animation the zoom prefab already has; only zooms without one get the default
        // Bezier animation.
        ZoomAnimation animation = zoom.GetComponent<ZoomAnimation>();
        if (animation == null)
        {
            animation = zoom.gameObject.AddComponent<BezierZoomAnimation>();
        }

        // Set in every case, because both animation subclasses read their base pose from
        // Controller.
        animation.Controller = this;

        return animation;
    }
}
