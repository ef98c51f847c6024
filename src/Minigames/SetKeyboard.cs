using GameLogic;
using ObjectsExtensionMethods;
using System.Linq;
using UnityEngine;

namespace Minigames
{
	[RequireComponent(typeof(LongActionController))]
	public class SetKeyboard : Keyboard
	{
		bool StringHasRepeats(string str)
		{
			int initialLength = str.Length;
			foreach (char ch in str)
			{
				if (initialLength - str.Replace(ch.ToString(), string.Empty).Length > 1)
					return true;
			}
			return false;
		}

		public override bool IsCorrect()
		{
			if (StringHasRepeats(CurrentCode))
				return false;
			if (CurrentCode.Length != requiredCode.Length)
				return false;
			foreach (char ch in CurrentCode)
			{
				if (!requiredCode.Contains(ch))
				{
					return false;
				}
			}
			return true;
		}

		public override bool IsCurrentCodeCorrect()
		{
			if (StringHasRepeats(CurrentCode))
				return false;
			foreach (char ch in CurrentCode)
			{

				if (!requiredCode.Contains(ch))
				{
					return false;
				}
			}
			return true;
		}

        public override bool IsButtonNextCorrect(KeyboardKey bttn)
        {
            return !CurrentCode.Contains(bttn.value) && requiredCode.Contains(bttn.value);
        }
	}
}
