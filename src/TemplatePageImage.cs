/*
 * Loads a streaming sprite whose path is built from the parent page's number plus an offset. With
 * the defaults, page 0 loads "/Images/image_01".
 */
using UnityEngine;

public class TemplatePageImage : MonoBehaviour
{
	[SerializeField]
	private string streamingImageTemplate = @"/Images/image_{0:00}";
    [SerializeField]
    private int additionalValue = 1;

	private void Start()
	{
	    var page = GetComponentInParent<Page>();
	    var pageNumber = page.PageNumber + additionalValue;
		GetComponent<SpriteRenderer>().sprite = ResourcesLoader.LoadStreamingSprite( string.Format(streamingImageTemplate, pageNumber ));
	}
}
