/*
 * A container zone that loads the target container's scene when clicked, either plainly or with a
 * tool. On start it also adds a scene-link hint and takes its tooltip offset from its custom
 * cursor. It supplies a localized tooltip keyed by the target id. Loading can be turned off
 * through DisableTargetSceneLoading.
 */
using System;
using UnityEngine;
using DG.Tweening;

namespace GameLogic
{
	[RequireComponent(typeof(BoxCollider2D))]
	public class SceneLink : ContainerZone, IToolClickTarget, ITooltipSource
	{
		const string tooltipFormatString = "LINK_TOOLTIP_{0}";

		/// <summary>
		/// Stays zero unless a CustomCursor component supplies a position.
		/// </summary>
		Vector2 tooltipOffset;

		void ITooltipSource.UpdateTooltip(TextTooltip tooltip)
		{
			// For a target id "kitchen" the key is LINK_TOOLTIP_KITCHEN; with no such string the
			// tooltip is left untouched.
			string key = string.Format(tooltipFormatString, TargetContainer.ID.ToUpper());
			if(GameStrings.Instance.HasString(key)) {
				tooltip.Text = GameStrings.Instance.GetString(key);
				tooltip.Offset = tooltipOffset;
			}
		}

		public bool DisableTargetSceneLoading
		{
			get;
			set;
		}


		protected override void Start()
		{
			// The base Start resolves the link and the target container, which the tooltip and
			// loading depend on.
			base.Start();

			if(GetComponent<HintedObject>() == null) {
				gameObject.AddComponent<HintedContainerZone>().SetPriority(HintPriority.SceneLink);
			}

			InitTooltipOffset();
		}

		void InitTooltipOffset()
		{
			var cursor = GetComponent<CustomCursor>();
			if(cursor != null) {
				tooltipOffset = Game.Cursor.GetTooltipPosition(cursor.CursorName);
			}
		}
			
		protected override void SetAvailable(bool isAvailable)
		{
			base.SetAvailable(isAvailable);
		}

		public virtual void OnClickBegin() 
		{
			if(!Playfield.IsBlocked) {
				LoadTargetScene();
			}
		}
		public virtual void ClickWithTool(Tool tool)
		{
			// The tool is taken back into the hand even when the playfield is blocked and no scene
			// loads.
			tool.GetComponent<DragObject>().ReTake();
			if(!Playfield.IsBlocked) {
				LoadTargetScene();
			}
		}

		public virtual void LoadTargetScene()
		{
			// Requires a target id; the disable flag lets other code keep the link clickable
			// without leaving the scene.
			if(!DisableTargetSceneLoading && !string.IsNullOrEmpty(TargetContainerId)) {
				Game.Instance.LoadScene(TargetContainerId);
			}
		}			
	}
}
