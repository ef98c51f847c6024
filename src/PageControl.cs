/*
 * Base of the controls that show the state of a PageList (a counter, page buttons). The list's
 * OnChangePage event is wired to UpdateState, which is called with the list after each change.
 */
using UnityEngine;

public abstract class PageControl : MonoBehaviour
{
    public abstract void UpdateState(PageList pageList);
}
