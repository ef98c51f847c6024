/*
 * Parses the strategy guide XML once, in the constructor, into a table of contents and a flat page
 * list. Pages come from every page element of each chapter and take the chapter's h2 text as their
 * header. Each TOC entry then points at the index of the first page whose header equals its text,
 * or -1. The getters hand out the parser's own lists.
 */
using System.Collections.Generic;
using System.Xml;

public class StrategyGuideXmlParser
{
    #region [CLASSES]
    public class TocRecord
    {
        public string Header { get; set; }
		public int    PageNumber { get; set; }
    }

    public class Image
    {
        public string Name { get; set; }
		public int Position { get; set; }
	}

	public class Page
    {
        public string Header { get; set; }
        public string Text { get; set; }
        public List<Image> Images = new List<Image>();
    }
    #endregion

    #region [FIELDS]
    private List<TocRecord> toc;
    private List<Page>      pages;
    #endregion
    
    #region [INIT]
    public StrategyGuideXmlParser(string xmlString)
    {
        ParseXMLString(xmlString);
    }
    #endregion

    #region [PUBLICS]
    public List<TocRecord> GetToc()
    {
        return toc;
    }
    
    public List<Page> GetPages()
    {
        return pages;
    }

    public Page GetPage(int pageNumber)
    {
        return pages[pageNumber];
    }
    #endregion

    #region [PRIVATES]
	private void ParseXMLString(string xmlString)
    {
        toc = new List<TocRecord>();
        pages = new List<Page>();

		var xmlDoc = new XmlDocument();
		// A null resolver stops external DTDs and entities from being fetched.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(xmlString);

        //Parse TOC.
        var tocItems = xmlDoc.SelectNodes("xml/toc/ul/li");
        foreach(XmlNode item in tocItems)
        {
            toc.Add(new TocRecord()
            {
                Header = item.InnerText
            });
        }

        //Parse guide chapters.
        var chapters = xmlDoc.SelectNodes("xml/guide/chapter");
        foreach(XmlNode item in chapters)
        {
            ParseChapter(item);
        }

        //Associate each TOC-record with appropraite page-number.
        foreach(var tocRecord in toc)
        {
            // Several pages of one chapter share a header, so the entry points at the chapter's
            // first page.
            tocRecord.PageNumber = pages.FindIndex(x => x.Header == tocRecord.Header);
        }
    }

    private void ParseChapter(XmlNode chapterNode)
    {
        //Find chapter-level header.
        var chapterHeader = chapterNode["h2"].InnerText;

        var pagesInChapter = chapterNode.SelectNodes("page");
        foreach(XmlNode item in pagesInChapter)
        {
            var page = ParsePage(item);
            page.Header = chapterHeader;

            pages.Add(page);
        }
    }

    private Page ParsePage(XmlNode pageNode)
    {
        var pageText = pageNode["ul"].InnerXml;

        // List markup becomes plain lines: <li>A</li><li>B</li> gives A\nB\n; any other inner
        // markup is kept.
        pageText = pageText.Replace("<li>", string.Empty);
        pageText = pageText.Replace("</li>", "\n");

        //This record will be added as page.
        var foundPage = new Page()
        {
            Text = pageText
        };

        var images = pageNode.SelectNodes("img");
        foreach(XmlNode item in images)
        {
            var img = new Image();
            img.Name = item.Attributes["src"].Value;
            // Every img needs src and a numeric position attribute; int.Parse throws on anything
            // else.
            img.Position = int.Parse(item.Attributes["position"].Value);
            foundPage.Images.Add(img);
        }

        return foundPage;
    }
    #endregion;
}
