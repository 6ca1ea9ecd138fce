/*
 * Level-up window. Open looks up the hero descriptor for the given level, sends a tutorial-action
 * notification and then opens the window. The bound properties show the hero's name and avatar
 * along with that level's rewards as "+"-prefixed text.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class LevelUpWindow : TopWindow
{
	private HeroLevelDescriptor _levelDescriptor;

	[Bindable]
	private string HeroName => State.Hero.HeroInfo.NameInfo.Name;

	[Bindable]
	private AsyncSprite HeroSkin => IconPreloader.LoadHeroAvatar(State.Hero.HeroInfo);

	/// <summary>
	/// If Open has not run yet, or the lookup returned null, each reward field shows an empty
	/// string instead of throwing.
	/// </summary>
	[Bindable]
	private string MainSkillPoints => _levelDescriptor == null ? string.Empty : this.ToPositiveString(_levelDescriptor.MainSkillPoints);

	[Bindable]
	private string InvaderSkillPoints => _levelDescriptor == null ? string.Empty : this.ToPositiveString(_levelDescriptor.InvaderSkillPoints);

	[Bindable]
	private string NewLevel => _levelDescriptor == null ? string.Empty : _levelDescriptor.Level.ToString();

	[Bindable]
	private string Influence => _levelDescriptor == null ? string.Empty : this.ToPositiveString(_levelDescriptor.Influence.ToCommaString());

	[Bindable]
	private string Gold => _levelDescriptor == null ? string.Empty : this.ToPositiveString(_levelDescriptor.Gold.ToCommaString());

	public void Open(int level)
	{
		// The descriptor is stored before the window opens, so the reward properties already have
		// a value to read.
		_levelDescriptor = Game.Data.GetHeroDescriptorByLevel((uint)level);
		Game.UI.Manager.NotifyOnTutorialAction(this);
		this.Open();
	}

	/// <summary>
	/// This prefixes the argument's string form with a plus sign; for example, 5 becomes "+5".
	/// </summary>
	private string ToPositiveString(object arg) => "+" + arg;
}
