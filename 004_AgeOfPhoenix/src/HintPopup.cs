/*
 * A hint that reads its text from a serialized IHintInfo field; ShowHint stops early when that
 * target is null or its text is null or empty, and HideHint has an empty body.
 */
using UnityEngine;

public class HintPopup : AHint
{
    [SerializeField] 
    private IHintInfo hintTarget;


    protected override void ShowHint()
    {
        if (hintTarget == null)
        {
            return;
        }

        var hintString = hintTarget.GetHintText();
        
        if (string.IsNullOrEmpty(hintString))
        {
            return;
        }
    }

    protected override void HideHint()
    {
    }
}
