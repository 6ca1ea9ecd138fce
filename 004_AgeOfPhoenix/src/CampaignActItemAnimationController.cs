/*
 * Animates one campaign act entry: a fade-in, a shader-driven progress bar, floating +/- numbers
 * and the expand/collapse of its full info. OnInit hides the item and schedules OnImageLoaded
 * through Timeline, after 0.2 s for claimed entries and 1 s otherwise. OnActUpdated keeps the
 * previous and new state and chooses which animations run. Most animation steps stop once the
 * current state is claimed. _progress and _pbBrightness hold the last values written to the
 * shader, so new tweens continue from them.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Utils;
using UnityEngine.UI.Extensions;
using MelteLio.StrategyX.Common.Api;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;

public class CampaignActItemAnimationController : MonoBehaviour
{
    [SerializeField]
    private Image _progressBar;
    [SerializeField]
    private CanvasGroup _canvasGroup;

    [Space]
    [SerializeField]
    private Text _currentPointsText;
    [SerializeField]
    private Text _goalText;
    [SerializeField]
    private CanvasGroup _fullItemCanvasGroup;
    [SerializeField]
    private Transform _marginBottomItem;
    [SerializeField]
    private ScalableVerticalLayoutGroup _verticalLayoutGroup;
    [SerializeField]
    private Transform _arrow;

    /// <summary>
    /// Last "slider" value written; the next progress tween starts from it instead of jumping.
    /// </summary>
    private float _progress = 0;
    /// <summary>
    /// Last "edgeMult" value written; the brightness tween starts from it.
    /// </summary>
    private float _pbBrightness = 0;

    private Tweener _progressTween;
    private Tweener _brightnessTween;

    private CampaignActState _oldEntry;
    /// <summary>
    /// Starts as a fresh state so the first OnActUpdated always has a previous entry to compare
    /// against.
    /// </summary>
    private CampaignActState _entry = new CampaignActState();

    /// <summary>
    /// Reads _entry, which only OnActUpdated sets, not the entry passed to OnInit.
    /// </summary>
    private bool IsClaimed => _entry.Status == CampaignItemStatus.CI_Claimed;

    public void OnInit(CampaignActState entry)
    {
        _canvasGroup.alpha = 0;

        if (entry.Status == CampaignItemStatus.CI_Claimed)
        {
            // Claimed items start with their full info collapsed.
            OnFullInfoOpened(false);
            Timeline.AddAction(OnImageLoaded, 0.2f);
        }
        else
        {
            Timeline.AddAction(OnImageLoaded, 1f);
            //Init Shader
            _progressBar.material = UnityEngine.Object.Instantiate(_progressBar.material); // To create local inastece with same properties (avoid material asset to be overrided)
            _progressBar.material.SetFloat("slider", 0);
            _progressBar.material.SetFloat("edgeMult", 0);
        }
    }

    public void OnClose()
    {
        _progressBar.material.SetFloat("slider", 0);
        _progressBar.material.SetFloat("edgeMult", 0);
        _canvasGroup.alpha = 0;
    }

    public void OnFullInfoOpened(bool value)
    {
        // The object is activated before fading in but only deactivated in OnComplete, so it stays
        // visible while it collapses.
        if (value)
            _fullItemCanvasGroup.gameObject.SetActive(value);
        // Killing running tweens first keeps fast toggles from fighting over the same values.
        _fullItemCanvasGroup.DOKill();
        _fullItemCanvasGroup.DOFade(value ? 1 : 0, value ? 0.2f : 0.1f).SetDelay(value ? 0.2f : 0);
        // The layout group refreshes on each scale step, so items below follow the changing
        // height.
        _fullItemCanvasGroup.transform.DOScaleY(value ? 1 : 0, 0.3f).OnUpdate(_verticalLayoutGroup.UpdateGroup).OnComplete(() =>
        {
            if (!value)
                _fullItemCanvasGroup.gameObject.SetActive(value);
        });
        _marginBottomItem.DOKill();
        _marginBottomItem.DOScaleY(value ? 1 : 0, 0.2f);
        _arrow.DOKill();
        // The arrow turns to -90 degrees around Z when open and back to 0 when closed.
        _arrow.DORotate(Vector3.back * 90 * (value ? 1 : 0), 0.3f).SetEase(Ease.InOutSine);
    }

    public void OnImageLoaded()
    {
        // An item that is already fully shown is skipped, so repeated calls don't replay the fade.
        if(_canvasGroup != null && _canvasGroup.alpha == 1)
        {
            return;
        }

        RunActAppearance();

        //DoSomeMagic: for claimed objects
        if (IsClaimed)
        {
            RunProgressAnimation(true);
        }
    }

    public void OnActUpdated(CampaignActState newEntry, bool isFirstUpdate)
    {
        _oldEntry = _entry;
        _entry = newEntry;

        if (IsClaimed)
        {
            return;
        }

        // Runs when progress rose after the first update, or whenever the previous Goal was 0. For
        // example, the first data after OnInit has old Goal 0, so it animates with the 0.3 s
        // delay.
        if ((!isFirstUpdate && _oldEntry.GetProgress() < newEntry.GetProgress()) || _oldEntry.Goal == 0)
        {
            OnProgressChanged(isFirstUpdate);
        }

        if (!isFirstUpdate)
        {
            if (_entry.CurrentPoints != _oldEntry.CurrentPoints || _entry.Goal != _oldEntry.Goal)
            {
                //INFO: skip first start
                if (_oldEntry.Goal != 0)
                {
                    OnNumbersChanged();
                }
            }
        }

        if (_oldEntry.Status == CampaignItemStatus.CI_Started && newEntry.Status == CampaignItemStatus.CI_Completed)
        {
            OnActCompleted();
        }
        if (_oldEntry.Status == CampaignItemStatus.CI_Completed && newEntry.Status == CampaignItemStatus.CI_Claimed)
        {
            OnActClaimed();
        }
    }

    private void OnProgressChanged(bool IsFirstUpdate)
    {
        if (IsClaimed)
        {
            return;
        }

        RunProgressAnimation(IsFirstUpdate);
    }

    private void OnNumbersChanged()
    {
        if (IsClaimed)
        {
            return;
        }

        // Example: a goal going from 100 to 150 spawns "+50" by the goal text.
        long goalDelta = _entry.Goal - _oldEntry.Goal;

        if (goalDelta != 0)
        {
            SpawnProgressChangedText(_goalText, goalDelta);
        }

        long pointsDelta = _entry.CurrentPoints - _oldEntry.CurrentPoints;
        if (pointsDelta != 0)
        {
            SpawnProgressChangedText(_currentPointsText, pointsDelta);
        }
    }

    private void OnActCompleted()
    {
        if (IsClaimed)
        {
            return;
        }
    }

    private void OnActClaimed()
    {
        if (IsClaimed)
        {
            return;
        }
    }

    private void RunActAppearance()
    {
        _canvasGroup.DOKill();
        // Each step copies the group's alpha into the material's _Color, so the bar fades with the
        // item.
        _canvasGroup.DOFade(1f, 0.3f).OnUpdate(()=> {
            var colorTmp = _progressBar.material.GetColor("_Color");
            _progressBar.material.SetColor("_Color", colorTmp.WithAlpha(_canvasGroup.alpha));
        }).SetEase(Ease.InOutQuint).SetDelay(0.2f);
    }

    private void SpawnProgressChangedText(Text item, long delta)
    {
        if (IsClaimed)
        {
            return;
        }
        // Clones the label into the same parent. Removing its binders keeps bindings from
        // overwriting the floating text.
        var newObj = UnityEngine.Object.Instantiate(item.gameObject, item.transform.parent).GetComponent<Text>();

        foreach (var comp in newObj.GetComponents<Binding.ABinder>())
        {
            UnityEngine.Object.Destroy(comp);
        }

        newObj.transform.localScale = Vector3.one;
        string deltaStr = delta.ToCommaString();
        // Only positive deltas get an explicit "+"; the text is green for gains and red for
        // losses.
        newObj.text = (delta > 0 ? "+" : String.Empty) + deltaStr;
        newObj.fontSize += 5;
        // Starts fully transparent so the first fade can bring it in.
        newObj.color = (delta > 0 ? Color.green : Color.red).WithAlpha(0);

        // It fades in over 0.15 s, drifts 40 units right and up over 1.5 s, fades out starting at
        // 1.35 s and is destroyed at 1.5 s.
        float fadeTime = 0.15f;
        float duration = 1.5f;
        newObj.DOFade(1, fadeTime);
        newObj.transform.DOLocalMove(new Vector3(40, 40), duration).SetRelative();
        newObj.DOFade(0, fadeTime).SetDelay(duration - fadeTime);

        UnityEngine.Object.Destroy(newObj.gameObject, duration);
    }

    private void RunProgressAnimation(bool useAnimDelay = false)
    {
        if (IsClaimed)
        {
            return;
        }

        // A zero Goal returns here so the division below never divides by zero.
        if (_entry.Goal == 0)
        {
            return;
        }

        // Example: 30 of 120 points gives 0.25.
        float progress = (float)_entry.CurrentPoints / _entry.Goal;
        float duration = 0.8f;
        float delay = useAnimDelay ? 0.3f : 0;

        // Kill(false) stops the old tween without jumping it to its end, so the new one starts
        // from the current _progress.
        _progressTween.Kill(false);
        _progressTween = DOVirtual.Float(_progress, progress, duration, (f) =>
        {
            _progress = f;
            _progressBar.material.SetFloat("slider", _progress);
        }).SetDelay(delay).SetEase(Ease.InOutQuart);

        _brightnessTween.Kill(false);
        // Brightness rises to 1 over 0.4 s and yoyos back, 0.8 s in all, matching the progress
        // tween. After the first step its start value is set to 0, so it falls back to 0 and not
        // to the value it began from.
        _brightnessTween = DOVirtual.Float(_pbBrightness, 1, duration / 2, (f) =>
        {
            _pbBrightness = f;
            _progressBar.material.SetFloat("edgeMult", _pbBrightness);
        }).SetDelay(delay).SetEase(Ease.InOutSine).SetLoops(2, LoopType.Yoyo).OnStepComplete(() => _brightnessTween.ChangeStartValue(0f, -1));
    }
}
