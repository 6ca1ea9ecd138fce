using System.Collections.Generic;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public partial class OnslaughtBeginContent
{
    /// <summary>
    /// The delays a joint attack can start after, each with its text.
    /// </summary>
    private static readonly Dictionary<JointAttackStartSpan, string> SpanNames = new Dictionary<JointAttackStartSpan, string>
    {
        { JointAttackStartSpan.In10Minutes, "Onslaught_Delay_10_min" },
        { JointAttackStartSpan.In20Minutes, "Onslaught_Delay_20_min" },
        { JointAttackStartSpan.in30Minutes, "Onslaught_Delay_30_min" },
        { JointAttackStartSpan.In1Hour, "Onslaught_Delay_1_hour" },
        { JointAttackStartSpan.In8Hour, "Onslaught_Delay_8_hour" },
    };

    /// <summary>
    /// One toggle per delay, the last chosen one on. The old items are cleared first, so showing
    /// the popup again does not add a second set.
    /// </summary>
    private void FillItems()
    {
        foreach (Transform item in _itemsContainer)
        {
            item.gameObject.SetActive(false);
            Destroy(item.gameObject);
        }
        toggles.Clear();

        foreach (var span in SpanNames)
        {
            var item = Instantiate(_itemPrefab, _itemsContainer, false);
            var toggle = item.GetComponentInChildren<Toggle>();
            toggle.isOn = span.Key == selected;
            toggles[toggle] = span.Key;

            item.SetValue("Value", ScriptLocalization.Get(span.Value));
            item.gameObject.SetActive(true);
            item.MakeBindReadyAndRebindAll();
        }

        _inited = true;
    }
}
