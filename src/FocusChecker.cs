/*
 * Counts seconds without focus; once the timeout is reached, it disables itself and sends
 * OnFocusTimeout a single time. Focus-in stops the count, while focus-out or becoming available
 * restarts it from zero.
 */
using UnityEngine;

    public class FocusChecker : MonoBehaviour
	{
		float timeWithoutFocus;
		[SerializeField] float timeout = 3;
		[SerializeField] bool useDescendantEvents = true;

		void Update()
		{
			timeWithoutFocus += Time.deltaTime;

			if( timeWithoutFocus >= timeout )
			{
				enabled = false;
				SendMessage( "OnFocusTimeout", timeout, SendMessageOptions.DontRequireReceiver );
			}
		}

		void SetElementAvailable( bool setInstantly )
		{
			StartCounting();
		}

		public void StartCounting()
		{
			enabled = true;
			timeWithoutFocus = 0;
		}

		void OnFocusIn()
		{
			enabled = false;
		}

		void OnFocusOut()
		{
			StartCounting();
		}

		/// <summary>
		/// Descendant focus events are ignored unless useDescendantEvents is set.
		/// </summary>
		void OnDescendantFocusIn()
		{
			if( useDescendantEvents )
				OnFocusIn();
		}

		void OnDescendantFocusOut()
		{
			if( useDescendantEvents )
				StartCounting();
		}
	}
