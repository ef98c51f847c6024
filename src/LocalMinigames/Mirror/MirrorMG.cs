/*
 * Counts correct quiz answers toward a target and saves progress. Each correct answer, reported by
 * the controller, records the index of the removed question, raises the count, replays the reward
 * action holders, saves, and asks for another question until the target is met. Loading restores
 * the count and replays the question removals in the controller, so a resumed quiz skips questions
 * already answered.
 */
using System.Collections.Generic;
using Minigames;
using UnityEngine;

namespace LocalMinigames.Mirror
{
    public class MirrorMG : Minigame
    {
        /// <summary>
        /// Ссылка на контроллер игры "Отражение"
        /// </summary>
        private MirrorMGController _mirrorMGController;

        /// <summary>
        /// Текущее количество набранных правильных ответов
        /// </summary>
        private int _currentCorrectAnswers;

        /// <summary>
        /// Объекты с действиями при получении очередного правильного ответа
        /// </summary>
        [SerializeField]
        private GameObject[] correctAnswerActionHolders;

        /// <summary>
        /// Необходимое количество ответов для завершения игры
        /// </summary>
        [SerializeField]
        private int needCorrectAnswers = 3;

        /// <summary>
        /// Indices of answered questions in the order they were removed, each taken from the
        /// question list as it stood at that moment.
        /// </summary>
        private List<int> correctAnswers = new List<int>();

        private MirrorMGController mirrorMGController
        {
            get { return _mirrorMGController ?? (_mirrorMGController = GetComponentInChildren<MirrorMGController>()); }
        }

        /// <summary>
        /// Количество правильных ответов
        /// </summary>
        public int currentCorrectAnswers
        {
            get { return _currentCorrectAnswers; }
            set
            {
                _currentCorrectAnswers = value;
                OnChangeFinished();
            }
        }

        public void AddCorrectAnswer(int questionIndex)
        {
            correctAnswers.Add(questionIndex);
            // The increment goes through the property setter, so OnChangeFinished runs on every
            // correct answer.
            currentCorrectAnswers++;
            ExecuteCorrectAnswerActions();
            Save();
            if (!IsCorrect())
            {
                mirrorMGController.SetQuestion();
            }
        }

        private void ExecuteCorrectAnswerActions()
        {
            // Runs holders 0 to count minus one, so earlier rewards run again each time; after the
            // second correct answer, holders 0 and 1 both run.
            for (int i = 0; i < currentCorrectAnswers; i++)
            {
                SingleAction.ExecuteTreeHolder(correctAnswerActionHolders[i]);
            }
        }

        //Проверка условия выполнения мининмигры
        public override bool IsCorrect()
        {
            return currentCorrectAnswers >= needCorrectAnswers;
        }

        //Сохранение текущего состояния мининмигры
        public override void Save()
        {
            List<int> saveList = new List<int>();
            // The count comes first, then the indices: two answers removed at index 4 and then
            // index 1 are saved as [2, 4, 1].
            saveList.Add(currentCorrectAnswers);
            foreach (int correctAnswer in correctAnswers)
            {
                saveList.Add(correctAnswer);
            }
            PlayerDB.Data.SetValue(saveKey, saveList.ToArray());
        }

        //Восстановление последнего сохранённого состояния мининмигры
        public override void Load()
        {
            if (!PlayerDB.Data.HasKey(saveKey))
            {
                // A new player gets the base class's starting value before Restore reads it.
                PlayerDB.Data.SetValue(saveKey, startingSaveValue);
            }
            Restore();
            ExecuteCorrectAnswerActions();
        }

        private void Restore()
        {
            int[] restoreArray = PlayerDB.Data.GetIntArrayValue(saveKey, null);
            // A missing or empty array leaves the count and the list unchanged.
            if (restoreArray == null || restoreArray.Length == 0)
            {
                return;
            }
            currentCorrectAnswers = restoreArray[0];
            correctAnswers.Clear();
            for (int i = 1; i < restoreArray.Length; i++)
            {
                correctAnswers.Add(restoreArray[i]);
            }
            mirrorMGController.InitQuestions(correctAnswers);
        }

        //Событие 'Когда включают мининигру'
        protected override void OnSetActive()
        {
            if (IsActive)
            {
                mirrorMGController.ShowTextEffect();
                mirrorMGController.SetQuestion();
            }
        }

        public override void Skip()
        {
            base.Skip();
            // Sets the count straight to the target through the setter, runs every reward holder
            // and then runs the controller's windows-out holder.
            currentCorrectAnswers = needCorrectAnswers;
            ExecuteCorrectAnswerActions();
            mirrorMGController.OnReceiveAnswerActions();
        }
    }
}
