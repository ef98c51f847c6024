/*
 * Base View component that maps state-change calls onto three virtual hooks: ShowFirstFrame, Play
 * and ShowLastFrame. The serialized flags decide whether each state call reaches its hook.
 * Subclasses must call OnPlayingCompleted when their work ends. That clears IsPlaying, sends
 * OnIPlayerPlayingCompleted to the object and raises PlayingCompleted.
 */
using UnityEngine;
using System;


namespace GameLogic
{
	public interface ISingleAction
	{
		void Execute();
	}
	
	/// <summary>
	/// Calling ISingleAction.Execute on a View runs Play.
	/// </summary>
	public class View : MonoBehaviour, IPlayer
	{
		void global::ISingleAction.Execute()
		{ Play(); }
		
		//-----------------------------------
		[SerializeField] bool setInitialState = true;
		
		public bool SetInitialState
		{
			get {return setInitialState;}
			set {setInitialState = value;}
		}
		//-----------------------------------
		
		public void SetUnavailableState()
		{
			// The unavailable state and the ready state both show the first frame, guarded by the
			// same flag.
			if (setInitialState)
			{
				ShowFirstFrame();
			}
		}
		public void SetReadyState()
		{
			if (setInitialState)
			{
				ShowFirstFrame();
			}
		}
		
		[SerializeField] bool playOnChange = true;
		public void ChangeToCompletedState()
		{
			if (playOnChange)
			{
				Play();
			}
		}
		
		
		[SerializeField] bool setFinalState = true;
		public void SetCompletedState()
		{
			if (setFinalState)
			{
				ShowLastFrame();
			}
		}
		
		
		public virtual void ShowFirstFrame()
		{}
		
		/// <summary>
		/// Overrides call base.Play first so that IsPlaying is set before their coroutines start.
		/// </summary>
		public virtual void Play()
		{
			IsPlaying = true;
		}
		
		public virtual void ShowLastFrame()
		{}
		
		
		public event EventHandler PlayingCompleted;
		public virtual bool IsPlaying
		{
			get;
			protected set;
		}
		
		/// <summary>
		/// Вызывать только после выполнения ВСЕХ действий (в том числе действий типа Play в ShowLabel, где полюсный Label совершит какие-то действия без участия карты) !!!
		/// </summary>
		protected virtual void OnPlayingCompleted()
		{
			IsPlaying = false;
			// DontRequireReceiver means no error is logged when no component handles the message.
			SendMessage("OnIPlayerPlayingCompleted", this, SendMessageOptions.DontRequireReceiver);
			
			if (PlayingCompleted != null)
			{
				PlayingCompleted(this, EventArgs.Empty);
			}
		}
		

	}
}
