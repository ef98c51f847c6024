/*
 * At start, activates the main-menu messages root only when the player database has entries;
 * otherwise the root is left as the scene set it.
 */
using UnityEngine;

public class EnableIfPlayerDBNotEmpty : MonoBehaviour {

	[SerializeField]
	private GameObject mainMenuMessagesRoot;

	void Start () {
		if(!PlayerDB.Instance.IsEmpty)
			mainMenuMessagesRoot.SetActive(true);
    }
}
