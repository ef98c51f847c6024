/*
 * ISingleAction is a one-method executable action. IPlayer extends it with first- and last-frame
 * display, playback, a playing flag and a completion event.
 */
using UnityEngine;

public interface ISingleAction
{
    void Execute();
}

/// <summary>
/// Signals by event when action completed.
/// </summary>
public interface IPlayer : ISingleAction
{
    event System.EventHandler PlayingCompleted;
    void ShowFirstFrame();
    void ShowLastFrame();
    void Play();
    bool IsPlaying { get; }
}
