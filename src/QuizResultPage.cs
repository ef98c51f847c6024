/*
 * The last page of a quiz. Build counts the values of the options chosen in the QuizQuestions on
 * QuestionHolder and shows the string of the value chosen most often (the earliest one on a tie).
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuizResultPage : MonoBehaviour
{
    [SerializeField]
    private Text resultText;

    [SerializeField]
    private string resultKeyTemplate = "{0}";

    public GameObject QuestionHolder { get; set; }

    public void Build()
    {
        var votes = new Dictionary<string, int>();
        string result = null;
        foreach (var question in QuestionHolder.GetComponents<QuizQuestion>())
        {
            string value = question.SelectedOptionValue;
            int count;
            votes.TryGetValue(value, out count);
            votes[value] = ++count;
            if (result == null || count > votes[result])
            {
                result = value;
            }
        }

        resultText.text = GameStrings.Instance.GetString(string.Format(resultKeyTemplate, result));
    }
}
