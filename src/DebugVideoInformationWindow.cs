/*
 * Debug window that prints one line for each decoder with a loaded video (name, path, duration,
 * size, alpha flag and position), then the total number of decoding pixels. Decoders without a
 * loaded video are skipped.
 */
using System;
using UnityEngine;

public class DebugVideoInformationWindow : DebugWindow
{
    protected override void WindowFunction(int windowID)
    {
        foreach (VideoDecoder decoder in VideoDecodersManager.Instance.GetDecoders())
        {
            if (decoder.IsVideoLoaded)
            {
                GUILayout.Label(String.Format("{0}={1}({2},{3}x{4},{5}) Pos={6};", decoder.name, decoder.VideoPath, 
                    decoder.Duration, decoder.Width, decoder.Height, decoder.HasAlphaChannel ? "alpha" : "no alpha", decoder.Position));
            }
        }

        GUILayout.Label(String.Format("Total decoding pixels {0}", VideoDecodersManager.Instance.CountDecodingPixels()));

        // Calling the base last keeps the window draggable.
        base.WindowFunction(windowId);
    }
}
