/*
 * Shows a summary of a joint attack: attacker and defender sub-widgets, participant and troop
 * counts, and a timer. Init stores the info, can wire the info button to open the full
 * JointAttackInfo_Tab, fills the text fields, then rebinds. The timer properties read
 * Game.TimeSource each time a binding queries them.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class JointAttackInfoWidget : APropertyBindableBehaviour
{
    [SerializeField] private JointAttackTargetInfoWidget _infoAttackerWidget;
    [SerializeField] private JointAttackTargetInfoWidget _infoDefencerWidget;
    [SerializeField] private Text _textMembersCount;
    [SerializeField] private Text _textArmyCount;
    [SerializeField] private Slider _sliderTimer;
    [SerializeField] private Text _textTimer;
    [SerializeField] private Button _buttonInfo;

    private JointAttackInfo _attackInfo;

    [Bindable]
    private float TimerProgress
    {
        get { return (float)_attackInfo.TimerInfo.Progress(Game.TimeSource); }
    }

    [Bindable]
    private string TimerText
    {
        get { return _attackInfo.TimerInfo.SecondsToFinish(Game.TimeSource.Now).ToTimerStr(); }
    }

    /// <summary>
    /// Returns the state boxed as System.Enum; ReturnType tells the binding its actual enum type.
    /// </summary>
    [Bindable(ReturnType = typeof(JointAttackState))]
    private System.Enum AttackState
    {
        get
        {
            return _attackInfo.AttackState;            
        }
    }

    public void Init(JointAttackInfo attackInfo, bool canShowInfo = false)
    {
        _attackInfo = attackInfo;
        if (canShowInfo)
        {
            // Clearing listeners first stops repeated Init calls from stacking click handlers.
            // When canShowInfo is false, existing listeners are left untouched.
            _buttonInfo.onClick.RemoveAllListeners();
            _buttonInfo.onClick.AddListener(OnClick_ShowAttackFullInfo);
        }
        InitInfo();
        MakeBindReadyAndRebindAll();
    }

    private void InitInfo()
    {
        // Either sub-widget may be unassigned and is then skipped.
        if (_infoAttackerWidget != null)
        {
            _infoAttackerWidget.Init(_attackInfo.InitiatorInfo);
        }        
        if (_infoDefencerWidget != null)
        {
            _infoDefencerWidget.Init(_attackInfo.TargetInfo);
        }

        _textMembersCount.text = string.Format("{0}/{1}",
            _attackInfo.Participants.Count.ToCommaString(),
            _attackInfo.MaxNumberOfParticipants.ToCommaString());

        // Troops are summed over all participants, so armies of 500 and 300 show as "800/<max>".
        var allTroops = _attackInfo.Participants.Sum(p => p.ParticipantArmy.Count);
        var maxTroops = _attackInfo.MaxNumberOfTroops;
        _textArmyCount.text = string.Format("{0}/{1}",
            allTroops.ToCommaString(),
            maxTroops.ToCommaString());
    }

    public void OnClick_ShowAttackFullInfo()
    {
        Game.UI.GetTab<JointAttackInfo_Tab>(WindowId.JointAttackInfo).Open(_attackInfo);
    }

}
