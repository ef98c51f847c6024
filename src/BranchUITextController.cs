/*
 * Puts branch parameters on a UI Text on the same object: the colour with its alpha times the
 * opacity, and visibility as the text being enabled. Reads them back the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class BranchUITextController : BranchNodeController
{
    Text _text;

    Text GetText()
    {
        if (_text == null)
        {
            _text = GetComponent<Text>();
        }
        return _text;
    }

    public override void SetParams(Color color, float opacity, bool isVisible)
    {
        GetText().color = new Color(color.r, color.g, color.b, color.a * opacity);
        GetText().enabled = isVisible;
    }

    public override Color ExtractColor()
    {
        var color = GetText().color;
        return new Color(color.r, color.g, color.b, 1);
    }

    public override float ExtractOpacity()
    {
        return GetText().color.a;
    }

    public override bool ExtractIsVisible()
    {
        return GetText().enabled;
    }
}
