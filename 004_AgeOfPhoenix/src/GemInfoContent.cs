/*
 * Popup describing one inventory gem. Show reads GemInfoData, picks a window state from the
 * callbacks that are set, and titles the popup with the gem's localized name. It then rebuilds one
 * boost widget for each boost of the gem's level and rebinds the icon, name, count, rarity and
 * fuse flag. Insert and Remove first step the UI back and then invoke the caller's callback.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;

public class GemInfoContent : PopupContent
{
    public class GemInfoData
    {
        public InventoryItem Gem;

        public UnityAction RemoveAction;
        public UnityAction<GemId> InsertAction;
    }

    [SerializeField]
    private Transform _itemsContainer;
    [SerializeField]
    private BoostItemWidget _itemPrefab;

    private GemInfoData _data;
    private GemInfoPopupState _state;

    [Binding.Bindable]
    private AsyncSprite GemIcon
    {
        get { return IconPreloader.LoadIcon(_data.Gem); }
    }

    [Binding.Bindable]
    private string GemName
    {
        get { return _data.Gem.GetLocalizedName(); }
    }

    [Binding.Bindable]
    private string GemCount
    {
        // A Count of 5 binds as "x5".
        get { return "x" + _data.Gem.Count; }
    }

    [Binding.Bindable]
    private bool CanFuse
    {
        // Fusing needs at least four of the gem: a Count of 3 gives false, and 4 gives true.
        get { return _data.Gem.Count >= 4; }
    }

    [Binding.Bindable]
    private ItemRarityKind Rarity
    {
        get { return _data.Gem.Rarity; }
    }

    /// <summary>
    /// Exposed as Enum with an explicit ReturnType, so the binding knows the concrete
    /// GemInfoPopupState type.
    /// </summary>
    [Binding.Bindable(ReturnType = typeof(GemInfoPopupState))]
    private Enum WindowState
    {
        get { return _state; }
    }

    protected override void Show(object data)
    {
        _data = data as GemInfoData;

        if (_data == null)
            return;

        // Insert wins over Remove when both callbacks are set; with neither, the popup only shows
        // information.
        if (_data.InsertAction != null)
            _state = GemInfoPopupState.Insert;
        else if (_data.RemoveAction != null)
            _state = GemInfoPopupState.Remove;
        else
            _state = GemInfoPopupState.Info;
        
        _title = _data.Gem.GetLocalizedName();

        FillBonuses();
        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    private void FillBonuses()
    {
        // Old rows are deactivated as well as destroyed, because Destroy takes effect later in the
        // frame and the old rows would otherwise show beside the new ones.
        foreach (Transform item in _itemsContainer)
        {
            item.gameObject.SetActive(false);
            Destroy(item.gameObject);
        }

        // The descriptor is found by the gem's CroppedId, then the level whose GemId equals the
        // full Itemid; when no level matches, the container stays empty.
        GemDescriptor desc = Game.Data.GetGemDescriptor(_data.Gem.CroppedId);
        GemLevelDescriptor gemLevel = desc.Levels.Find(g => g.GemId == _data.Gem.Itemid);
        if (gemLevel != null)
        {
            foreach (SimpleBoostValue boost in gemLevel.Boosts)
            {
                BoostItemWidget item = Instantiate(_itemPrefab);
                item.transform.SetParent(_itemsContainer, false);
                item.gameObject.SetActive(true);

                item.Initialize(boost);
            }
        }
    }

    public void Fuse()
    {

    }

    public void Remove()
    {
        Game.UI.Manager.Back(true);
        _data.RemoveAction();
    }

    public void Insert()
    {
        // Insert steps back two UI history entries before calling back, while Remove steps back
        // one; the callback gets a GemId built from the gem's item id.
        Game.UI.Manager.Back(true);
        Game.UI.Manager.Back(true);
        _data.InsertAction(new GemId() { Id = _data.Gem.Itemid });
    }
}
