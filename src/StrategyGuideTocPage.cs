/*
 * Fills the contents page by hiding every link and then reactivating one link per record, in
 * order.
 */
using System.Collections.Generic;
using UnityEngine;

public class StrategyGuideTocPage : MonoBehaviour
{
    #region [FIELDS]
    [SerializeField]
    private StrategyGuideTocLink[] textLinks;
    #endregion
   
    #region [PUBLICS]
    public void CreateContent(List<StrategyGuideXmlParser.TocRecord> tocRecords)
    {
        foreach(var item in textLinks)
        {
            item.SetActive(false);
        }

        // Needs at least as many links as records. A record with page -1, meaning no matching
        // page, links to page 0, the contents page itself.
        for(var counter = 0; counter < tocRecords.Count; ++counter)
        {
            textLinks[counter].Text = tocRecords[counter].Header;
            textLinks[counter].PageNumber = tocRecords[counter].PageNumber + 1; //Additional +1 - is "TocPage"
            textLinks[counter].SetActive(true);
        }
    }
    #endregion
}
