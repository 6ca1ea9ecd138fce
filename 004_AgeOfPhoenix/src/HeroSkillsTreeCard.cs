/*
 * Represents one talent node in the hero skill tree. Every bindable property is computed from
 * TalentDescriptor and the cached level, so the descriptor must be set before binding or calling
 * UpdateState. UpdateState rereads the level, checks the talent's requirements, marks the incoming
 * connection view and rebinds. ShowTalentInformation opens the upgrade tab for this talent.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using UnityEngine;
using Binding;

public class HeroSkillsTreeCard : APropertyBindableBehaviour
{
    [HideInInspector]
    public HeroTalentDescriptor TalentDescriptor;
    
    private int _level;
    private TreeConnectionView _inConnection;
    private bool _validationResult;

    [Bindable]
    private AsyncSprite Icon { get { return IconPreloader.LoadIcon(TalentDescriptor); } }
    
    [Bindable]
    private string Name { get { return TalentDescriptor.GetLocalizedName(); } }
    
    [Bindable]
    private string Level { get { return string.Format(I2.Loc.ScriptLocalization.LevelSlashMax, _level, TalentDescriptor.MaxLevel); } }
    
    [Bindable]
    private float SliderLevel { get { return _level; } }
    
    [Bindable]
    private float SliderMaxLevel { get { return TalentDescriptor.MaxLevel; } }

    [Bindable]
    private bool IsEnabled { get { return _level > 0; } }

    /// <summary>
    /// True when the talent can still be raised: its talent requirements are met and it is below
    /// its maximum level.
    /// </summary>
    [Bindable]
    private bool IsHighlighted { get { return _validationResult && _level < TalentDescriptor.MaxLevel; } }

    public void ChainConnectionObject(TreeConnectionView connection)
    {
        _inConnection = connection;
    }

    public void UpdateState()
    {
        _level = Game.State.HeroSkills.GetCurrentTalentLevel(TalentDescriptor.TalentId);
        // Only failed requirements of type TalentRequirement count. Failed requirements of any
        // other kind still leave the result true.
        _validationResult = Game.RequirementsManager.ValidateTalentRequirements(TalentDescriptor.TalentId, Game.TimeSource.Now).FailedRequirements
                .Count(req => req is TalentRequirement) <= 0;

        // Stays null unless ChainConnectionObject was called.
        if (_inConnection != null)
        {
            _inConnection.SetSatisfied(_validationResult);    
        }
        
        RebindAll();
    }

    public void ShowTalentInformation()
    {
        Game.UI.GetTab<Hero_SkillUpgradeTab>(WindowId.HeroSkillsUpgrade).Open(TalentDescriptor.TalentId);
    }
}
