/*
 * A scene link that asks for confirmation first: a click or tool click opens a yes/no dialog with
 * the configured text, and Yes runs the normal scene loading.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
	/// <summary>
	/// Scene link with Yes/No confirmation
	/// </summary>
	[RequireComponent(typeof(BoxCollider2D))]
	public class SceneLinkWithConfirmation : SceneLink
	{
		[SerializeField]
		private string confirmMessageKey;

		public override void OnClickBegin()
		{
			YesNoDialog yesNo = YesNoDialog.Create();
			yesNo.SetTextKey(confirmMessageKey);
			yesNo.DefaultButtonIsYes = true;
			// Loading still respects DisableTargetSceneLoading through LoadTargetScene; the
			// playfield block is not checked here.
			yesNo.YesButtonPressed += (sender, e) => LoadTargetScene();
		}

		public override void ClickWithTool(Tool tool)
		{
			// The tool is not taken back here, unlike the base tool click.
			OnClickBegin();
		}
	}
}
