/*
 * Makes a clickable zone that stands for a link from the container it sits in to a target
 * container. Start finds its own container, either by an explicit id or by asking each ancestor
 * for it, and then the link between the two containers. The zone then follows the link's state,
 * shown and clickable only while the link is available, and broadcasts every change to its
 * children. A zone with no link is tinted red, made unclickable and disabled.
 */
using System;
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
	[RequireComponent(typeof(BoxCollider2D))]
	public class ContainerZone : MonoBehaviour
	{
		[SerializeField]
		string targetContainerId;

		[SerializeField]
		string explicitParentContainerId;

		Container _targetContainer;
		bool isAvailable;

		public Container Container
		{
			get;
			private set;
		}

		public Container TargetContainer
		{
			get
			{
				// Looked up once and cached; a null lookup result is not cached, so the lookup
				// runs again on each access until it succeeds.
				return _targetContainer ?? (_targetContainer = EventManager.Instance.Containers.GetContainer(TargetContainerId));
			}
		}

		public Link Link
		{
			get;
			private set;
		}

		public virtual string TargetContainerId
		{
			get
			{
				return targetContainerId;
			}

			set
			{
				targetContainerId = value;
			}
		}
			
		public bool IsAvailable
		{
			get
			{
				return isAvailable;
			}
		}

		protected virtual void Start()
		{
			Container = FindMyContainer();
			Link = FindLink();
			if(Link == null) {
				Debug.LogErrorFormat(gameObject, "ContainerZone {0} can not find link to {1}.", gameObject.name, TargetContainerId);
				SetToNoLinkState();
				return;
			}

			Link.StateChanged += UpdateState;
			TargetContainer.StateChanged += UpdateState;
			// Forces the hidden state first so UpdateState starts from a known value. SetAvailable
			// broadcasts only on change, so the explicit broadcast after it makes sure children
			// get the initial state even when the link starts unavailable.
			SetAvailable(false);
			UpdateState(null, null);
			BroadcastOnContainerZoneStateChanged();

			if(GetComponent<GlintedObject>() == null) {
				gameObject.AddComponent<GlintedObject>();
			}
		}

		void SetToNoLinkState()
		{
			this.SetColor(Color.red);
			this.SetRespondable(false);
			enabled = false;
		}

		Link FindLink()
		{
			// Both containers are needed to resolve the link; if either is missing, Start takes
			// the no-link path.
			return Container != null && TargetContainer != null ?
				Container.GetLink(TargetContainer) :
				null;
		}

		/// <summary>
		/// Handed to each ancestor by message; the first one that fills in result names the
		/// container.
		/// </summary>
		public class ContainerQuery
		{
			public Container result;
		}

		Container FindMyContainer()
		{
			if(explicitParentContainerId != string.Empty) {
				return EventManager.Instance.Containers.GetContainer(explicitParentContainerId);
			}

			var query = new ContainerQuery();
			// Walks from this object up to the root, so the nearest ancestor that answers wins.
			for(Transform parent = transform; parent != null; parent = parent.parent)
			{
				parent.gameObject.SendMessage("GetHierarchyContainer", query, SendMessageOptions.DontRequireReceiver);

				if(query.result != null) {
					return query.result;
				}
			}

			return null;
		}

		protected virtual void SetAvailable(bool isAvailable)
		{
			// Visibility and respondability are applied on every call; the broadcast happens only
			// when the stored state actually changes.
			this.SetVisible(isAvailable);
			this.SetRespondable(isAvailable);

			if(this.isAvailable != isAvailable) {
				this.isAvailable = isAvailable;
				BroadcastOnContainerZoneStateChanged();
			}
		}

		void BroadcastOnContainerZoneStateChanged()
		{
			BroadcastMessage("OnContainerZoneStateChanged", this, SendMessageOptions.DontRequireReceiver);
		}

		public virtual void UpdateState(object sender, EventArgs e)
		{
			// Calls SetAvailable only when the link state and the stored state differ, so repeated
			// events with no change do nothing.
			if(!Link.IsAvailable) {
				if(isAvailable) {
					SetAvailable(false);
				}
			}
			else
			{
				if(!isAvailable) {
					SetAvailable(true);
				}
			}			
		}

		void OnDestroy()
		{
			if(Link != null) {
				Link.StateChanged -= UpdateState;
			}
			// The TargetContainer getter may run its lookup again here if it was never resolved.
			if(TargetContainer !=null) {
				TargetContainer.StateChanged -= UpdateState;
			}
		}
	}
}
