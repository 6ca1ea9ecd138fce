/*
 * Edits an alliance banner by picking a logo, a shield and a colour from three scrolling lists.
 * Each selection callback writes its choice into the banner held in Data and rebinds the preview.
 * Choosing a colour also rebuilds the shield list, whose backs are drawn in that colour. In edit
 * mode the change-banner card item is shown, its apply action calls Save, and inventory changes
 * refresh it for the popup's lifetime. Save hands the banner to OnEndEdit and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using Api = MelteLio.StrategyX.Common.Api;

public class AllianceBannerEditorContent : PopupContent
{

	[SerializeField]  private HorizontalInfinityScrollRect logosScroll;
    [SerializeField]  private HorizontalInfinityScrollRect shieldsScroll;
    [SerializeField]  private HorizontalInfinityScrollRect colorsScroll;

    [SerializeField] private GenericItemWidget _changeBannetItem;
    [SerializeField] private GenericAllianceBannerWidget _bannerWidget;

    private Api.InventoryItem _item;

    /// <summary>
    /// Passed to Show; OnEndEdit receives the banner when Save runs, and IsEditMode decides whether
    /// the card item is set up.
    /// </summary>
    public class Data 
    {
        public Api.AllianceBanner Banner;
        public Action<Api.AllianceBanner> OnEndEdit;
        public bool IsEditMode = false;
    }

    private Data _data;

	[Bindable] private Api.AllianceBanner Banner { get { return _data.Banner; } }
    [Bindable] private bool IsEditMode { get { return _data.IsEditMode; } }

	protected override void Show(object data)
	{
        _data = data as Data;
        // Any other data leaves the popup unshown.
        if (_data == null) return;

        InitContent();
        base.Show(data);
	}

    private void InitContent()
    {
        InitLogos();
        if (_data.IsEditMode)
        {
            _item = Game.State.Inventory.GetEx(Api.ItemKind.CardChangeAllianceBanner.ToString());
            Game.State.Inventory.OnListenInventoryChanged(LifetimeDefinition.Lifetime, OnInventoryChanged_UpdateState);

            InitCard();
        }
        MakeBindReadyAndRebindAll();
    }

    private void InitCard()
    {
        _item = Game.State.Inventory.GetEx(Api.ItemKind.CardChangeAllianceBanner.ToString());
        var shopitem = Game.Data.GetShopItemById(_item.CroppedId);
        _changeBannetItem.Init(shopitem, true);
        _changeBannetItem.gameObject.SetActive(true);
        _changeBannetItem.ApplyAction = delegate (Api.ItemId itemId)
        {
            Save();
        };

        // The buy option is offered only when the player holds none of the card.
        _changeBannetItem.BuyVisible = _item.Count == 0;

        _changeBannetItem.MakeBindReadyAndRebindAll();
    }

    void OnInventoryChanged_UpdateState(Api.InventoryItems items)
    {
        // Only changes to gems or to the card itself refresh the card widget.
        if (items.Items.Any(item => item.Kind == Api.ItemKind.Gem || item.Kind == Api.ItemKind.CardChangeAllianceBanner)) 
        {
            InitCard();
        }
    }

    void InitLogos()
    {
        // LOGO
        var logosDatas = new List<InfinityScrollData>();
        for (int i = 1; i <= _bannerWidget.GetBannerLogosCount(); i++)
        {
            logosDatas.Add(new SpriteData(_bannerWidget.GetLogoById(i)));
        }
        // Banner ids start at 1 but scroll indices start at 0, so a logo skin of 3 opens the
        // scroll at index 2.
        logosScroll.Initialize(logosDatas, _data.Banner.AllianceLogoSkin - 1, OnSelectLogo);

        // SHIELD
        FillShields();

        // COLORS
        var colorsDatas = new List<InfinityScrollData>();
        for (int i = 1; i <= _bannerWidget.GetBannerColorsCount(); i++)
        {
            // Each colour is shown as the back of shield 1 in that colour.
            colorsDatas.Add(new SpriteData(_bannerWidget.GetShieldBackById(1, i)));
        }
        colorsScroll.Initialize(colorsDatas, _data.Banner.AllianceColorCode - 1, OnSelectColor);
    }

    void OnSelectLogo(int logoId)
    {
        // Converts back from the scroll index: picking index 4 stores skin 5.
        _data.Banner.AllianceLogoSkin = logoId + 1;
        RebindAll();

    }

    void OnSelectShield(int shieldId)
    {
        _data.Banner.AllianceShieldSkin = shieldId + 1;
        RebindAll();

    }

    void OnSelectColor(int colorId)
    {
        _data.Banner.AllianceColorCode = colorId + 1;
        // Shield backs depend on the colour, so the shield list is rebuilt before rebinding.
        FillShields();
        RebindAll();
    }

    void FillShields()
    {
        // Old shield items are destroyed before the scroll is filled again.
        foreach (Transform tr in shieldsScroll.content)
        {
            Destroy(tr.gameObject);
        }
        var shieldDatas = new List<InfinityScrollData>();
        for (int i = 1; i <= _bannerWidget.GetBannerShieldsCount(); i++)
        {
            // Each shield combines its overlay sprite with its back in the banner's current
            // colour, with a white tint.
            shieldDatas.Add(new SpriteData(_bannerWidget.GetShieldOverById(i), _bannerWidget.GetShieldBackById(i, _data.Banner.AllianceColorCode), Color.white));
        }
        shieldsScroll.Initialize(shieldDatas, _data.Banner.AllianceShieldSkin - 1, OnSelectShield);
    }

    public void Save()
    {
        if (_data.OnEndEdit != null)
        {
            _data.OnEndEdit(_data.Banner);
        }

        CloseSelf();
    }

}
