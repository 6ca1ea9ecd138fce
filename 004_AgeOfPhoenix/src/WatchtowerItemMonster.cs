/*
 * Watchtower row for a monster. On top of the base item it shows the monster's name, a health bar
 * and percentage, and a countdown to the events calendar's remind time for that monster kind. Init
 * runs the base setup, fills these fields and rebinds, and a refresh request refetches the cell,
 * removing the row when the cell no longer holds a monster. While the row is enabled, a named
 * coroutine redraws the countdown once a minute while the time is a week or more away, and every
 * second after that. The attack and recall buttons swap depending on whether a march is present,
 * and the countdown is hidden during a march.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Map.Utils;
using UnityEngine.UI;
using UnityEngine.Events;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class WatchtowerItemMonster : WatchtowerItem
{
	 #region City components
	 [SerializeField, Header("City components")]
	 private Slider _sliderMonsterHealth;
	 [SerializeField]
	 private Text _textMonsterName;
	 [SerializeField]
	 private Text _textMonsterHealth;
	 [SerializeField]
     private Text _textRemindTime;
     [SerializeField]
     private GameObject _objectRemindTimer;
	 [SerializeField, Header("Buttons")]
	 private Button ButtonAttack;
	#endregion

	 /// <summary>
	 /// Remind time in ticks, compared against DateTime.UtcNow.Ticks.
	 /// </summary>
	 private long _remind;

	 public override void Init(WatchTowerObject watchTowerObj)
	{
		base.Init(watchTowerObj);
        InitItem();
         
		MakeBindReadyAndRebindAll();
	}

     void InitItem()
     {
		var descriptor = Game.Data.GetMonsterDescriptor(_obj.MonsterKindId, _obj.ObjectLevel);
		
		_textMonsterName.text = descriptor.GetName();
		// Health ratio; for example, 300 of 1200 puts the slider at 0.25.
		var healthProgress = (float)_obj.MonsterHealth / descriptor.Health;
		_sliderMonsterHealth.value = healthProgress;
		_textMonsterHealth.text = healthProgress.ToPersentString();

		_remind = Game.State.EventsCalendarManager.GetRemindMonsterTime(_obj.MonsterKindId);

		ButtonAttack.gameObject.SetActive(_marchInfo == null);
		ButtonRecall.gameObject.SetActive(_marchInfo != null);

		_objectRemindTimer.gameObject.SetActive(_marchInfo == null);

        SetRemindTimer();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Started by name so that OnDisable can stop it by the same name.
        StartCoroutine("UpdateRemindTimer");
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        StopCoroutine("UpdateRemindTimer");
    }

    IEnumerator UpdateRemindTimer()
    {
        var secondsPeriod = SetSecondsPeriod();

        while (this.gameObject && this.gameObject.activeSelf)
        {
            SetRemindTimer();

            // Once the period drops to one second it is never raised again; while it is 60 it is
            // rechecked on every pass.
            if (secondsPeriod > 1)
            {
                secondsPeriod = SetSecondsPeriod();
            }
            yield return new WaitForSeconds(secondsPeriod);
        }
    }

    protected override void OnNeedUpdateItem()
    {
        // Keeps the row's object and takes only the new monster health from the fetched cell.
        Game.Rpc.GetSingleObject(_obj.Location).Then(info =>
        {
            if (info.ObjectType != (int)KingdomCellObjectType.Monster)
            {
                Destroy(this.gameObject);
                return;
            }
            _obj.MonsterHealth = info.MonsterHealth;
            InitItem();
        });
    }

    void SetRemindTimer()
    {
        _textRemindTime.text = GetRemindeTime();
    }

    float SetSecondsPeriod()
    {
        var dt = new TimeSpan(_remind).Subtract(new TimeSpan(DateTime.UtcNow.Ticks));
        // 8 days left gives 60 seconds and 6 days gives 1 second; a past time gives a negative
        // span and therefore 1 second.
        return dt.Days >= 7 ? 60f : 1f;
    }

    string GetRemindeTime()
    {
         var dt = new TimeSpan(_remind).Subtract(new TimeSpan(DateTime.UtcNow.Ticks));
        return dt.ToTimerStr(true);
    }

    public void AttackMonster()
    {
        // Makes sure the kingdom grid has an object at this location before the popup opens.
        CheckAndSetupCellObject();

        Game.UI.OpenPopup(PopupId.MonsterPopUp, _obj.Location);
    }
}
