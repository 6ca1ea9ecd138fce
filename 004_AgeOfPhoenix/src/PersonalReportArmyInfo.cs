/*
 * Builds one troop row per army entry and pairs each entry with its loss, so the row shows the
 * amount and the absolute loss. An empty army shows the no-army placeholder and hides the
 * container.
 */
using MelteLio.StrategyX.Common.Api;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportArmyInfo : MonoBehaviour
{
	[SerializeField]
	private Text _textTitle;
	[SerializeField]
	private Transform _container;
	[SerializeField]
	private PersonalReportTroopItem _item;
	[SerializeField]
	private Transform _noArmyTransform;

	public void Init(ArmyState army, ArmyDelta loss)
	{
		_noArmyTransform.gameObject.SetActive(army.Count == 0);
		_container.gameObject.SetActive(army.Count != 0);
		for (int i = 0; i < army.Troops.Count; i++)
		{
			var troop = army.Troops[i];
			CombatUnitType cType = troop.CombatUnitType;
			ulong count = troop.Amount;
			ulong damage = 0;
			// Trap entries take the loss at the same index, including its unit type. Other units
			// are matched by type, so their order in the two lists may differ.
			if (troop.CombatUnitType.Kind == CombatUnitKind.FooTraps)
			{
				if (loss != null && i < loss.Troops.Count)
				{
					var buff = loss.Troops[i];
					cType = buff.CombatUnitType;
					// The absolute value turns a negative delta into a positive damage figure,
					// e.g. -40 shows as 40.
					damage = (ulong)Mathf.Abs(buff.Delta);
				}
			}
			else
			{
				// With no loss data or no matching type, damage stays 0.
				var buff = loss?.Troops.Find(l => l.CombatUnitType.Equals(cType));
				if (buff != null)
				{
					damage = (ulong)Mathf.Abs(buff.Delta);
				}
			}
			var ipeTroopPlanItem = Instantiate(_item, _container, false);
			ipeTroopPlanItem.gameObject.SetActive(true);
			ipeTroopPlanItem.Init(cType, count, damage, true);
		}
	}
}
