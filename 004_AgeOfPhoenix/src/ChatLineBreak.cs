/*
 * Fills a chat separator line either from a localization term through the Localize component or
 * from plain text written into the label.
 */
using Binding;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class ChatLineBreak : APropertyBindableBehaviour
{
  [SerializeField]
  private Localize _localization;
  [SerializeField]
  private Text _text;
  private bool _isLocalizationKey;

  public void Init(LineBreakData data)
  {
    this._isLocalizationKey = data.IsLocalizationKey;
    if (this._isLocalizationKey)
    {
      this._localization.enabled = true;
      this._localization.Term = data.Text;
    }
    else
    {
      // For plain text the Localize component is turned off and the text is set on the label
      // directly.
      this._localization.enabled = false;
      this._text.text = data.Text;
    }
  }
}
