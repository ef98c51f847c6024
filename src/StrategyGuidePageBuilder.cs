/*
 * Builds strategy guide pages on demand from an XML resource that is parsed on first use. Page 0
 * is the table of contents; page n above 0 shows parsed page n - 1, so Count is the parsed page
 * count plus one. Each built page is a fresh template copy that is numbered, activated and
 * parented here.
 */
using UnityEngine;

public class StrategyGuidePageBuilder : MonoBehaviour, IPageBuilder
{
    #region [FIELDS]
    [SerializeField]
    private Page tocPageTemplate;
    [SerializeField]
    private Page pageTemplate;

    private StrategyGuideXmlParser _xmlParser;

    /// <summary>
    /// Streaming text path; HasRequiredResource checks it exists before any page is built.
    /// </summary>
    private static string sgXmlStreamingResourceName = "Text/StrategyGuide.xml";
    #endregion
   
    #region [PROPERTIES]
    private StrategyGuideXmlParser XmlParser
    {
        get
        {
            return _xmlParser ?? (_xmlParser = new StrategyGuideXmlParser(ResourcesLoader.LoadStreamingText(sgXmlStreamingResourceName)));
        }
    }
    #endregion

    #region [IPageBuilder implementation]
    public virtual Page BuildPage(int pageNumber)
    {
        Page foundPage;
        if(pageNumber == 0)
        {
            foundPage = Instantiate(tocPageTemplate);
			foundPage.GetComponent<StrategyGuideTocPage>().CreateContent(XmlParser.GetToc());
		}
        else
        {
            foundPage = Instantiate(pageTemplate);
            // For example, BuildPage(3) renders parser page 2.
            foundPage.GetComponent<StrategyGuidePage>().CreateContent(XmlParser.GetPage(pageNumber - 1), sgTexturesResourcePath);
		}
        
        foundPage.PageNumber = pageNumber;
        foundPage.gameObject.SetActive(true);
		// Passing false keeps the template's local placement under this builder.
		foundPage.transform.SetParent( transform, false );

        return foundPage;
    }

    public virtual int Count
    {
        get
        {
            return XmlParser.GetPages().Count + 1; //Additional "+1" is the "Toc" page.
        }
    }
    #endregion;

    #region [PRIVATES]
    private string sgTexturesResourcePath = "StrategyGuideImages/";
	#endregion

	#region [STATICS]
	public static bool HasRequiredResource()
    {
        return ResourcesLoader.HasStreamingText(sgXmlStreamingResourceName);
    }
    #endregion
}
