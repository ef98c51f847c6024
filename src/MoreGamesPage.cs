using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Represents a page, which lists the options from dialog, such as more games. 
/// </summary>
public class MoreGamesPage : MonoBehaviour {

	[SerializeField]
	MoreGamesImage[] images;

	public int ImagesCount { get { return images.Length; } }
	
	// Fills the page with images.
	public void CreateContent(SimpleKeyValueDataFile dataFile, int pageNumber, string moreGameImagesResourcePath) {

		List<string> keysInReadingOrder = dataFile.GetKeysInReadingOrder();
		for (int i=0; i<images.Length; i++) {
			int itemNumber = pageNumber * ImagesCount + i;
			if (itemNumber >= dataFile.Count) {
				break;
			}
			string key = keysInReadingOrder[itemNumber];
			string resourcePath = moreGameImagesResourcePath + Path.GetFileNameWithoutExtension(key);
			images[i].Sprite = Resources.Load<Sprite>(resourcePath);
			images[i].Url = dataFile.GetString(key);
		}
		
	}

}
