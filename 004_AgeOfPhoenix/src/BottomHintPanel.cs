/*
 * Shows the latest hint from the UI manager in a text label and clears it on any UI action, with
 * both subscriptions tied to Game.Lifetime.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;
using UnityEngine.UI;

public class BottomHintPanel : MonoBehaviour
{
    [SerializeField]
    private Text hintText;

    private void Start()
    {
        Game.UI.Manager.SubscribeOnUIAction(Game.Lifetime, (kind, obj) => ResetHint());
        Game.UI.Manager.SubscribeOnHint(Game.Lifetime, ShowHint);
    }

    private void ResetHint()
    {
        hintText.text = string.Empty;
    }

    private void ShowHint(string text)
    {
        hintText.text = text;
    }
}
