/*
 * Lets the player choose the tutorial mode. All three buttons start the tutorial, activate
 * TutorialRootObject and close the dialog. None also skips the tutorial, and Features Only skips
 * it but sets ShowFeatureAlways.
 */
using UnityEngine;
using GameTutorial = Tutorial;

public class TutorialModeSelectDialog : Dialog
{
	//
	// Properties
	//
	public GameObject TutorialRootObject { get; set; }

	//
	// Static Methods
	//
	public static TutorialModeSelectDialog Create()
	{
		return Prefabs.Instance.InstantiatePrefab<TutorialModeSelectDialog>();
	}

	//
	// Instance Methods
	//
	public void OnPressNoneButton()
	{
		GameTutorial.Start();
		GameTutorial.Skip();

		// TutorialRootObject must be assigned before a button is pressed.
		this.TutorialRootObject.SetActive(true);

		Close();
	}

	public void OnPressFeaturesOnlyButton()
	{
		GameTutorial.Start();
		GameTutorial.Skip();
		GameTutorial.ShowFeatureAlways = true;

		this.TutorialRootObject.SetActive(true);

		Close();
	}

	public void OnPressShowAllButton()
	{
		GameTutorial.Start();

		this.TutorialRootObject.SetActive(true);

		Close();
	}
}
