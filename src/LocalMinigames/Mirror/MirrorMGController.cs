/*
 * Runs the question flow for the mirror quiz. SetQuestion shows the question at the current index
 * and shuffles its answers across the buttons. ReceiveAnswer is started by a button. It waits,
 * plays the out and effect holders, and then either removes the answered question and reports it
 * to MirrorMG, which asks for the next question, or moves on to the next index. The question list
 * shrinks as answers are found, and the index wraps to zero when it runs past the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Minigames;
using UnityEngine;
using UnityEngine.UI;

namespace LocalMinigames.Mirror
{
    [Serializable]
    public class Question
    {
        /// <summary>
        /// Текст вопроса
        /// </summary>
        public string question;

        /// <summary>
        /// Варианты ответов
        /// </summary>
        public Answer[] answers;
    }

    [Serializable]
    public class Answer
    {
        /// <summary>
        /// Текст ответа
        /// </summary>
        public string answer;

        /// <summary>
        /// Признак правильного ответа
        /// </summary>
        public bool isCorrect;
    }

    /// <summary>
    /// Класс контроллера для миниигры 'Отражения'
    /// Реализует вывод вопросов и вариантов ответов
    /// </summary>
    public class MirrorMGController : MonoBehaviour
    {
        /// <summary>
        /// Ссылка на объект с миниигрой
        /// </summary>
        private MirrorMG _mirrorMG;

        /// <summary>
        /// Текст вопроса
        /// </summary>
        [SerializeField]
        private Text questionText;

        /// <summary>
        /// Индекс текущего вопроса
        /// </summary>
        private int currentQuestion;

        /// <summary>
        /// Кнопки ответов
        /// </summary>
        private AnswerController[] _answerControllers;

        [SerializeField]
        private GameObject windowsOutHolder;

        [SerializeField]
        private GameObject windowsInHolder;

        [SerializeField]
        private GameObject showTextAction;

        [SerializeField]
        private GameObject showEffect;

        /// <summary>
        /// Список вопросов
        /// </summary>
        [SerializeField]
        private List<Question> questions = new List<Question>();

        /// <summary>
        /// Время блокировки перед продолжением игры 
        /// </summary>
        [SerializeField]
        private float blockTime = 1.0f;

        private MirrorMG mirrorMG
        {
            get { return _mirrorMG ?? (_mirrorMG = GetComponentInParent<MirrorMG>()); }
        }

        private AnswerController[] answerControllers
        {
            get { return _answerControllers ?? (_answerControllers = GetComponentsInChildren<AnswerController>()); }
        }

        /// <summary>
        /// Выводит сохранённые правильные ответы (удаляет их из списка вопросов)
        /// </summary>
        /// <param name="rightAnswers">Список правильных ответов</param>
        public void InitQuestions(List<int> rightAnswers)
        {
            // Replays removals in their saved order. Each index was recorded against the list as
            // it stood then, so removing 4 and then 1 from the original list rebuilds the same
            // shortened list.
            for (int i = 0; i < rightAnswers.Count; i++)
            {
                questions.RemoveAt(rightAnswers[i]);
            }
        }

        /// <summary>
        /// Проверка ответа на правильность и продолжения игры
        /// </summary>
        /// <param name="isAnswerCorrect">Правильность ответа</param>
        /// <returns></returns>
        public IEnumerator ReceiveAnswer(bool isAnswerCorrect)
        {
            // With the default blockTime of 1, input is blocked for 3 seconds: 1 before the out
            // actions, 1 before the next question and 1 more inside SetQuestionText before the new
            // text appears.
            Playfield.Current.InputBlocker.AddBlock(blockTime*3.0f);
            yield return new WaitForSeconds(blockTime);
            OnReceiveAnswerActions();
            ShowTextEffect();
            yield return new WaitForSeconds(blockTime);
            if (isAnswerCorrect)
            {
                // After the removal, the following question slides into currentQuestion, so the
                // index stays as it is and that same index is reported for saving.
                questions.RemoveAt(currentQuestion);
                mirrorMG.AddCorrectAnswer(currentQuestion);
            }
            else
            {
                NextQuestion();
            }
        }

        /// <summary>
        /// Действия после получения ответа (до появления нового вопроса)
        /// </summary>
        public void OnReceiveAnswerActions()
        {
            SingleAction.ExecuteTreeHolder(windowsOutHolder);
        }

        /// <summary>
        /// Переход к следующему вопросу
        /// </summary>
        private void NextQuestion()
        {
            currentQuestion++;
            SetQuestion();
        }

        /// <summary>
        /// Отображает текст вопроса и варианты ответов
        /// </summary>
        public void SetQuestion()
        {
            // Wraps the index first so that it is in range after a removal or an increment runs
            // past the end.
            CorrectQuestionIndex();
            SingleAction.ExecuteTreeHolder(windowsInHolder);
            StartCoroutine(SetQuestionText());
            List<Answer> answers = new List<Answer>(questions[currentQuestion].answers);
            for (int i = 0; i < answerControllers.Length; i++)
            {
                // Picks only from the answers not yet used. With three buttons the first draw is
                // from 0 to 2, the next from 0 to 1, then only 0, so each button gets a different
                // answer in random order. The question needs at least as many answers as there are
                // buttons.
                int randomAnswerNum = UnityEngine.Random.Range(0, answers.Count);
                answerControllers[i].answer = answers[randomAnswerNum];
                answers.RemoveAt(randomAnswerNum);
            }
        }

        /// <summary>
        /// Показывает текст вопроса через указанный блок
        /// </summary>
        /// <returns></returns>
        private IEnumerator SetQuestionText()
        {
            // The text changes only after this delay, behind the windows-in actions started just
            // before.
            yield return new WaitForSeconds(blockTime);
            SingleAction.ExecuteTreeHolder(showTextAction);
            questionText.text = GameStrings.Instance.GetString(questions[currentQuestion].question);
        }

        /// <summary>
        /// Возвращает индекс вопроса на начало списка при выходе за пределы массива
        /// </summary>
        private void CorrectQuestionIndex()
        {
            // Answered questions need no skipping here because their removals already took them
            // out of the list.
            if (currentQuestion >= questions.Count)
            {
                currentQuestion = 0;
            }
        }


        public void ShowTextEffect()
        {
            SingleAction.ExecuteTreeHolder(showEffect);
        }
    }
}
