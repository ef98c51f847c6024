/*
 * Fills a guide page with its header, text and pictures, loading each sprite from Resources and
 * placing it with the anchor list chosen for the page's picture count.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class StrategyGuidePage : MonoBehaviour
{
    #region [FIELDS]
    [SerializeField]
    private Text UIHeader;
    [SerializeField]
    private Text UIText;
    [SerializeField]
    private StrategyGuideImage[] images;
    [SerializeField]
    private AnchorList[] imagesAnchorList;
    #endregion
   
    #region [PUBLICS]
    public void CreateContent(StrategyGuideXmlParser.Page pageInfo, string texturesResourcePath)
    {
        UIHeader.text = pageInfo.Header;
        UIText.text = pageInfo.Text;

        //Find anchor-list by number of images on page.
        var imagesAnchorListEntry = imagesAnchorList[pageInfo.Images.Count];

        foreach(var item in pageInfo.Images)
        {
            // Resources.Load takes paths without an extension: path StrategyGuideImages/ and name
            // maps/cave.png give StrategyGuideImages/cave.
            var imgName = texturesResourcePath + Path.GetFileNameWithoutExtension(item.Name);
            // Position indexes the fixed image slots; slots not named on this page stay as they
            // were.
            var imgEntry = images[item.Position];
            imgEntry.Sprite = Resources.Load<Sprite>(imgName);

            imagesAnchorListEntry.AddTransform(imgEntry.transform);
            imgEntry.SetActive(true);
        }
    }
    #endregion
}
