/*
 * Selection contract for minigames: a selectability check, a press handler and a settable selected
 * flag.
 */
using UnityEngine;

namespace Minigames
{
 public interface ISelectable
  {
    bool IsSelectable();
    void OnPress();
    bool IsSelected { get; set; }
  }
}
