/*
 * Places transforms on a fixed list of anchors, handing out each anchor once in array order; once
 * all are used, or if the list is null, further transforms are left where they are.
 */
using UnityEngine;

public class AnchorList : MonoBehaviour
{
    #region [FIELDS]
	[SerializeField]
    private Transform[] anchorList;
    [SerializeField]
    private bool changeParent = true;
    [SerializeField]
    private bool worldPositionStays;

    /// <summary>
    /// Index of the next unused anchor; it only increases and is never reset, so three anchors
    /// serve exactly three calls.
    /// </summary>
    private int nextAnchor;
    #endregion
    
    #region [PRIVATES]
    private Transform GetNextFreeAnchor()
    {
        if(anchorList == null)
        {
            return null;
        }

        Transform anchor = null;

        if(nextAnchor < anchorList.Length)
        {
            anchor = anchorList[nextAnchor];
            nextAnchor++;
        }

        return anchor;
    }
    #endregion

    #region [PUBLICS]
    public void AddTransform(Transform _transform)
    {
        var nextValidAnchor = GetNextFreeAnchor();
        if(nextValidAnchor != null)
        {
            // Either reparents, keeping world position only if worldPositionStays is set, or
            // copies the anchor's world position without reparenting.
            if(changeParent)
            {
				_transform.SetParent(nextValidAnchor, worldPositionStays);
            }
			else
            {
                _transform.position = nextValidAnchor.transform.position;
            }
        }
    }
    #endregion
}
