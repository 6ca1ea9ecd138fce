using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// An input field that tells whether it is selected; unlike being focused, that stays true in the
/// frame a submit ends the editing.
/// </summary>
public class InputFieldEx : InputField
{
    public bool IsSelected { get; private set; }

    public override void OnSelect(BaseEventData eventData)
    {
        base.OnSelect(eventData);
        IsSelected = true;
    }

    public override void OnDeselect(BaseEventData eventData)
    {
        IsSelected = false;
        base.OnDeselect(eventData);
    }
}
