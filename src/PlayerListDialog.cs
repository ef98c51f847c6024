using UnityEngine;


/// <summary>
/// Represents a dialog where a nuber of playes are listed and one of them could be selected.
/// </summary>
public class PlayerListDialog : Dialog {
	
	string currentPlayerName;
	[SerializeField]
	PlayerListDialogLine dialogLineTemplate;
	[SerializeField]
	GameObject selection;
	[SerializeField]
	float lineDistance = 0.5f;
	[SerializeField]
	float selectionMoveTime = 0.3f;
	[SerializeField]
	Button newButton;
	[SerializeField]
	Button okButton;
	[SerializeField]
	Button deleteButton;
	[SerializeField]
	int maxPlayersNumber = 7;
	[SerializeField] 
	string tooManyProfilesMessageKey = "MAX_PROFILES";
	[SerializeField] 
	string confirmProfileRemoveMessageKey = "QUESTION_DELETE_PROFILE";
	PlayerDB db;
	
	// Gets the player DB and lines names and either creates a new player or a list of player lines.
	void Start() {
		
		this.db = PlayerDB.Instance;
		if (!this.db.IsEmpty) {
			CreatePlayerList();
		} else {
			Close();
			EnterPlayerNameDialog.Create(true).Closed += (sender, e) => {
				PlayerListDialog.Create();
			};
		}
		
	}
	
	// Clones the player line template and places one line for each profile.
	void CreatePlayerList() {
		
		int lineIndex = 0;
		this.currentPlayerName = this.db.CurrentPlayerName;
		PlayerListDialogLine playerLine = null;
		foreach (string profileName in this.db.GetPlayerNames()) {
			PlayerListDialogLine line = PlayerListDialogLine.Create(this.dialogLineTemplate, lineIndex * this.lineDistance, profileName);
			if (profileName == this.currentPlayerName) {
				playerLine = line;
			}
			lineIndex++;
		}
		if (playerLine != null) { // we have a profile selected
			selection.transform.position = (Vector2)playerLine.transform.position;
		} else { // hide the selection box if no profile selected
			selection.SetActive(false);
		}
		this.dialogLineTemplate.gameObject.SetActive(false);
		
	}
	
	// Moves the selection dot to a specified profile line and updates the current profile name.
	public void MoveSelectionTo(string profileName, Transform t) {
		
		selection.transform.MoveTo(t.position.x, t.position.y, this.selectionMoveTime, true).SetFinalMessage(gameObject, "OnSelectionMoveFinished", profileName, SendMessageOptions.RequireReceiver);
		
	}
	
	// Changes the current profile name when the selection dot has moved to a profile line.
	public void OnSelectionMoveFinished(string profileName) {
		
		this.currentPlayerName = profileName;
		
	}
	
	// Creates a dialog.
	public static PlayerListDialog Create() {
		
		return Prefabs.Instance.InstantiatePrefab<PlayerListDialog>();
		
	}
	
	// Invoked when one of the buttons on the dialog is pressed.
	void OnPress(Button button) {
		
		if (button == newButton) {
			Close();
			if (this.db.GetPlayerNames().Count >= this.maxPlayersNumber) {
				ShowTooManyPlayersWarning();
			} else {
				EnterPlayerNameDialog.Create();
			}
		}
		if (button == okButton) {
			Close();
			if (this.currentPlayerName == null) {
				return;
			}
			if (this.db.HasPlayer(this.currentPlayerName) && 
				(this.db.CurrentPlayerName != this.currentPlayerName)) {
				this.db.SelectPlayer(this.currentPlayerName);
			}
		}
		if (button == deleteButton) {
			ShowRemovePlayerConfirmation();
		}
		
	}
	
	// Displays a warning message that the number of profiles in maximal. A new profile can not be created.
	void ShowTooManyPlayersWarning() {
		
		OKDialog dialog = OKDialog.Create();
		dialog.SetTextKey(this.tooManyProfilesMessageKey);
		dialog.OKButtonPressed += (sender, e) => {
			Create();
		};
		
	}
	
	// Displays a confirmation dialog message for deleting the selected profile.
	void ShowRemovePlayerConfirmation() {
		
		Close();
		YesNoDialog dialog = YesNoDialog.Create();
		dialog.SetTextKey(this.confirmProfileRemoveMessageKey);
		dialog.YesButtonPressed += (sender, e) => {
			PlayerDB.Instance.RemovePlayerByName(this.currentPlayerName);
			Create();
		};
		dialog.NoButtonPressed += (sender, e) => {
			Create();
		};
		
	}
	
}
