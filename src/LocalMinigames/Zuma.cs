/*
 * Ties a ZumaController on the same object to the minigame lifecycle. The controller starts
 * disabled and is enabled when the minigame becomes active. While active, the minigame checks it
 * for completion each frame. It is disabled again on skip or when a long action completes.
 */
using GameLogic;
using Minigames;
using UnityEngine;

namespace LocalMinigames {
	public class Zuma : Minigame
	{
		private ZumaController _zumaController;
		private ZumaController zumaController { get { return _zumaController ?? (_zumaController = GetComponent<ZumaController>()); } }

		private void Awake()
		{
			zumaController.DisableZuma();
		}

		public override bool IsCorrect()
		{
			if (!zumaController.IsCorrect())
				return false;
			return true;
		}

		private void Update()
		{
			if (IsActive)
				CompleteIfCorrect();

		}

	

		protected override void OnSetActive()
		{
			base.OnSetActive();
			if (IsActive)
				zumaController.EnableZuma();
		}

		public override void Skip()
		{
			base.Skip();
			zumaController.Skip();
			zumaController.DisableZuma();
		}

		void CompleteLongAction(LongActionController longActionController)
		{
			zumaController.DisableZuma();
		}
	}
}
