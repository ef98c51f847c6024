using UnityEngine;


/// <summary>
/// Represents a dialog for more game information, such as credits.
/// </summary>
public class MoreInfoDialog : Dialog {

	[SerializeField]
	Button forumButton;
	[SerializeField]
	Button strategyGuideButton;
	[SerializeField]
	Button creditsButton;
	[SerializeField]
	Button closeButton;
	[SerializeField]
	string forumsUrlKey = "FORUM";
	
	// Creates the dialog.
	public static MoreInfoDialog Create() {
		
		return Prefabs.Instance.InstantiatePrefab<MoreInfoDialog>();
		
	}
	
	// Hides the buttons whose content is not available.
	void Start() {
		
		// hides the forums button if no url is defined for that
		if (!GameLinks.Instance.HasLink(this.forumsUrlKey)) {
			this.forumButton.gameObject.SetActive(false);
		}
		
		// hides the strategy guide button if no resource to be used
		if (!StrategyGuidePageBuilder.HasRequiredResource()) {
			this.strategyGuideButton.gameObject.SetActive(false);
		}
		
	}
	
	// Invoked when a button on the dialog is pressed.
	void OnPress(Button button) {
		
		if (button == forumButton) {
			GameLinks.Instance.OpenURL(this.forumsUrlKey);
		}
		if (button == strategyGuideButton) {
			ShowStrategyGuide();
		}
		if (button == creditsButton) {
			ShowCredits();
		}
		if (button == closeButton) {
			Close();
		}
		
	}
	
	// Shows the strategy guide dialog.
	void ShowStrategyGuide() {
		
		Close();
		StrategyGuideDialog dialog = StrategyGuideDialog.Create();
		dialog.Closed += (sender, e) => {
			Create();
		};
		
	}
	
	// Shows the credits dialog.
	void ShowCredits() {
		
		Close();
		CreditsDialog dialog = CreditsDialog.Create();
		dialog.Closed += (sender, e) => {
			Create();
		};
		
	}
	
}
