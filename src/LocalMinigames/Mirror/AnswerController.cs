/*
 * An answer button. Assigning an answer clears both highlights and shows the answer's localized
 * text. A click passes the answer's correctness to the parent quiz controller and lights the
 * matching highlight at once.
 */
using Minigames;
using UnityEngine;
using UnityEngine.UI;

namespace LocalMinigames.Mirror
{
    /// <summary>
    /// Класс для кнопок ответов
    /// </summary>
    public class AnswerController : MonoBehaviour
    {
        /// <summary>
        /// Текст ответа
        /// </summary>
        private Text _answerText;

        /// <summary>
        /// Данные ответа с текстом и правильностью
        /// </summary>
        private Answer _answer;

        /// <summary>
        /// Found lazily among the parents, so the button must sit under a MirrorMGController.
        /// </summary>
        private MirrorMGController _mirrorMGController;

        /// <summary>
        /// Объект подсветки для правильных ответов
        /// </summary>
        [SerializeField]
        private GameObject correctAnswerHighlight;

        /// <summary>
        /// Объект подсветки для неправильных ответов
        /// </summary>
        [SerializeField]
        private GameObject incorrectAnswerHighlight;

        private Text answerText
        {
            get { return _answerText ?? (_answerText = GetComponentInChildren<Text>()); }
        }

        public Answer answer
        {
            get { return _answer; }
            set
            {
                _answer = value;
                HighlightsOff();
                // The answer field is a key passed to GameStrings, not the text that is shown.
                answerText.text = GameStrings.Instance.GetString(_answer.answer);
            }
        }

        private MirrorMGController mirrorMGController
        {
            get { return _mirrorMGController ?? (_mirrorMGController = GetComponentInParent<MirrorMGController>()); }
        }

        void Start()
        {
            HighlightsOff();
        }

        void HighlightsOff()
        {
            correctAnswerHighlight.SetActive(false);
            incorrectAnswerHighlight.SetActive(false);
        }

        void OnClickBegin()
        {
            // The coroutine is started on this button, so it stops if this object is disabled
            // before it finishes.
            StartCoroutine(mirrorMGController.ReceiveAnswer(answer.isCorrect));
            // The highlight appears at once while the controller waits before moving on, so the
            // player sees it during that pause.
            if (answer.isCorrect)
            {
                correctAnswerHighlight.SetActive(true);
            }
            else
            {
                incorrectAnswerHighlight.SetActive(true);
            }
        }
    }
}
