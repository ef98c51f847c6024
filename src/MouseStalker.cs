using UnityEngine;
using ObjectsExtensionMethods;
using System;

public class MouseStalker : MonoBehaviour
{
    [SerializeField]
    private int cursorPriority=15;
    [SerializeField]
    private bool hideIfNotRespondable=true;

    //deactivation options
    [SerializeField]
    private bool inactiveUnderFade = true;
    [SerializeField]
    private bool inactiveOutsideRect = true;
    [SerializeField]
    private Rect rect = new Rect(-6.83f, -2.24f, 13.66f, 6.08f); //in WorldSpace
    
    //activation options
    [SerializeField]
    private bool dropToolsOnReactivate = true;

    [SerializeField]
    private string cursorName; 
    [SerializeField]
    private GameObject objectToDeactivate;

    [SerializeField]
    private bool hideUnlessCursorEqual;


    [SerializeField]
    private Renderer rendererToCheck;

    Vector3 position;

    float originalZ;

    bool isInactive;

    void Awake()
    {
        originalZ = transform.position.z;
        if (rendererToCheck == null)
            rendererToCheck = GetComponent<Renderer>();
    }

    void OnEnable()
    {
        Update();
    }

    void _SetVisible(bool isVisible)
    {
        if (objectToDeactivate != null)
            objectToDeactivate.SetVisible(isVisible);
        else
            this.SetVisible(isVisible);
    }

    protected virtual void Update()
    {
        position = MousePointer.ConnectedMouse.WorldPosition;
        position.z = originalZ;
        transform.position = position;

        bool isUnderBlackFade = inactiveUnderFade && rendererToCheck != null && Fade.Instance.IsOverObject(rendererToCheck);
        bool isOutOfRect = inactiveOutsideRect && !rect.Contains(transform.position);


        if (isUnderBlackFade || isOutOfRect)
        {
            _SetVisible(false);
            isInactive = true;
            return;
        }

        if (isInactive)
        {
            if (dropToolsOnReactivate)
                Inventory.Instance.DropAllTools();
            isInactive = false;
        }

        bool isCursorHidden = false;
        bool isUnRespondable=false;
        if (!String.IsNullOrEmpty(cursorName))
        {
            if (hideUnlessCursorEqual)
                isCursorHidden = Game.Cursor.CurrentCursorName != cursorName;
            else
                MousePointer.ConnectedMouse.SetFrameCursor(cursorName,cursorPriority);
        }
        if(hideIfNotRespondable)
        	if(!this.IsGlobalRespondable())
        		isUnRespondable=true;
        if(isCursorHidden || isUnRespondable)
        	_SetVisible(false);
        else
            _SetVisible(true);
    }
}
