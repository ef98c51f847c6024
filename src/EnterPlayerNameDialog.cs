using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;


/// <summary>
/// Represents a dialog for entering the name of the player.
/// </summary>
public class EnterPlayerNameDialog : Dialog {
	
	[SerializeField]
	InputField inputField;
	[SerializeField]
	Button okButton;
	[SerializeField]
	Button cancelButton;
	[SerializeField]
	string profileExistsMessageKey = "PROFILE_ALREADY_EXISTS";
	[SerializeField]
	string defaultProfileNameKey = "DEFAULT_PROFILE_NAME";
	// regex string format for the default profile name
	private string checkDefaultNameRegex = @"^[a-zA-Z0-9]*$";
	
	// Sets the input focus on the name field.
	void Start() {
		
		SelectTextField();
		
	}
	
	// Selects the whole text of the name field.	
	void SelectTextField() {
		
		inputField.ActivateInputField();
		inputField.Select();
		
	}
	
	// Creates the dialog.
	public static EnterPlayerNameDialog Create(bool useDefaultName = false) {
		EnterPlayerNameDialog dialog = Prefabs.Instance.InstantiatePrefab<EnterPlayerNameDialog>();
		if (useDefaultName) {
			dialog.UseDefaultName();
		}
		return dialog;
	}
	
	// Checks if the default profile name string is valid and then sets it to the input field.
	private EnterPlayerNameDialog UseDefaultName() {
		string defaultProfileName = GameStrings.Instance.GetString(this.defaultProfileNameKey);
		if(!new Regex(this.checkDefaultNameRegex).IsMatch(defaultProfileName)){
			defaultProfileName = string.Empty;
		}
		inputField.text = defaultProfileName;
		return this;
	}
	
	// Invoked when a button on the dialog is pressed.
	void OnPress(Button button) {
		
		if (button == okButton) {
			string playerName = inputField.text;
			SelectTextField();
			if (playerName == string.Empty) {
				return;
			}
			if (PlayerDB.Instance.HasPlayer(playerName)) {
				Destroy(gameObject);
				ShowAlreadyExistWarning();
			} else {
				PlayerDB.Instance.AddPlayerByName(playerName);
				Close();
			}
		}
		if (button == cancelButton) {
			if (PlayerDB.Instance.IsEmpty) {
				SelectTextField();
				return;
			}
			Close();
		}
		
	}
	
	// Displays a warning that a player with the specified name already exists.
	void ShowAlreadyExistWarning() {
		OKDialog dialog = OKDialog.Create();
		dialog.SetTextKey(profileExistsMessageKey);
		dialog.OKButtonPressed += (sender, e) => {
			Create().Closed += (_sender, _e) => {
				PlayerListDialog.Create();
			};
		};
	}
	
}
