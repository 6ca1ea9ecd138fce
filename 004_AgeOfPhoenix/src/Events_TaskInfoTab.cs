/*
 * Shows one ladder event's details in a tab. Open stores the ladder record, and ActivateCore then
 * sets the window title and rebuilds the task and reward lists. The bindable properties read that
 * same stored ladder whenever bindings refresh, so most of them need Open to have run first. Task
 * lines and reward groups are spawned from template widgets into two containers, which are cleared
 * on each fill. Progress is drawn as a bar in three equal segments, one per checkpoint. Two public
 * methods route to the alliance contributor ranking and to alliance creation.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using System.Linq;
using AgeOfPhoenix.Client.System.Scripts;

public class Events_TaskInfoTab : AnItemsTab
{
	[SerializeField]
	private GenericBindableWidget _taskLine;
	[SerializeField]
	private GenericBindableWidget _rewardLine;
	[SerializeField]
	private GenericBindableWidget _rewardGroupLine;
	[SerializeField]
	private Transform _tasksContainer;
	[SerializeField]
	private Transform _rewardContainer;

	private LadderInfoCropped _ladderInfoCropped;

	private MyLadderLeagueInfo _ladder;

	/// <summary>
	/// The localization key is the TimeKind enum name followed by "_Timer".
	/// </summary>
	[Bindable]
	private string TimerInfoText 
	{ get { return ScriptLocalization.Get(((LadderTimeKind)_ladder.LadderInfo.TimeKind).ToString()+"_Timer"); } }                    //Locales 
	[Bindable]
	private bool ShowTimer                                  
	{ get { return _ladder.LadderInfo.TimeKind == (int)LadderTimeKind.UpcomingLadder || _ladder.LadderInfo.TimeKind == (int)LadderTimeKind.ActiveLadder; } }
	[Bindable]
	private string TimerText 
	{ get { return GetTimerText(); } }


	[Bindable]
	private AsyncSprite EventBigPreview
	{
		get
		{
			return IconPreloader.LoadEventBigPreview(_ladder.LadderInfo.ParentLadderId.DescriptorId.GoalKind);
		}
	}
	/// <summary>
	/// Rewards is indexed at 0, 1 and 2 directly, so these checkpoint bindings expect at least
	/// three reward tiers.
	/// </summary>
	[Bindable]
	private string CheckPointValue1
	{ get { return _ladder.LadderInfo.Rewards[0].ReachPoints.ToCommaString(); } }
	[Bindable]
	private string CheckPointValue2
	{ get { return _ladder.LadderInfo.Rewards[1].ReachPoints.ToCommaString(); } }
	[Bindable]
	private string CheckPointValue3
	{ get { return _ladder.LadderInfo.Rewards[2].ReachPoints.ToCommaString(); } }

	/// <summary>
	/// A checkpoint counts as finished once MyPoints equals or exceeds its ReachPoints, the same
	/// test FillRewardGroup uses.
	/// </summary>
	[Bindable]
	private bool CheckPointFinished1
	{ get { return _ladder.LadderInfo.Rewards[0].ReachPoints <= _ladder.MyPoints; } }
	[Bindable]
	private bool CheckPointFinished2
	{ get { return _ladder.LadderInfo.Rewards[1].ReachPoints <= _ladder.MyPoints; } }
	[Bindable]
	private bool CheckPointFinished3
	{ get { return _ladder.LadderInfo.Rewards[2].ReachPoints <= _ladder.MyPoints; } }

	[Bindable]
	private bool ShowShortDescription                          //True for Alliance events      
	{ get { return _ladder.LadderInfo.ParentLadderId.DescriptorId.ParticipantKind != LadderParticipantKind.UserParticipantKind; } }

	[Bindable]
	private float TaskProgress         
	{ get { return CalculateEventPrigress(); } }

	/// <summary>
	/// This is the same non-personal test as ShowShortDescription, and AchievementsText and
	/// PointsDescription reuse it to pick alliance wording.
	/// </summary>
	[Bindable]
	private bool ShowInfoButton                     
	{ get { return _ladder.LadderInfo.ParentLadderId.DescriptorId.ParticipantKind != LadderParticipantKind.UserParticipantKind ; } }
	
	[Bindable]
	private string AchievementsText                   //Locales Achievements or Alliance Achievements
	{ get { return ShowInfoButton ? ScriptLocalization.AllianceAchievements : ScriptLocalization.Achievements; } }
	[Bindable]
	private string PointsDescription                 //Locales PointsDescriptionAlliance 
	{ get { return ShowInfoButton ? ScriptLocalization.PointsDescriptionAlliance : ScriptLocalization.PointsDescriptionPersonal; } }

	[Bindable]
	private AsyncSprite LeagueIcon                   //Lower left icon    
	{ get { return IconPreloader.LoadIcon((LeagueType)_ladder.LadderInfo.TypeOfTheLeague); } }
	[Bindable]
	private string YouLeagueText                     //Locales "Bronze" etc
	{ get { return ScriptLocalization.Get(((LeagueType)_ladder.LadderInfo.TypeOfTheLeague).ToString()); } }

	[Bindable]
	private bool LadderIsLocked                       //New - For deactivation of Open button and all info
	{ get { return !_ladder.IsParticipating; } }

	[Bindable]
	private bool HideProgressAndShowAllianceButton    //Special hide for Diplomat event   
	{ get { return (_ladder.LadderInfo.TypeOfTheLeague == (int)LeagueType.Diplomat); } }


	/// <summary>
	/// The format is chosen by participant kind, and the comma-formatted point total is passed as
	/// its single argument.
	/// </summary>
	[Bindable]
	[BindableDesc("Locales YouPoints or AlliancePoints")]
	private string YouPointsText()
	{
		var format = _ladder.LadderInfo.ParentLadderId.DescriptorId.ParticipantKind == LadderParticipantKind.UserParticipantKind
			? ScriptLocalization.YouPoints
			: ScriptLocalization.AlliancePoints;
		return string.Format(format, _ladder.MyPoints.ToCommaString());
	}
	


	[Bindable]
	private AsyncSprite TaskIcon { get; set; }

	[Bindable]
	private string FullDescription            //all task descriptions
	{
		get
		{
			// Keys are built from the GoalKind name, then "Personal" or "Alliance", then 1 to 3
			// and "_Desc". The three texts are joined with blank lines.
			var title = _ladder.LadderInfo.ParentLadderId.DescriptorId.ParticipantKind == LadderParticipantKind.UserParticipantKind ? "Personal" : "Alliance";
			var content = _ladder.LadderInfo.ParentLadderId.DescriptorId.GoalKind.ToString() + title;

			var result = string.Empty;
			result += ScriptLocalization.Get(content + "1_Desc") + "\n\n";
			result += ScriptLocalization.Get(content + "2_Desc") + "\n\n";
			result += ScriptLocalization.Get(content + "3_Desc");

			return result;
		}
	}

	[Bindable]
	private string ShortDescription                           //Description for Alliance event
	{
		get { return ScriptLocalization.Get("LadderAllianceShortDescription"); }
	}


	public void Open(MyLadderLeagueInfo ladder)
	{
		// The ladder is stored before the window opens because the title, the lists and most
		// bindings all read it.
		_ladder = ladder;
		ResetScrollPosition(true);
		OpenWindow(_ladder);
	}

	protected override void ActivateCore(object data)
	{
		ParentWindow.SetLocalizedTitle(_ladder.LadderInfo.ParentLadderId.DescriptorId.GoalKind.GetLocalizedName());
		FillEventDetail();

	}

	/// <summary>
	/// Piecewise progress: within each checkpoint's point range, the fraction reached fills that
	/// third of the bar. With tiers of 100, 300 and 600 and 200 points, the second branch gives
	/// (200-100)/(300-100)=0.5, so 1/3+0.5/3=0.5. Above the last tier the result is 1.
	/// </summary>
	private float CalculateEventPrigress()
	{
		var curPoints = _ladder.MyPoints;
		var rewards = _ladder.LadderInfo.Rewards;

		// This is one third. Each checkpoint gets an equal share of the bar however far apart the
		// point thresholds are.
		float CHECKPOINT_EXPAND = 0.33333333333333331f;

		if (curPoints <= rewards[0].ReachPoints)
		{
			var percentOfProgress = (float)curPoints / rewards[0].ReachPoints;
			return percentOfProgress * CHECKPOINT_EXPAND;
		}
		else if(curPoints <= rewards[1].ReachPoints)
		{
			var percentOfProgress = (float) (curPoints - rewards[0].ReachPoints) / (rewards[1].ReachPoints - rewards[0].ReachPoints);
			return CHECKPOINT_EXPAND + percentOfProgress * CHECKPOINT_EXPAND;
		}
		else if (curPoints <= rewards[2].ReachPoints)
		{
			var percentOfProgress = (float) (curPoints - rewards[1].ReachPoints) / (rewards[2].ReachPoints - rewards[1].ReachPoints);
			return CHECKPOINT_EXPAND * 2 + percentOfProgress * CHECKPOINT_EXPAND;
		}
		else
		{
			return 1f;
		}

	}

	private void FillEventDetail()
	{
		// Clearing first keeps repeated activations from stacking duplicate lines.
		this.ClearContainer(_tasksContainer);
		this.ClearContainer(_rewardContainer);

		
		FillTaskPoinsDetail();
		FillReward();

		// The tab's own bindings are refreshed after the child lines are built.
		MakeBindReadyAndRebindAll();
	}

	private void FillTaskPoinsDetail()
	{
		// ChampionshipPoint and LongevityPoint tasks are left out. The rest keep their ladder
		// order and show the points each one awards.
		var tasks=_ladder.LadderInfo.Tasks.Where(i => i.TaskType != (int)TaskType.ChampionshipPoint && i.TaskType != (int)TaskType.LongevityPoint).ToList();
		tasks.ForEach(task => {
			var item = this.SpawnWidget<GenericBindableWidget>(_tasksContainer, _taskLine, true);
			FillTaskPointsLine(item, (TaskType)task.TaskType, task.AwardedPoints);
		});
		
	}

	
	/// <summary>
	/// Each spawned line is filled by name through its "TaskName" and "Points" keys and then
	/// rebound on its own.
	/// </summary>
	private void FillTaskPointsLine(GenericBindableWidget item, TaskType name, UInt64 points)
	{
		item.SetValue("TaskName", ScriptLocalization.Get(name.ToString() + "_Name"));   //Locales
		item.SetValue("Points", points.ToCommaString());
	    item.MakeBindReadyAndRebindAll();
	}
	

	private void FillReward()
	{
		// Each tier adds a checkpoint header followed by its item lines, all in the one reward
		// container, so the order alone groups items under their checkpoint.
		_ladder.LadderInfo.Rewards.ForEach(item =>
		{
			FillRewardGroup(item);
		});
	}

	private void FillRewardGroup(LadderRewardInfo rewardInfo)
	{
		var points = rewardInfo.ReachPoints;
		var isFinished = _ladder.MyPoints >= rewardInfo.ReachPoints;
		var item = this.SpawnWidget<GenericBindableWidget>(_rewardContainer, _rewardGroupLine, true);
		FillRewardCheckpointLine(item, points, isFinished);

		rewardInfo.Reward.Items.ForEach(rewardItem =>
		{
			var container = this.SpawnWidget<GenericBindableWidget>(_rewardContainer, _rewardLine, true);
			FillRewardLine(container, rewardItem);
		});
	}


	private void FillRewardCheckpointLine(GenericBindableWidget item, UInt64 points, bool isFinished)
	{
		item.SetValue("Points", points.ToCommaString());
		item.SetValue("Complete", isFinished);
		item.MakeBindReadyAndRebindAll();
	}
		
	private void FillRewardLine(GenericBindableWidget widget, InventoryItem item)
	{
		// The item id string is wrapped as an ItemId so that the name and the icon can both be
		// resolved from it.
		var itemId = new ItemId(item.Itemid);
		widget.SetValue("Name", itemId.GetLocalizedName());
		widget.SetValue("Icon", IconPreloader.LoadIcon(itemId, false));
		widget.SetValue("Count", "x" + item.Count.ToCommaString());
		widget.MakeBindReadyAndRebindAll();
	}

	/// <summary>
	/// An upcoming ladder counts down to its start and an active one to its end. Any other kind
	/// returns empty, which matches ShowTimer hiding the timer. The stored ticks are read as a
	/// TimeSpan, so subtracting the current UTC ticks gives the time remaining.
	/// </summary>
	private string GetTimerText()
	{
		if (_ladder.LadderInfo.TimeKind == (int)LadderTimeKind.UpcomingLadder)
		{
			var endTime = new TimeSpan(_ladder.LadderInfo.UTCStartTicks);

			return endTime.Subtract(new TimeSpan(DateTime.UtcNow.Ticks)).ToTimerStr(true);
		}
		if (_ladder.LadderInfo.TimeKind == (int)LadderTimeKind.ActiveLadder)
		{
			var endTime = new TimeSpan(_ladder.LadderInfo.UTCEndTicks);

			return endTime.Subtract(new TimeSpan(DateTime.UtcNow.Ticks)).ToTimerStr(true);
		}
		return String.Empty;
	}



	public void ShowAllianceRanking()
	{
		// The contributor list is requested for this ladder's parent id, and the ranking tab opens
		// with it once the call resolves. The other two callbacks are passed as null.
		Game.Rpc.GetAllianceLadderContributors(_ladder.LadderInfo.ParentLadderId).Then(list =>
			Game.UI.GetTab<AllianceMembersRanking_Tab>(WindowId.AllianceMembersRanking, 0).Open(list), null, null);
	}

	public void OpenAlliances()
	{
		Game.UI.GetTab<Alliance_CreateTab>(WindowId.AllianceCreate, 0).Open();
	}

}
