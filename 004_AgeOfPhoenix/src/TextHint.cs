/*
 * Shows a hint through Game.UI.Manager. The text comes either from a localization key or from an
 * IHintInfo component on another GameObject, depending on HintSource. Hiding resets the hint. A
 * missing key, target or component means nothing is shown.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using I2.Loc;
using UnityEngine;

public class TextHint : AHint
{
    [SerializeField] 
    public HintSource HintSource;
    [SerializeField] 
    public GameObject HintInfoTarget;


    [SerializeField] 
    private string HintLocalizedKey = string.Empty;

    
    protected override void ShowHint()
    {
        if (HintSource == HintSource.LocalizationString)
        {
            if (string.IsNullOrEmpty(HintLocalizedKey))
            {
                return;   
            }
            
            Game.UI.Manager.ShowHint(ScriptLocalization.Get(HintLocalizedKey));
        }
        
        // This check is separate from the one above; HintSource matches at most one of them.
        if (HintSource == HintSource.HintInfoObject)
        {
            // Stops when the target is missing or has no IHintInfo component.
            if (HintInfoTarget == null || HintInfoTarget.GetComponent<IHintInfo>() == null)
            {
                return;   
            }
            Game.UI.Manager.ShowHint(HintInfoTarget.GetComponent<IHintInfo>().GetHintText());
        }
    }

    protected override void HideHint()
    {
        Game.UI.Manager.ResetHint();
    }
}
