/*
 * Types a UI text out one character at a time. Setting localeId looks up the localized string and
 * passes it to textMessage, which resets the position and restarts the TypeText coroutine. Every
 * 0.02 seconds the coroutine inserts a zero-alpha color tag at the current position. The whole
 * string is therefore laid out from the start while its tail stays hidden. SkipTextAnimation stops
 * the typing and shows the plain text.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TutorialTypedText : MonoBehaviour
{
    [SerializeField]
    private Text text;

    private int currentPosition;

    private int totalCount;

    private string typedText = string.Empty;

    private float typeSpeed = 0.02f;

    public string localeId
    {
        set
        {
            this.textMessage = ScriptLocalization.Get(value);
        }
    }

    public string textMessage
    {
        set
        {
            this.typedText = value;
            this.totalCount = this.typedText.Length;
            this.currentPosition = 0;

            // Stops any earlier run, then starts typing; the string form lets
            // SkipTextAnimation stop it by name.
            this.StopCoroutine("TypeText");
            this.StartCoroutine("TypeText");
        }
    }

    private void Awake()
    {
        if (this.text == null)
        {
            this.text = this.GetComponent<Text>();
        }
    }

    private IEnumerator TypeText()
    {
        // Running up to and including totalCount makes the last pass put the tag at the end, so
        // all characters show; "Hi" takes 3 passes.
        while (this.gameObject && this.currentPosition <= this.totalCount)
        {
            this.text.text = this.typedText.Insert(this.currentPosition++, "<color=#ffffff00>") + "</color>";
            yield return new WaitForSeconds(this.typeSpeed);
        }
    }

    public void SkipTextAnimation()
    {
        // Does nothing once typing has reached the end, or before any text has been set.
        if (this.currentPosition < this.totalCount)
        {
            this.StopCoroutine("TypeText");
            text.text = this.typedText;
        }
    }
}
