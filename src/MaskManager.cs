/*
 * Cycles edit mode through a list of masks. The mask at index has its MoveOnAxis and RotateOnAxis
 * components and its sprites enabled, while the others are disabled. An input axis steps forward
 * or back one mask per push, and an optional modifier axis can gate it. index is shared state:
 * Awake, Deselect and the step methods set it before calling EnableEdit or DisableEdit, which both
 * act on masks[index].
 */
using UnityEngine;

public class MaskManager : MonoBehaviour
{
    public Camera cam;
    public GameObject[] masks;
    /// <summary>
    /// The current mask; it must be a valid masks position whenever EnableEdit or DisableEdit runs.
    /// </summary>
    int index;
    public string changeAxis = string.Empty;
    /// <summary>
    /// True while the change axis is held, so that one push moves exactly one mask.
    /// </summary>
    bool changeAxisVal;
    public string modAxis = string.Empty;

    /// <summary>
    /// Disables every mask and leaves index equal to masks.Length, so the next NextMask wraps to 0
    /// and the next PreviousMask goes to the last mask.
    /// </summary>
    public void Deselect()
    {
        if (masks != null)
        {
            for (index = 0; index < masks.Length; index++)
            {
                DisableEdit();
            }
        }
    }

    public void NextMask()
    {
        Debug.Log("NextMask" + index);
        // This bounds check lets a step follow Deselect, when index is past the end.
        if (masks.Length > index && masks[index] != null)
        {
            DisableEdit();
        }
        index++;
        // Wraps forward; for example, with three masks, index 2 goes to 0.
        if (index >= masks.Length)
        {
            index = 0;

        }
        EnableEdit();
    }

    public void PreviousMask()
    {
        Debug.Log("PreviousMask" + index);

        if (masks.Length > index && masks[index] != null)
        {
            DisableEdit();
        }
        index--;
        if (index < 0)
        {
            // Wraps backward from 0 to the last mask.
            index = masks.Length - 1;

        }

        EnableEdit();

    }

    void DisableEdit()
    {
        MoveOnAxis[] onAxis = masks[index].GetComponents<MoveOnAxis>();

        for (int i = 0; i < onAxis.Length; i++)
        {
            onAxis[i].enabled = false;
        }
        RotateOnAxis[] rotOnAxis = masks[index].GetComponents<RotateOnAxis>();
        for (int i = 0; i < rotOnAxis.Length; i++)
        {
            rotOnAxis[i].enabled = false;
        }

        // Sprites are searched on the mask and its children, while the move and rotate components
        // are searched on the mask itself only.
        SpriteRenderer[] sprites = masks[index].GetComponentsInChildren<SpriteRenderer>();
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].enabled = false;
        }

    }
    void EnableEdit()
    {
        MoveOnAxis[] onAxis = masks[index].GetComponents<MoveOnAxis>();
        for (int i = 0; i < onAxis.Length; i++)
        {
            onAxis[i].enabled = true;
        }
        RotateOnAxis[] rotOnAxis = masks[index].GetComponents<RotateOnAxis>();
        for (int i = 0; i < rotOnAxis.Length; i++)
        {
            rotOnAxis[i].enabled = true;
        }

        SpriteRenderer[] sprites = masks[index].GetComponentsInChildren<SpriteRenderer>();
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].enabled = true;
        }
    }

    /// <summary>
    /// Sets the start state, with only the first mask editable and index reset to 0.
    /// </summary>
    void Awake()
    {
        for (index = 0; index < masks.Length; index++)
        {
            if (index == 0)
            {
                EnableEdit();
            } else
            {
                DisableEdit();

            }
        }
        index = 0;
    }

    /// <summary>
    /// Sets the layer on each mask and its direct children only, not on deeper descendants.
    /// </summary>
    public void SetLayer(int layerNum)
    {
        foreach(GameObject mask in masks)
        {
            mask.layer = layerNum;
            foreach(Transform child in mask.transform)
            {
                child.gameObject.layer = layerNum;
            }
        }
    }

    void Update()
    {
        float axis = Input.GetAxis(changeAxis);
        if (modAxis != string.Empty)
        {
            // With a modifier axis set, stepping only happens while that axis is held.
            if (Input.GetAxis(modAxis) == 0f) return;
        }

        // When the axis returns to 0, stepping is re-armed; a positive push goes to the next mask
        // and a negative one to the previous.
        if (axis == 0f && changeAxisVal == true)
        {
            changeAxisVal = false;
        } else if (axis > 0f && changeAxisVal == false)
        {
            changeAxisVal = true;
            NextMask();
        } else if (axis < 0f && changeAxisVal == false)
        {
            changeAxisVal = true;
            PreviousMask();
        }
    }
}
