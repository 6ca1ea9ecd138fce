/*
 * Text label that shows a kingdom location as a short string, draws an underline beneath it, and
 * opens the location when one of its characters is clicked. Setting KingdomLocation refills the
 * text. Update, which also runs in edit mode, creates an "Underline" image once and then
 * repositions and resizes it every frame from the text generator's character positions.
 * OnPointerClick converts the click into the label's local space and hit-tests it against each
 * character quad.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using Binding;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Text), typeof(KingdomLocationBinder))]
[ExecuteInEditMode]
public class KingdomLocationWidget : MonoBehaviour, IPointerClickHandler
{
    private KingdomLocation _location;

    [SerializeField]
    private Text text;

    private RectTransform lineRectTransform;
    
    private Image lineImage;

    private GameObject lineGameObject;

    public KingdomLocation KingdomLocation
    {
        get
        {
            return this._location;
        }
        set
        {
            this._location = value;
            FillValue();
        }
    }

    private void Awake()
    {
        // Awake replaces the serialized reference with the Text on this same object.
        this.text = GetComponent<Text>();
    }

    private void FillValue()
    {
        this.text.text = this._location.ToShortString();
    }

    private void Update()
    {
        var rectTransform = this.gameObject.GetComponent<RectTransform>();
        TextGenerator textGenerator = this.text.cachedTextGenerator;
        
        if (this.lineGameObject == null)
        {
            // Created only once and reused on later frames.
            this.lineGameObject = new GameObject("Underline");
            this.lineImage = this.lineGameObject.AddComponent<Image>();
        }
        
        this.lineImage.color = this.text.color;
        this.lineRectTransform = this.lineGameObject.GetComponent<RectTransform>();
        this.lineRectTransform.SetParent(base.transform, false);
        // With both anchors at the label's pivot, anchoredPosition becomes an offset from that
        // pivot.
        this.lineRectTransform.anchorMin = rectTransform.pivot;
        this.lineRectTransform.anchorMax = rectTransform.pivot;

        int indexStart = 0;
        // indexEnd is the index just past the last character, so its cursor position marks the end
        // of the text.
        int indexEnd = this.text.text.Length;
        if (textGenerator.characterCount < 0)
        {
            return;
        }
        
        UICharInfo[] charactersArray = textGenerator.GetCharactersArray();
        // Returns for empty text or when the generator has no entry at the end index yet.
        if (indexEnd <= indexStart || indexEnd >= charactersArray.Length)
        {
            return;
        }
       
        UILineInfo[] linesArray = textGenerator.GetLinesArray();
        if (linesArray.Length < 1)
        {
            return;
        }

        float lineHeight = linesArray[0].height;
        Canvas canvas = this.gameObject.GetComponentInParent<Canvas>();
        // Generator values are divided by the canvas scale factor, so a scaleFactor of 2 halves
        // every offset and width.
        float realHeight = 1 / canvas.scaleFactor;
        // X is the midpoint between the start and end cursors, and Y sits one line height below
        // the first cursor. For example, with cursors at x 0 and 100 and scale 1, the line centers
        // at x 50 and is 100 wide.
        lineRectTransform.anchoredPosition =
            new Vector2(
                realHeight * (charactersArray[indexStart].cursorPos.x + charactersArray[indexEnd].cursorPos.x) / 2,
                realHeight * (charactersArray[indexStart].cursorPos.y - (lineHeight / 1)));
        lineRectTransform.SetSizeWithCurrentAnchors(
            RectTransform.Axis.Horizontal,
            realHeight * Mathf.Abs(charactersArray[indexStart].cursorPos.x - charactersArray[indexEnd].cursorPos.x));
        // The line thickness is a tenth of the line height, so a 30-unit line gives 3.
        lineRectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, lineHeight / 10f);

        return;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 localPoint;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(this.text.rectTransform, eventData.position,
            eventData.pressEventCamera, out localPoint);
        UnityEngine.Canvas thisCanvas = this.GetComponentInParent<UnityEngine.Canvas>();

        // Multiplying by scaleFactor brings the click into the same units as the generator's
        // vertices. Any character hit opens the location.
        if (this.GetIndexOfClick(localPoint * thisCanvas.scaleFactor) >= 0)
        {
            this._location.Open();
        }
    }

    private void GoToCoordinates()
    {
        Game.UI.Manager.CloseAll();
        Game.State.MapManager.View.Load((MapPoint)this._location);
    }

    private int GetIndexOfClick(Vector3 localClickPos)
    {
        TextGenerator textGenerator = this.text.cachedTextGenerator;

        // Each character uses four vertices. The test takes vertex 0 as the top-left corner and
        // vertex 2 as the bottom-right corner, and it returns the first character containing the
        // point, or −1.
        for (int i = 0; i < textGenerator.characterCount; i++)
        {
            Vector2 verticeLowerLeft = new Vector2(textGenerator.verts[i * 4].position.x,
                textGenerator.verts[i * 4].position.y);
            Vector2 verticeUpperRigth = new Vector2(textGenerator.verts[i * 4 + 2].position.x,
                textGenerator.verts[i * 4 + 2].position.y);

            if (localClickPos.x >= verticeLowerLeft.x && localClickPos.x <= verticeUpperRigth.x &&
                localClickPos.y <= verticeLowerLeft.y && localClickPos.y >= verticeUpperRigth.y)
            {
                return i;
            }
        }

        return -1;
    }
}
