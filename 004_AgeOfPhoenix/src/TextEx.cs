using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A text whose map coordinates ("123:456") are shown as underlined links in CoordinateColor.
/// A click on a link raises OnClickEvent with the location it stands for.
/// </summary>
public class TextEx : Text, IPointerClickHandler
{
    /// <summary>
    /// Raised with the object behind the clicked part of the text.
    /// </summary>
    public class TextClickEvent : UnityEvent<object>
    {
    }

    [SerializeField]
    private Color _coordinateColor = Color.white;

    [SerializeField]
    private TextClickEvent _onClickEvent = new TextClickEvent();

    private Coordinates _coordinates;

    public Color CoordinateColor
    {
        get { return _coordinateColor; }
    }

    public TextClickEvent OnClickEvent
    {
        get { return _onClickEvent; }
    }

    public override string text
    {
        get { return base.text; }
        set { base.text = value == null ? null : Links.Parse(value); }
    }

    private Coordinates Links
    {
        get { return _coordinates ?? (_coordinates = new Coordinates(this)); }
    }

    /// <summary>
    /// Finds the character under the pointer from the laid-out glyph quads, four per character.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 local;
        if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position,
            eventData.enterEventCamera, out local))
            return;

        TextGenerator generator = cachedTextGenerator;
        generator.Populate(base.text, GetGenerationSettings(rectTransform.rect.size));
        IList<UIVertex> verts = generator.verts;
        for (int i = 0; i + 3 < verts.Count; i += 4)
        {
            Vector3 topLeft = verts[i].position;
            Vector3 bottomRight = verts[i + 2].position;
            if (local.x >= topLeft.x && local.x < bottomRight.x && local.y <= topLeft.y && local.y > bottomRight.y)
            {
                Links.CheckForClick(i / 4);
                return;
            }
        }
    }
}
