/*
 * One quiz question: BuildPage creates its template page, links the page back to this question and
 * fills the question and option texts from string keys. Choosing an option stores its index and
 * moves the parent PageList on to the next page.
 */
using UnityEngine;

public class QuizQuestion : MonoBehaviour
{
    [SerializeField]
    private Page pageTemplate;

    [SerializeField]
    private string questionStringKey;

    [SerializeField]
    private string[] optionsStringKeys;

    [SerializeField]
    public string[] optionsValues;

    private int selectedOption;

    public int SelectedOption
    {
        get { return this.selectedOption; }
    }

    public string SelectedOptionValue
    {
        // Option values are indexed by the selected option; before any choice that index is 0, the
        // first value.
        get { return this.optionsValues[this.SelectedOption]; }
    }

    public Page BuildPage(int pageNumber)
    {
        var page = GameObject.Instantiate(this.pageTemplate) as Page;
        page.PageNumber = pageNumber;
        page.transform.SetParent(this.transform, false);

        var questionPage = page.GetComponent<QuizQuestionPage>();
        questionPage.QuizQuestion = this;
        questionPage.Question = GameStrings.Instance.GetString(this.questionStringKey);

        foreach (var key in this.optionsStringKeys)
        {
            questionPage.AddOption(GameStrings.Instance.GetString(key));
        }

        return page;
    }

    public void SelectOption(int stringIndex)
    {
        this.selectedOption = stringIndex;

        PageList pageList = this.GetComponentInParent<PageList>();
        // The page list is found among this object's parents, so the question must sit under a
        // PageList.
        pageList.CurrentPageNumber++;
    }
}
