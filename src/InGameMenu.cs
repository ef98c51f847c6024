using UnityEngine;


/// <summary>
/// Represents an in-game menu. 
/// </summary>
public class InGameMenu : Dialog {
	
	[SerializeField]
	Button closeButton;
	[SerializeField]
	Button continueButton;
	[SerializeField]
	Button optionsButton;
	[SerializeField]
	Button helpButton;
	[SerializeField]
	Button quitButton;
	[SerializeField]
	string confirmExitMessageKey = "REALLY_QUIT_TO_MENU";
	
	// Creates the dialog.
	public static InGameMenu Create() {
		
		return Prefabs.Instance.InstantiatePrefab<InGameMenu>();
		
	}
	
	// Invoked when a button on the dialog is pressed.
	void OnPress(Button button) {
		
		if (button == closeButton || button == continueButton) {
			Close();
		}
		if (button == optionsButton) {
			ShowOptionsDialog();
		}
		if (button == helpButton) {
			ShowHelpDialog();
		}
		if (button == quitButton) {
			ShowExitToMenuConfirmation();
		}
		
	}
	
	// Shows the options dialog and substitutes it for the main menu.
	void ShowOptionsDialog() {
		
		Close();
		OptionsDialog dialog = OptionsDialog.Create();
		dialog.OKButtonPressed += (sender, e) => {
			Create();
		};
		dialog.CancelButtonPressed += (sender, e) => {
			Create();
		};
		
	}
	
	// Shows the game help dialog.
	void ShowHelpDialog() {
		
		Close();
		HelpDialog dialog = HelpDialog.Create();
		dialog.OKButtonPressed += (sender, e) => {
			Create();
		};
		
	}
	
	// Shows the confirmation dialog for exiting to main game menu.
	void ShowExitToMenuConfirmation() {
		
		Close();
		YesNoDialog dialog = YesNoDialog.Create();
		dialog.SetTextKey(confirmExitMessageKey);
		dialog.YesButtonPressed += (sender, e) => {
			MainMenu.ExitToMainMenu();
		};
		dialog.NoButtonPressed += (sender, e) => {
			Create();
		};
		
	}
	
}
