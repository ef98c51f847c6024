using UnityEngine;


/// <summary>
/// Represents an image which could be pressed as a button. 
/// </summary>
public class MoreGamesImage : MonoBehaviour {
	
	public Sprite Sprite { 
		get {
			return GetComponent<SpriteRenderer>().sprite;
		} set {
			GetComponent<SpriteRenderer>().sprite = value;
			GetComponent<BoxCollider2D>().size = value.bounds.size;
			this.SetVisible(true);
			this.SetRespondable(true);
		}
	}
	public string Url { get; set; }
	
	// Hides the image if no sprite is set to it.
	void Awake() {

		if (GetComponent<SpriteRenderer>().sprite == null) {
			this.SetVisible(false);
			this.SetRespondable(false);
		}
		
	}
	
	// Redirects to the specified URL when the image is touched.
	void OnPress(Button button) {
				
		Application.OpenURL(Url);
		
	}
	
}
