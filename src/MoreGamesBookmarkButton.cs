using UnityEngine;


/// <summary>
/// Represents a pager button of in the more games dialog.
/// The color of this button changes when it's a current page button.
/// </summary>
[RequireComponent(typeof(ChangeTextColorButton))]
public class MoreGamesBookmarkButton : PageButton {

	[SerializeField]
	int idleFontSize;
	[SerializeField]
	int currentPageFontSize;
	
	[SerializeField] string textFormat = "{0}";
	[SerializeField] int addToPageNumber = 1;
	
	// Gets the bookmark button component and ssets its text value to the page number.
	protected override void Init() {
		
		base.Init();
		
		ChangeTextColorButton textColorButton = GetComponent<ChangeTextColorButton>();
		textColorButton.TextField.text = string.Format(textFormat, PageNumber + addToPageNumber);
		
	}
	
	// Invoked when the dialog is setting up its pager.
	public override void UpdateState(PageList pageList) {
				
		base.UpdateState(pageList);
		
		ChangeTextColorButton textColorButton = GetComponent<ChangeTextColorButton>();
		textColorButton.TextField.fontSize = (pageList.CurrentPageNumber == PageNumber ? currentPageFontSize : idleFontSize);
		
	}
	
}
