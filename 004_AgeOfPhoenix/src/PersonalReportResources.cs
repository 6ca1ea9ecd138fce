/*
 * Shows one block of report resources as a header, an optional tax line and one widget per loot
 * item. Init first sorts the bag's items by kind, then by localized name, then by rarity. It
 * writes that sorted list back into the caller's LootBag. It then lets FillTax decide the tax line
 * and clones one widget per item whose count is non-zero. Each widget opens its own hint when
 * clicked.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;

public class PersonalReportResources : MonoBehaviour
{
    [SerializeField]
    private Text _textHeader;
    [SerializeField]
    private Transform _itemsContainer;
    [SerializeField]
    private GenericItemWidget _item;
    [SerializeField]
    private GenericItemHint _itemHint;

    [SerializeField]
    private GameObject _taxObject;
    [SerializeField]
    private Text _taxText;

    public void Init(
        LootBag loot,
        PersonalReportBlocksTitles kind,
        int tax = 0,
        LootBag lootTax = null,
        bool canFillTax = false)
    {
        _textHeader.text = kind.GetLocalizedName();
        // Only the Losses block is treated as a loss, and that flag is passed to every widget.
        bool isLoss = kind == PersonalReportBlocksTitles.Losses;
        // This replaces loot.Items with a new sorted list, so the caller sees the new order
        // afterwards.
        loot.Items = loot.Items
            .OrderBy(i => i.Kind).ThenBy(i => i.GetLocalizedName())
            .ThenBy(i => i.Rarity).ToList();
        FillTax(tax, lootTax, canFillTax);

        for (int i = 0; i < loot.Items.Count; i++)
        {
            var item = loot.Items[i];
            // Zero-count items get no widget, although they stay in the sorted list.
            if (item.Count == 0)
            {
                continue;
            }
            var itemGD = Instantiate(_item.gameObject, _itemsContainer, false);
            var widget = itemGD.GetComponent<GenericItemWidget>();
            widget.InitForReport(item, isLoss);
            // item is declared inside the loop body, so each handler captures its own item. A new
            // hint instance is created on every click.
            widget.Click += () =>
            {
                var itemHint = Instantiate(_itemHint);
                itemHint.Show(item, widget.transform, 1f);
            };
            itemGD.SetActive(true);
            widget.MakeBindReadyAndRebindAll();
        }
    }

    private void FillTax(int tax, LootBag lootTax, bool canFillTax)
    {
        // The tax line is hidden unless the caller allows it and there is at least one tax item.
        // The tax percentage alone does not make it appear.
        if (!canFillTax || lootTax == null || lootTax.Items == null || lootTax.Items.Count == 0)
        {
            _taxObject.SetActive(false);
            return;
        }
        _taxObject.SetActive(true);
        // For example, with tax 10 the text becomes the localized sentence with a colored "10%",
        // followed by the colored total of all tax item counts in brackets. The counts are summed
        // as long.
        string colored = string.Format("<color=#F1E2B4>{0}%</color>", tax);
        string text = string.Format(I2.Loc.ScriptLocalization.MineResourcesTax, colored);
        text += string.Format(
            " <color=#F1E2B4>({0})</color>",
            lootTax.Items.Sum(item => (long)item.Count).ToResourceString());

        _taxText.text = text;
    }
}
