/*
 * Sends both mouse events (OnMouseEnter/OnMouseExit) and EventSystem pointer enter/exit events to
 * the same abstract ShowHint/HideHint pair, which subclasses implement. Awake turns the component
 * off as soon as it wakes.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class AHint : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    private void Awake()
    {
        enabled = false;
    }

    private void OnMouseEnter()
    {
        ShowHint();
    }
    
    private void OnMouseExit()
    {
        HideHint();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        ShowHint();
    }
    
    public void OnPointerExit(PointerEventData eventData)
    {
        HideHint();
    }

    protected abstract void ShowHint();
    protected abstract void HideHint();
}
