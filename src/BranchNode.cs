/*
 * Opacity, colour and visibility of an object and of the branch below it. A node starts from what
 * its object shows (read back through its BranchNodeController). What an object shows is its own
 * node's values combined with those of every node above it: opacities and colours multiply, and it
 * is visible only if every node is visible. Setting a value pushes the result down the branch,
 * giving each object below a node of its own first, so each keeps its own values; a controller
 * that controls its children itself stops the push there.
 */
using UnityEngine;

public class BranchNode : MonoBehaviour
{
    [SerializeField]
    private float opacity = 1;

    [SerializeField]
    private Color color = Color.white;

    [SerializeField]
    private bool isVisible = true;

    [SerializeField]
    private bool isInitialized;

    private BranchNodeController controller;

    public float Opacity
    {
        get
        {
            Init();
            return opacity;
        }
        set
        {
            Init();
            opacity = value;
            Apply();
        }
    }

    public Color Color
    {
        get
        {
            Init();
            return color;
        }
        set
        {
            Init();
            color = value;
            Apply();
        }
    }

    public bool IsVisible
    {
        get
        {
            Init();
            return isVisible;
        }
        set
        {
            Init();
            isVisible = value;
            Apply();
        }
    }

    private BranchNodeController Controller
    {
        get
        {
            if (controller == null)
            {
                controller = BranchNodeControllerBuilder.AddController(gameObject);
            }
            return controller;
        }
    }

    private void Init()
    {
        if (isInitialized)
        {
            return;
        }
        isInitialized = true;
        color = Controller.ExtractColor();
        opacity = Controller.ExtractOpacity();
        isVisible = Controller.ExtractIsVisible();
    }

    /// <summary>
    /// Combines the values of the nodes above this object and pushes the result down from here.
    /// </summary>
    private void Apply()
    {
        var parentColor = Color.white;
        var parentOpacity = 1f;
        var parentIsVisible = true;
        for (var parent = transform.parent; parent != null; parent = parent.parent)
        {
            var node = parent.GetComponent<BranchNode>();
            if (node != null)
            {
                parentColor = Multiply(parentColor, node.Color);
                parentOpacity *= node.Opacity;
                parentIsVisible &= node.IsVisible;
            }
        }
        ApplyBranch(parentColor, parentOpacity, parentIsVisible);
    }

    private void ApplyBranch(Color parentColor, float parentOpacity, bool parentIsVisible)
    {
        Init();
        var branchColor = Multiply(parentColor, color);
        var branchOpacity = parentOpacity * opacity;
        var branchIsVisible = parentIsVisible && isVisible;
        Controller.SetParams(branchColor, branchOpacity, branchIsVisible);
        if (Controller.IsControllingChildren)
        {
            return;
        }
        foreach (Transform child in transform)
        {
            child.gameObject.GetBranchNode().ApplyBranch(branchColor, branchOpacity, branchIsVisible);
        }
    }

    private static Color Multiply(Color a, Color b)
    {
        return new Color(a.r * b.r, a.g * b.g, a.b * b.b, a.a * b.a);
    }
}
