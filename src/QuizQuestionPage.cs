/*
 * View for a question page: holds the question text and a fixed set of option text slots, and
 * passes a chosen option index on to its question.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuizQuestionPage : MonoBehaviour
{
    [SerializeField]
    private Text quizQuestion;

    [SerializeField]
    private Text[] quizOptions;

    private int nextFreeOption;

    public QuizQuestion QuizQuestion
    {
        get;
        set;
    }

    public string Question
    {
        get { return quizQuestion.text; }
        set { quizQuestion.text = value; }
    }

    public void AddOption(string optionText)
    {
        // Options fill the slots in order; any beyond the number of slots are dropped.
        if (this.nextFreeOption < this.quizOptions.Length)
        {
            this.quizOptions[this.nextFreeOption++].text = optionText;
        }
    }

    public void SelectOption(int stringIndex)
    {
        this.QuizQuestion.SelectOption(stringIndex);
    }
}
