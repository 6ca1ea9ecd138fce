/*
 * Keeps a layout element's preferred height in step with the text typed into an input field. While
 * enabled, it listens for value changes and lays the new text out with a TextGenerator, using the
 * text component's current size and settings. It then sets the height from the number of lines.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Подгонка размера TextInput'а под размер контента в нём
/// </summary>
public class InputSizeFitter : MonoBehaviour
{
    [SerializeField] private LayoutElement target;
    [SerializeField] private TextEx inputText;
    [SerializeField] private InputField inputField;
    private RectTransform rect;
    private TextGenerator generator;
    private string oldText = string.Empty;

    void OnEnable()
    {
        if (inputField != null)
        {
            inputField.onValueChanged.AddListener(OnInputTextChanged);
        }
        // inputText must be assigned even when inputField is not, since its RectTransform is read
        // here.
        rect = inputText.GetComponent<RectTransform>();
        generator = new TextGenerator();
    }

    void OnDisable()
    {
        if (inputField != null)
        {
            inputField.onValueChanged.RemoveListener(OnInputTextChanged);
        }
    }

    public void OnInputTextChanged(string text)
    {
        generator.Populate(text, inputText.GetGenerationSettings(rect.rect.size));
        // Height is lines times font size times line spacing, plus 40 pixels of padding, e.g. 3
        // lines at size 20 and spacing 1 give 100.
        target.preferredHeight = generator.lineCount * inputText.fontSize * inputText.lineSpacing + 40f;
    }
}
