/*
 * Represents one research on the research tree view. UpdateState reads the research's level and
 * state, either from the info passed in or from the research lab, and toggles the upgrade
 * animation. It may mark the incoming tree connection satisfied, then rebinds so name, level,
 * slider and highlight values are recomputed. ResearchDescriptor must be assigned before any of
 * these run, and ChainConnectionObject links the connection leading into this card. The research
 * id also serves as the card's tutorial value.
 */
using System.Linq;
using UnityEngine;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;

public class ResearchTreeCard : APropertyBindableBehaviour, ITutorialValueObject
{
    [SerializeField]
    private GameObject _animatedObject;

    [SerializeField]
    private GameObject _effectTargetObject;

    private int _level;

    [HideInInspector]
    public ResearchDescriptor ResearchDescriptor;
    private TreeConnectionView _inConnection;

    public GameObject EffectTargetObject { get { return _effectTargetObject; } }
    [Bindable]
    private UnityEngine.AsyncSprite Icon { get { return IconPreloader.LoadIcon(ResearchDescriptor); } }

    [Bindable]
    private string Name { get { return ResearchDescriptor.GetLocalizedName(); } }

    [Bindable]
    private string Level { get { return string.Format(I2.Loc.ScriptLocalization.LevelSlashMax, _level, ResearchDescriptor.MaxLevel); } }

    [Bindable]
    private float SliderLevel { get { return _level; } }

    [Bindable]
    private float SliderMaxLevel { get { return ResearchDescriptor.MaxLevel; } }
    [Bindable]
    private bool IsEnabled { get { return _level > 0; } }

    [Bindable]
    private bool IsHighlighted
    {
        get
        {
            // No highlight once the maximum is reached: with a maximum of 5 and level 5, the next
            // level, 6, exceeds it.
            if (_level + 1 > Game.Data.GetMaxLevel(ResearchDescriptor.ResearchId))
                return false;

            var result = Game.RequirementsManager.ValidateResearchRequirement(ResearchDescriptor.ResearchId, _level + 1, Game.TimeSource.Now);
            // The card is highlighted when the next level's requirements are all met, or when no
            // failed requirement is a research or building requirement.
            return result.AreRequirementsSatisfied || !result.FailedRequirements.Any(req => req is MelteLio.StrategyX.Common.RequirementsSystem.ResearchRequirement || req is MelteLio.StrategyX.Common.RequirementsSystem.BuildingRequirement);
        }
    }

    public void ChainConnectionObject(TreeConnectionView connection)
    {
        _inConnection = connection;
    }

    public void UpdateState(ResearchInfo researchInfo = null)
    {
        var info = (researchInfo ?? Game.State.ResearchLab.GetResearch(ResearchDescriptor.ResearchId));
        _level = info.Research.Level;

        // States other than normal and upgrading leave the animation as it was.
        switch (info.State)
        {
            case ResearchState.ResearchNormal:
                StopUpgradeAnimation();
                break;

            case ResearchState.ResearchUpgrading:
                StartUpgradeAnimation();
                break;
        }

        // A connection already satisfied is never rechecked. It becomes satisfied when level 1 has
        // no failing research requirement, so unmet building or other requirements do not block
        // it.
        if (_inConnection != null && !_inConnection.IsSatisfied)
        {
            var result = Game.RequirementsManager.ValidateResearchRequirement(ResearchDescriptor.ResearchId, 1, Game.TimeSource.Now);
            var researchResult = result.AreRequirementsSatisfied || !result.FailedRequirements.Any(req => req is MelteLio.StrategyX.Common.RequirementsSystem.ResearchRequirement);

            if (researchResult)
                _inConnection.SetSatisfied();
        }

        RebindAll();
    }

    private void StartUpgradeAnimation()
    {
        // The animated object is optional; without one, state changes show no animation.
        if (_animatedObject == null)
            return;

        _animatedObject.SetActive(true);
    }

    private void StopUpgradeAnimation()
    {
        if (_animatedObject == null)
            return;

        _animatedObject.SetActive(false);
    }

    public void ShowInformation()
    {
        Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation).Open(ResearchDescriptor.ResearchId);
    }

    public object GetTutorialValue()
    {
        return ResearchDescriptor.ResearchId;
    }
}
