/*
 * A controller for applying a tool to a target: it completes its tool-apply event when clicked
 * with the matching tool. It follows the inventory's tool drag changes to update availability and,
 * optionally, to apply the tool as soon as it is picked up. A wrong tool, or a right tool that
 * cannot be used yet, is passed on by message to sibling handlers. When every target of the tool
 * is done, the tool is destroyed.
 */
using System;
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
	[RequireComponent(typeof(SimpleBBT))]
	[RequireComponent(typeof(BoxCollider2D))]
	[RequireComponent(typeof(EventWatcher))]
	[RequireComponent(typeof(CustomCursor))]
	public class ToolApplyController : Controller, IAutoPlayerCustomAction, IToolClickTarget, ICustomCursorQueryResponder
	{
		[SerializeField]
		bool hideUnlessToolInHand;

		[SerializeField]
		bool autoApplyOnTake;

		[SerializeField]
		string[] doNotDropEventList;

		/// <summary>
		/// Used by the auto player: clicks with the required tool if the inventory has it.
		/// </summary>
		void IAutoPlayerCustomAction.Execute()
		{
			Tool tool = Inventory.Instance.FindTool(ToolApplyEvent.ToolName);
			if(tool != null) {
				ClickWithTool(tool);
			}
		}

		public ToolApplyEvent ToolApplyEvent
		{
			get
			{
				// The watched event must be a ToolApplyEvent, or the cast throws.
				return (ToolApplyEvent)EventWatcher.Event;
			}
		}

		public CustomCursorQueryResponse GetCursorInformation()
		{
			// Both this and the required SimpleBBT answer cursor queries on the same object, with
			// priorities 10 and 5.
			return new CustomCursorQueryResponse("CursorTool", 10);
		}

		protected override void Start()
		{
			base.Start();

			Inventory.Instance.ToolDragStateChanged += OnToolTakeOrDrop;
		}

		public void OnToolTakeOrDrop(object sender, EventArgs e)
		{
			OnChangeState();

			// With autoApplyOnTake, picking up the right tool completes the event without a click.
			if(autoApplyOnTake && IsToolInHand() && ToolApplyEvent.CanBeCompleted) {
				ToolApplyEvent.Complete();
			}
		}

		protected override void AddHintedObject()
		{
			if(GetComponent<HintedObject>() == null) {
				gameObject.AddComponent<HintedToolTargetArea>().SetPriority(HintPriority.ToolApply);
			}
		}

		bool IsToolInHand()
		{
			return Inventory.Instance.GetDraggingTools().Exists(tool => tool.Name == ToolApplyEvent.ToolName);
		}

		//hide object if toolEvent is done
		protected override bool ShouldBeAvailable()
		{
			// With hideUnlessToolInHand, the target is offered only while the required tool is
			// being dragged.
			bool hide = hideUnlessToolInHand && !IsToolInHand();
			
			if(hide) {
				return false;
			}

			// The second clause also makes the target available when its event is unavailable but
			// all explicit parents are done and the event is not disabled.
			return base.ShouldBeAvailable() ||
			//workaround for null configuration (explicit parent + ShowWhenDisabled)
			(ToolApplyEvent.IsUnavailable && ToolApplyEvent.AllExplicitParentsCompleted() && !ToolApplyEvent.IsDisabled());
		}

		public void ClickWithTool(Tool tool)
		{
			if(tool.Name == ToolApplyEvent.ToolName && ToolApplyEvent.CanBeCompleted) {			
				ToolApplyEvent.Complete();

				// The tool goes back to the hand while any listed event is still incomplete, so it
				// can be used again.
				if(HasUncompletedEventsInDoNotDropList()) {
					tool.ReTake(); //return tool
				}
				//else tool will be dropped (returned to it's original parent)
			}
			else {
				// Sent also when the tool is right but the event cannot be completed yet;
				// WrongToolApplyBBT tells the two cases apart.
				SendMessage("OnClickWithWrongTool", tool, SendMessageOptions.DontRequireReceiver);
			}
		}

		bool HasUncompletedEventsInDoNotDropList()
		{
			EventManager eventManager = EventManager.Instance;
			// No list means the tool is never taken back.
			if(doNotDropEventList == null) return false;

			foreach (string evt in doNotDropEventList)
			{
				if(!eventManager.GetEvent(evt).IsCompleted) {
					return true;
				}
			}

			return false;
		}

		void OnRightClickBegin()
		{
			if (Game.Instance.CheatsController != null && Game.Instance.CheatsController.IsDebugToolApplyOn)
			{
				// Cheat path: creates the required tool for debugging and applies it.
				ClickWithTool(Inventory.DebugAddTool(ToolApplyEvent.ToolName));
			}
		}

		protected virtual void ChangeToCompletedState()
		{
			// A tool shared by several targets is kept until all of them are done.
			if(ToolApplyEvent.AllToolTargetsCompleted()) {
				Inventory.Instance.DestroyTool(ToolApplyEvent.ToolName);
			}
		}


		protected virtual void SetCompletedState()
		{
			ChangeToCompletedState();
		}

		void OnDestroy()
		{
			if(Inventory.Instance != null) {
				Inventory.Instance.ToolDragStateChanged -= OnToolTakeOrDrop;
			}
		}
	}
}
