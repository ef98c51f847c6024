/*
 * A scene link that returns to the previous playfield instead of its target. Separate flags switch
 * each input path, plain click, press or tool click, on or off.
 */
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Back link from a special room. Respects Game.PreviousPlayfieldID.
	/// </summary>
	[RequireComponent(typeof(BoxCollider2D))]
	public class SpecialRoomBackLink : SceneLink
	{
		[SerializeField]
		bool onClickBegin;
		[SerializeField]
		bool onPress;
		[SerializeField]
		bool onClickWithTool;

		public override void OnClickBegin()
		{
			if(onClickBegin) {
				base.OnClickBegin();
			}
		}

		public virtual void OnPress()
		{
			if(onPress) {
				// A press loads without the playfield block check that the click path applies.
				LoadTargetScene();
			}
		}

		public override void ClickWithTool(Tool tool)
		{
			if(onClickWithTool) {
				base.ClickWithTool(tool);
			}
		}

		public override void LoadTargetScene()
		{
			// The configured target and the disable flag are ignored here; with no previous
			// playfield nothing loads.
			string sceneID = Game.Instance.PreviousPlayfieldID;
			if(!string.IsNullOrEmpty(sceneID)) {
				Game.Instance.LoadScene(sceneID);
			}
		}		
	}
}
