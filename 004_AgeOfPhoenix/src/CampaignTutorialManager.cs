/*
 * Runs the campaign tutorial as a chain of steps, keeping one current `CampaignTutorialStep` that
 * matches the current campaign act. Act changes, completed quests, tutorial actions and UI actions
 * all arrive through subscriptions and are forwarded to that step. When the act id changes, a new
 * step is looked up and the old one is replaced. Act "1" is preceded by a start step. When the
 * step for act "9" finishes, a final step is installed, and its finish fires the tutorial-finish
 * signal and terminates the lifetime used for all of these subscriptions.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial.CampaignTutorial;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class CampaignTutorialManager {

    /// <summary>
    /// Fired once, by `FinishTutorial`, to notify whoever registered through
    /// `SubscribeOnTutorialFinish`.
    /// </summary>
    Utils.Signal _onFinish;

    /// <summary>
    /// Child lifetime defined from the constructor's lifetime; every subscription and step here
    /// uses it, so terminating it in `FinishTutorial` ends them together.
    /// </summary>
    readonly LifetimeDefinition _lifetimeDefinition;
    Lifetime _lifetime { get { return _lifetimeDefinition.Lifetime; } }

    readonly List<CampaignTutorialStep> _steps = new List<CampaignTutorialStep>();
    /// <summary>
    /// `_currentActStep` is the step that receives forwarded events, and `_currentAct` is the act
    /// state it was chosen for; either may be null before the first step is installed.
    /// </summary>
    CampaignTutorialStep _currentActStep;
    CampaignActState _currentAct;
    bool _waitForFinishStep;

    public CampaignTutorialManager(Lifetime lifetime) {
        _lifetimeDefinition = _lifetimeDefinition = Lifetimes.Define(lifetime);
        _onFinish = new Utils.Signal(_lifetime);
    }

    /// <summary>
    /// Subscriptions are registered before any step starts, so events raised while a step starts
    /// reach it.
    /// </summary>
    public void InitCampaignTutorial() {
        var campaign = State.CampaignManager.State;
        State.CampaignManager.SubscribeOnActChanged(_lifetime, OnCampaignActChanged);
        State.CampaignManager.SubscribeOnQuestCompleted(_lifetime, OnQuestCompleted);
        UI.Manager.SubscribeOnTutorialAction(_lifetime, OnTutorialAction);
        UI.Manager.SubscribeOnUIAction(_lifetime, OnUIAction);

        // For act "1" the start step runs first, and `_currentAct` stays null until it finishes,
        // so `CheckActComplete` and `CheckCanClaim` return early meanwhile. Its finish handler
        // reads the act from campaign state at that moment, not at init time.
        if (State.CampaignManager.CurrentAct.ActId.Id == "1") {
            _currentActStep = new CampaignTutorialStart(_lifetime);
            _currentActStep.Init();
            _currentActStep.SubscribeOnFinish(_lifetime, () => {
                _currentAct = campaign.CurrentChapter.CurrentAct;
                _currentActStep = CampaignTutorialUtils.GetActStep(_currentAct, _lifetime);
                _currentActStep.Start();
            });
            _currentActStep.Start();
        }
        else {
            // For any other act, the current act is treated as a change, which installs its step.
            OnCampaignActChanged(State.CampaignManager.CurrentAct);
        }
    }

    public void SubscribeOnTutorialFinish(Lifetime _lifetime, Action callback) {
        _onFinish.Subscribe(_lifetime, callback);
    }

    void OnCampaignActChanged(CampaignActState state) {
        // Same act id means an update of the running act: the state is replaced in place and the
        // step is told, instead of building a new step.
        if (_currentAct != null && _currentAct.ActId.Id == state.ActId.Id) {
            _currentAct = state;
            _currentActStep.OnActUpdated(state);
            CheckActComplete();
            CheckCanClaim();
            return;
        }
        var step = CampaignTutorialUtils.GetActStep(state, _lifetime);
        // No step exists for the new act: the running step is finished, except the final
        // `CampaignTutorialFinish` step, which stays alive until its own UI condition is met.
        if (step == null && _currentActStep != null && !(_currentActStep is CampaignTutorialFinish)) {
            _currentActStep.Finish();
        } 
        // The old step is finished before the new one takes its place, and `OnStepFinished` is
        // subscribed before `Start` runs, so a step finishing during start is still seen.
        if (step != null) {
            _currentAct = state;
            if (_currentActStep != null) _currentActStep.Finish();
            _currentActStep = null;
            _currentActStep = step;
            _currentActStep.SubscribeOnFinish(_lifetime, OnStepFinished);
            _currentActStep.Start();
        }
    }

    void OnQuestCompleted(List<CampaignQuestState> quests) {
        if (_currentActStep != null) {
            // Each completed quest is forwarded separately.
            quests.ForEach(quest => _currentActStep.OnQuestUpdated(quest));
        }
    }

    void OnTutorialAction(object obj) {
        // Act and quest objects are first handled by the shared utils, then the step sees the same
        // object.
        if (obj is CampaignActState) CampaignTutorialUtils.ProcessAct(obj as CampaignActState);
        if (obj is CampaignQuestState) CampaignTutorialUtils.ProcessQuest(obj as CampaignQuestState);
        if (_currentActStep != null) _currentActStep.OnTutorialAction(obj);
    }

    void OnUIAction(UIActionKind kind, object obj) {
        // The step reacts first; the manager's own checks run after it.
        if (_currentActStep != null) _currentActStep.OnUIAction(kind, obj);
        if (kind == UIActionKind.UIClosed || kind == UIActionKind.TopWindowClosed) {
            CheckActComplete();
        }
        if (kind == UIActionKind.TabOpened && obj is CampaignActTab) CheckCanClaim();
        if (kind == UIActionKind.TopWindowClosed && obj is CampaignActClaimWindow) CheckSubsteps(obj as CampaignActClaimWindow);
    }

    void CheckActComplete() {
        if (_currentAct == null || _currentActStep == null) return;
        if (_currentAct.Status == CampaignItemStatus.CI_Completed || _currentActStep.IsComplete) {
            // The arrow to the campaign button is only shown when no UI controller is open, that
            // is, on the bare city view.
            if (!UI.Manager.HasActiveController)
                _currentActStep.FindCampaignButton();
        }
    }

    void CheckCanClaim() {
        if (_currentAct == null || _currentActStep == null) return;
        // The reverse of `CheckActComplete`: the claim button is searched only inside an open
        // campaign act tab.
        if (!UI.Manager.HasActiveController) return;
        var tab = UI.Manager.GetCurrentTab() as CampaignActTab;
        if (tab == null) return;
        if (_currentAct.Status == CampaignItemStatus.CI_Completed || _currentActStep.IsComplete) {
            TutorialManager.TutorialUtils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonCampaignClaim, ArrowDirection.ToUp, false);
        }
    }

    void OnStepFinished() {
        // Only the step for act "9" leads to the final step; for other acts, the next act change
        // installs the next step. The final step is initialised but not started, and it works only
        // from forwarded UI actions.
        if (_currentActStep != null && _currentActStep.Act.ActId.Id == "9") {
            _currentActStep = null;
            _currentActStep = new CampaignTutorialFinish(_lifetime);
            _currentActStep.Init();
            _currentActStep.SubscribeOnFinish(_lifetime, FinishTutorial);
            TutorialArrow.GetInstance().Hide(false);
        }
    }

    void FinishTutorial() {
        // The signal fires before termination, so subscribers bound to this lifetime still receive
        // it.
        _onFinish.Fire();
        _lifetimeDefinition.Terminate();
    }

    void CheckSubsteps(CampaignActClaimWindow tab) {
        // After the claim window for act "7" closes, the popup is hidden and the VIP status mini
        // tutorial is offered.
        if (tab.ClaimedAct.ActId.Id == "7") {
            TutorialManager.PopupManager.Hide();
            TutorialManager.TryStartMiniTutorial(MiniTutorialKind.VipStatus);
        }
    }

}
