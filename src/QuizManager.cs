/*
 * Page builder for a quiz: each question component on the question holder builds one page, with an
 * intro page before them and a final page after. The final page is the result page when the
 * unblocker event is completed or none is set, and the blocked page otherwise. A result page is
 * given the question holder and builds its content from the answers.
 */
using UnityEngine;
using GameLogic;

public class QuizManager : MonoBehaviour, IPageBuilder
{
    [SerializeField]
    private string unblockerEventID;
    
    [SerializeField]
    private Page introPageTemplate;
    
    [SerializeField]
    private Page blockedPageTemplate;

    [SerializeField]
    private GameObject questionHolder;

    [SerializeField]
    private Page resultPageTemplate;

    private QuizQuestion[] questions;

    int IPageBuilder.Count
    {
        get
        {
            // Intro plus questions plus final page: with 3 questions, Count is 5, with page 0 the
            // intro, pages 1 to 3 the questions and page 4 the final page.
            return this.questions.Length + 2;
        }
    }

    Page IPageBuilder.BuildPage(int pageNumber)
    {
        if (pageNumber == 0)
        {
            return this.BuildIntroPage();
        }

        if (pageNumber <= this.questions.Length)
        {
            // Page 1 maps to questions[0].
            return this.questions[pageNumber - 1].BuildPage(pageNumber);
        }

        if (pageNumber == this.questions.Length + 1)
        {
            return this.BuildResultPage();
        }

        // Numbers past the final page give null.
        return null;
    }

    private void Awake()
    {
        // Questions are read in Awake, so Count and BuildPage depend on Awake having run.
        this.questions = this.questionHolder.GetComponents<QuizQuestion>();
    }

    public Page BuildIntroPage()
    {
        var page = GameObject.Instantiate(this.introPageTemplate) as Page;
        page.PageNumber = 0;
        page.transform.SetParent(this.transform, false);

        return page;
    }

    private bool IsUnblocked()
    {
        return string.IsNullOrEmpty(this.unblockerEventID) || GameLogic.EventManager.Instance.GetEvent(this.unblockerEventID).IsCompleted;
    }

    public Page BuildResultPage()
    {
        var page = GameObject.Instantiate(this.IsUnblocked() ? this.resultPageTemplate : this.blockedPageTemplate) as Page;
        page.PageNumber = this.questions.Length + 1;
        page.transform.SetParent(this.transform, false);

        // Only the result template is used with QuizResultPage here; the blocked page skips this
        // step.
        if (this.IsUnblocked())
        {
            QuizResultPage quizResultPage = page.GetComponent<QuizResultPage>();
            quizResultPage.QuestionHolder = this.questionHolder;
            quizResultPage.Build();
        }

        return page;
    }
}
