using UnityEngine;


/// <summary>
/// Builds pages for "MoreGames" dialog. 
/// </summary>
public class MoreGamesPageBuilder : MonoBehaviour, IPageBuilder {
	
	private static string moreGamesStreamingResourceFile = "MoreGames.txt";
	[SerializeField]
	public Page pageTemplate;
	
	private SimpleKeyValueDataFile _dataFile;
	private string moreGameImagesResourcePath = "MoreGamesImages/";
	private int pageImagesCount = -1;
	
	// Creates a new instance of a page.
	public virtual Page BuildPage(int pageNumber) {
		
		Page page = (Page)Instantiate(pageTemplate);
		page.PageNumber = pageNumber;
		page.GetComponent<MoreGamesPage>().CreateContent(this.DataFile, pageNumber, this.moreGameImagesResourcePath);
		page.gameObject.SetActive(true);
		page.transform.SetParent(transform, false);
		return page;
		
	}
	
	// Gets a value indicating how many pages there are.
	public virtual int Count {
		get { 
			return (int)Mathf.Ceil(DataFile.Count / (float)GetPageImagesCount()); 
		}
	}
	
	// Loads and returns the "more games images" data file.
	SimpleKeyValueDataFile DataFile {
		get {
			if (this._dataFile == null) {
				this._dataFile = new SimpleKeyValueDataFile();
				this._dataFile.LoadFromStreamingAsset(MoreGamesPageBuilder.moreGamesStreamingResourceFile);
			}
			return this._dataFile;
		}
	}
	
	// Loads the template page and gets the count of image slots it contains.
	int GetPageImagesCount() {
		if (this.pageImagesCount == -1) {
			this.pageImagesCount = this.pageTemplate.GetComponent<MoreGamesPage>().ImagesCount;
		}
		return this.pageImagesCount;
	}	
	
	// Returns a bool indicating if all required resources are available for this page builder.
	public static bool HasRequiredResource() {
		return ResourcesLoader.HasStreamingText(MoreGamesPageBuilder.moreGamesStreamingResourceFile);
	}
	
}
