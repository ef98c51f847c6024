/*
 * Checks the lock puzzle on request. It blocks input for a set time and, if the casual board is
 * active, has it highlight correctly placed tiles after a delay. It then runs the success or
 * failure action holder, depending on whether the active board is solved.
 */
using UnityEngine;

namespace LocalMinigames.Lock
{
    public class Check : MonoBehaviour
    {
        [SerializeField]
        SwapperWithDrag hardSwapper;
        [SerializeField]
        SwapperWithDrag casualSwapper;
        [SerializeField]
        GameObject correctActions;
        [SerializeField]
        GameObject incorrectActions;
        [SerializeField]
        float animationBlockTime = 3;
        [SerializeField]
        float timeToCheckPositions = 1.5f;


        private SwapperWithDrag swapper
        {
            get
            {
                // The hard board is chosen whenever its object is active in the hierarchy;
                // otherwise the casual board is used, even if it is inactive as well.
                return hardSwapper.gameObject.activeInHierarchy ? hardSwapper : casualSwapper;
            }
        }


        public void CheckComplete()
        {
            Playfield.Current.InputBlocker.AddBlock(animationBlockTime);
            if (casualSwapper.gameObject.activeInHierarchy)
            {
                StartCoroutine(casualSwapper.CheckPositions(timeToCheckPositions));
            }
            if (swapper.IsCorrect())
            {
                SingleAction.ExecuteHolder(correctActions);
                swapper.OnChangeFinished();
            }
            else
            {
                SingleAction.ExecuteHolder(incorrectActions);
            }
        }
    }
}
