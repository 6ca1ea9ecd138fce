/*
 * Shows a battle's troop losses as a "lost/total" text and bar, a loss or no-loss group, and one
 * row per army entry with its amount and loss. Losses are summed as absolute deltas. Trap entries
 * pair with losses by index, and other units pair by type in a delta-sorted copy. With showTotal
 * off, the total reads "?" and the bar stays empty.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;

using System.Linq;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportLossTroops : MonoBehaviour
{
	[SerializeField]
	private Color _colorNormal;
	[SerializeField]
	private Color _colorDefault;
	[SerializeField]
	private Color _colorLoss;

	[SerializeField]
	private Text _textLoss;
	[SerializeField]
	private Slider _sliderLoss;
	[SerializeField]
	private PersonalReportTroopItem _item;
	[SerializeField]
	private Transform _itemsContainer;

	[SerializeField, Space(5)]
	private Transform _lossGroup;
	[SerializeField]
	private Transform _noLossGroup;

	public void Init(ArmyState army, ArmyDelta loss, bool showTotal = true)
	{
		// Absolute values keep the total independent of sign, e.g. deltas of -30 and -10 give 40.
		// The loss argument is dereferenced here, so it must not be null.
		ulong lossTotal = (ulong)loss.Troops.Select(t => Mathf.Abs(t.Delta)).Sum();

		// A copy sorted descending by delta; loss.Troops keeps the report's order, in which trap
		// rows below pair with losses by index.
		var sortedLoss = loss.Troops.OrderByDescending(d => d.Delta).ToList();

        if (_lossGroup != null)
        {
            _lossGroup.gameObject.SetActive(lossTotal != 0);
        }

		if (_noLossGroup != null)
		{
			_noLossGroup.gameObject.SetActive(lossTotal == 0);
		}

        // The survivors' count; added to lossTotal, it gives the pre-battle total shown after the
        // slash.
        ulong total = army.Count;

        string countTotal = showTotal ? (total + lossTotal).ToCommaString() : "?";

        // The lost figure uses the loss color only when something was lost. The total uses the
        // normal color unless it is hidden as "?".
        _textLoss.text = $"<color={(lossTotal > 0 ? _colorLoss.ToRGBHex() : _colorDefault.ToRGBHex())}>" +
			$"{lossTotal.ToCommaString()}/</color>" +
			$"<color={(countTotal == "?" ? _colorDefault.ToRGBHex() : _colorNormal.ToRGBHex())}>" +
			$"{countTotal}</color>";

		// Example: 30 lost with 70 left gives 30 / 100 = 0.3; zero lost and zero left gives an
		// empty bar.
		_sliderLoss.value = showTotal && total + lossTotal > 0 ? (float)lossTotal / (total + lossTotal) : 0f;
		

		for (int i = 0; i < army.Troops.Count; i++)
		{
			var troop = army.Troops[i];
			CombatUnitType cType = troop.CombatUnitType;
			ulong count = troop.Amount;
			ulong damage = 0;
			if (troop.CombatUnitType.Kind == CombatUnitKind.FooTraps)
			{
				if (i < loss.Troops.Count)
				{
					var buff = loss.Troops[i];
					cType = buff.CombatUnitType;
					damage = (ulong)Mathf.Abs(buff.Delta);
				}
			}
			else
			{
				var buff = sortedLoss.Find(l => l.CombatUnitType.Equals(cType));
				if (buff != null)
				{
					damage = (ulong)Mathf.Abs(buff.Delta);
				}
			}

			// In full mode, when nothing is left in the army, rows that also lost nothing are
			// skipped, so only units that took losses are listed.
			if (showTotal && army.Count == 0 && damage == 0)
			{
				continue;
			}

			var ipeTroopPlanItem = Instantiate(_item, _itemsContainer, false);
			ipeTroopPlanItem.gameObject.SetActive(true);
			ipeTroopPlanItem.Init(cType, count, damage, showTotal);
		}
	}
}
