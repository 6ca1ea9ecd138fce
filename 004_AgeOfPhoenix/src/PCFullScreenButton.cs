/*
 * Toggles fullscreen mode and shows the matching sprite on the button. It can also place a
 * one-time tutorial arrow over the button. The arrow appears only during the campaign act whose id
 * is "1", only if the player has neither clicked the button nor been seen in fullscreen, and at
 * most once per component. Screen changes, tutorial starts and Start all re-check whether the
 * arrow should appear.
 */
using System;
using JalmeRen.Utils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

public class PCFullScreenButton : MonoBehaviour
{
    [SerializeField] private Sprite _spriteRestore;
    [SerializeField] private Sprite _spriteCollapse;
    [SerializeField] private Image _imageButton;
    [SerializeField] private TutorialFullScreenArow _tutorialArrow;

    private bool _isCurrentStateFullScreen;
    private IDisposable _screenListener;
    private bool _canShowTutorialArrow = true;
    /// <summary>
    /// Starts true and is cleared permanently the first time fullscreen is observed, so the arrow
    /// is offered only to players who have not been fullscreen.
    /// </summary>
    private bool _fullScreenFlag = true;

    public void OnButtonClick()
    {
        ScreenUtil.IsFullscreen = !ScreenUtil.IsFullscreen;
        _canShowTutorialArrow = false;
        UpdateState();
    }

    private void Awake()
    {
        UpdateState();
        // The subscription is disposed in OnDestroy.
        _screenListener = ScreenUtil.SubscribeOnChange(UpdateState);
        if (_tutorialArrow != null)
        {
            Game.TutorialManager.ListernOnTutorialStart(Game.Lifetime, () =>
            {
                // The listener can outlive this component, and a destroyed Unity object compares
                // equal to null, so the check skips calls after destruction.
                if (this != null)
                {
                    CheckTutorialArrowState();
                }
            });
        }
    }

    private void Start()
    {
        CheckTutorialArrowState();
    }

    /// <summary>
    /// Each null check returns early, so a campaign state that is not ready yet simply means no
    /// arrow.
    /// </summary>
    private void CheckTutorialArrowState()
    {
        if (_tutorialArrow == null)
        {
            return;
        }

        if (State.CampaignManager == null)
        {
            return;
        }

        if (State.CampaignManager.CurrentAct == null)
        {
            return;
        }

        if (State.CampaignManager.CurrentAct.ActId == null)
        {
            return;
        }

        if (State.CampaignManager.CurrentAct.ActId.Id == null)
        {
            return;
        }

        if (State.CampaignManager.CurrentAct.ActId.Id != "1")
        {
            return;
        }

        SetFullScreenArrowEnable(_canShowTutorialArrow && _fullScreenFlag);
    }

    private void OnDestroy()
    {
        _screenListener.Dispose();
    }

    private void UpdateState()
    {
        // Once fullscreen is seen, the flag drops and the arrow is never offered again.
        if (_fullScreenFlag && ScreenUtil.IsFullscreen)
        {
            _fullScreenFlag = false;
        }
        CheckTutorialArrowState();
        _isCurrentStateFullScreen = ScreenUtil.IsFullscreen;
        _imageButton.sprite = _isCurrentStateFullScreen ? _spriteCollapse : _spriteRestore;
    }

    /// <summary>
    /// A false argument does nothing. A true one clears _canShowTutorialArrow before creating the
    /// arrow, so repeated checks cannot create a second one.
    /// </summary>
    private void SetFullScreenArrowEnable (bool setEnable)
    {
        if (!setEnable)
        {
            return;
        }
        _canShowTutorialArrow = false;
        var arrowObject = Instantiate(_tutorialArrow.gameObject, _imageButton.transform);
        var arrow = arrowObject.GetComponent<TutorialFullScreenArow>();
        // A local z of -1000 puts the arrow in front of the button image. A click on the arrow
        // runs the same handler as the button.
        arrow.transform.localPosition = new Vector3( 0, 0, -1000);
        arrow.transform.localScale = Vector3.one;
        arrow.Init(OnButtonClick);
    }
}
