/*
 * Scene-level UI root that registers itself as Game.Internal.UI and as the connection manager's
 * active watcher in Awake, and clears Game.Internal.UI when destroyed. It holds the colours, UI
 * managers and image maps set in the inspector, and forwards tab, top-window and popup requests to
 * UIManager. Of the watcher callbacks, only ConnectionFail acts: it records the error and restarts
 * the game. It also picks which info tab fits a building type and which popup or window fits a
 * kingdom map cell.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityTools.Threading;
using Map.Objects;

public class UIRoot : MonoBehaviour, ConnectionManager.IWatcher
{
    [Header("Misc")]
	public Canvas Canvas;
	public Camera Camera;

    public LayoutElement WindowDecorLevator;
    
    [Header("RarityColors")]
    public Color32 RaritySimple;
    public Color32 RarityUsual;
    public Color32 RarityUnusual;
    public Color32 RarityRare;
    public Color32 RarityEpic;
    public Color32 RarityLegendary;
    
    [Header("ChatColors")]
    public Color32 ChatNameMy;
    public Color32 ChatNameOthers;

    [Header("Managers")]
    public UIManager Manager;  
    public PopupWindows Popups;
    public TopWindowsAnim TopWindows;

    [Header("Alliance Banner")]
    public Color[] bannerColors;

    [Header("Image maps")] 
	public EnumToImageMap BoostKindImages;

    void ConnectionManager.IWatcher.SetStatus(string status)
    {
    }

    void ConnectionManager.IWatcher.ConnectionFinded(bool needReconnect)
    {
    }

    void ConnectionManager.IWatcher.LoginFailed(LoginResponse response)
    {
    }

    void ConnectionManager.IWatcher.Redirect()
    {
    }

    void ConnectionManager.IWatcher.SetProgres(float progress)
    {
    }

    void ConnectionManager.IWatcher.ConnectionDone()
    {
    }
    
    /// <summary>
    /// Taken in Awake from a TreeConfig component on the same GameObject; it is null if there is
    /// none.
    /// </summary>
    public TreeConfig TreeConfig { get; private set; }

    [Header("Loading")]
    public GameObject LoadingPanel;
    [SerializeField]
    private LoadScreenPanel LoadScreenPanel;

    void ConnectionManager.IWatcher.ConnectionFail(ErrorMessageId reason)
	{
        // Only the first failure is kept: once LastError differs from its default value, later
        // failures return here.
        if (Game.Root.LastError != default(ErrorMessageId)) return;

        // While the game is paused, the restart is deferred by setting
        // ShouldRestartGameAfterPause, and LastError stays unset in that branch, so a later
        // failure can still be recorded.
        if (!Game.OnPause)
        {
            Game.Root.LastError = reason;
            Game.Root.RestartGame();
        }
	    else
	        Game.ShouldRestartGameAfterPause = true;
	}

    void ConnectionManager.IWatcher.SetPingPongTime(int seconds)
    {
    }
	
    private void Awake()
    {
        Game.Internal.UI = this;
        Game.ConnectionManager.ActiveWatcher = this;
        Popups.gameObject.SetActive(false);

        TreeConfig = GetComponent<TreeConfig>();

        // The FPS counter field is static and its instance survives scene loads, so when
        // Game.IsDebug is set it is created only once, even when a new UIRoot awakes after a
        // reload; nothing is created without a prefab.
        if (Game.IsDebug && _fpsCounter == null && _fpsCounterPrefab != null)
        {
            _fpsCounter = Instantiate(_fpsCounterPrefab);
            DontDestroyOnLoad(_fpsCounter);
        }
    }

    private void Start()
    {
        // Initialization runs as a coroutine owned by this component, so it advances with Unity
        // frames and stops if this object is destroyed.
        StartCoroutine(Game.State.ScheduleInitializeManager.Initialize());
    }

    private void OnDestroy()
    {
        // Clears the global reference so that code reaching Game.Internal.UI after teardown does
        // not get a destroyed root.
        Game.Internal.UI = null;
    }

    public void OnApplicationFocus(bool focus)
	{
		if (focus)
		{
			// When focus returns, all canvases are forced to recompute their layout.
			Canvas.ForceUpdateCanvases();
		}
	}
    
    /// <summary>
    /// None maps to a zero colour, fully transparent black, rather than a configured one; any
    /// value outside the listed kinds throws.
    /// </summary>
    public Color32 GetRarityColor(ItemRarityKind rarity)
    {
        switch (rarity)
        {
            case ItemRarityKind.None:   return new Color32();
            case ItemRarityKind.Simple:   return RaritySimple;
            case ItemRarityKind.Usual:    return RarityUsual;
            case ItemRarityKind.Unusual:  return RarityUnusual;
            case ItemRarityKind.Rare:     return RarityRare;
            case ItemRarityKind.Epic:     return RarityEpic;
            case ItemRarityKind.Legendary: return RarityLegendary;
            default: throw new ArgumentOutOfRangeException("rarity", rarity, "Argument rarity has incorrect value: " + rarity);
        }
    }

    [SerializeField] private GameObject _fpsCounterPrefab;
    private static GameObject _fpsCounter;

    public GeneralInfoTab GetBuildingTab(BuildingType buildingType)
    {
        // Buildings with their own window map to it directly, resource-type buildings depend on
        // the tutorial, and anything else falls back to GeneralInformation. For example, a Farm
        // opens GeneralResourceInformation outside the tutorial and GeneralInformation during it.
        switch (buildingType)
        {
            //Special buildings
            case BuildingType.Barracks: return Game.UI.GetTab<GeneralInfoTab>(WindowId.BarracksWide);
            case BuildingType.Academy: return Game.UI.GetTab<GeneralInfoTab>(WindowId.Academy);
            case BuildingType.Hospital: return Game.UI.GetTab<GeneralInfoTab>(WindowId.Hospital);
            case BuildingType.Citadel:  return Game.UI.GetTab<GeneralInfoTab>(WindowId.Citadel);
            case BuildingType.Forge:   return Game.UI.GetTab<GeneralInfoTab>(WindowId.Forge);
            case BuildingType.Workshop:      return Game.UI.GetTab<GeneralInfoTab>(WindowId.Workshop);
            case BuildingType.WatchTower:   return Game.UI.GetTab<GeneralInfoTab>(WindowId.Watchtower);
            case BuildingType.Market:       return Game.UI.GetTab<GeneralInfoTab>(WindowId.Market);
            case BuildingType.Staff :   return Game.UI.GetTab<GeneralInfoTab>(WindowId.Staff);
            case BuildingType.Menagerie:  return Game.UI.GetTab<GeneralInfoTab>(WindowId.Menagerie);
            case BuildingType.Garrison  :   return Game.UI.GetTab<GeneralInfoTab>(WindowId.Garrison);
            case BuildingType.ShrineOfWar:   return Game.UI.GetTab<GeneralInfoTab>(WindowId.ShrineOfWar);
            case BuildingType.HeroHouse:   return Game.UI.GetTab<GeneralInfoTab>(WindowId.HeroHouseWide);
            //Default info
            case BuildingType.Embassy:
            case BuildingType.Farm:
            case BuildingType.Sawmill:
            case BuildingType.Mine:
            case BuildingType.Hiding:
            {
                return Game.TutorialManager.TutorialInProgress ? 
                    Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation) : Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralResourceInformation);
            }
            default: return Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation);
        }
    }

    public GeneralInfoTab GetTabForConstruction(BuildingType buildingType)
    {
        // Unlike GetBuildingTab, buildings with their own windows get no special case here, so
        // Barracks opens GeneralInformation; only the resource-type group keeps the
        // tutorial-dependent choice.
        switch (buildingType)
        {
            //Default info
            case BuildingType.Embassy:
            case BuildingType.Farm:
            case BuildingType.Sawmill:
            case BuildingType.Mine:
            case BuildingType.Hiding:
            {
                return Game.TutorialManager.TutorialInProgress ? 
                    Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation) : Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralResourceInformation);
            }
            default: return Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation);
        }
    }

    public void OpenMapObject(KingdomLocation location)
	{
		// The cell is looked up in the current kingdom's grid; a missing cell, or one without
		// data, opens the empty-cell popup before the object type is read.
		var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(location);
		
		if (cell == null || cell.Data == null)
		{
			OpenPopup(PopupId.EmptyCellPopUp, location);
			return;
		}

        // Object types not listed below open nothing.
        switch (cell.ObjectType)
        {
            case KingdomCellObjectType.Monster :
                // Monsters open a full window on the PC version and a popup elsewhere.
                if (Game.IsPCVersion) Manager.GetTab(WindowId.Monster).Open(location);
                else OpenPopup(PopupId.MonsterPopUp, location);

                break;
            case KingdomCellObjectType.EmptyKingdomCell:
                OpenPopup(PopupId.EmptyCellPopUp, location);
                break;
            case KingdomCellObjectType.ResourceGenerator:
                // A zero MonsterKindId selects the plain popup, and any other value selects the
                // mine popup.
                OpenPopup(cell.Data.MonsterKindId == 0 ? PopupId.PlainPopUP : PopupId.MinePopUp,
                    location);
                break;
            case KingdomCellObjectType.UserCity:
                OpenPopup(PopupId.UserCityPopUp, location);
                break;
            case KingdomCellObjectType.AllianceHall:
                // The alliance hall popup receives the hall id as init data, while the other
                // popups receive the location.
                OpenPopup(PopupId.AllianceHallPopUp, cell.Data.AllianceHallId);
                break;
            case KingdomCellObjectType.NPC_Orcs:
                OpenPopup(PopupId.NpcOrcsPopup, location);
                break;
            case KingdomCellObjectType.NPC_Village:
                OpenPopup(PopupId.NpcVillagePopup, location);
                break;
            case KingdomCellObjectType.PassiveRuins:
                OpenPopup(PopupId.RuinsPopUp, location);
                break;
            case KingdomCellObjectType.SatelliteCity:
                OpenPopup(PopupId.SatelliteCity, location);
                break;
            case KingdomCellObjectType.NpcCitadel:
                OpenPopup(PopupId.NpcCitadelPopup, location);
                break;
        }
	}

    public T GetTopWindow<T>(WindowId windowId) where T : TopWindow
    {
        return Manager.GetTopWindow<T>(windowId);
    }
    
    public T GetTab<T>(WindowId windowId, int index = 0) where T : ATab
    {
        // The cast throws if the tab found is not a T.
        return (T) Manager.GetTab(windowId, index);
    }

    public ATab GetTab(WindowId windowId, int index = 0)
    {
        return Manager.GetTab(windowId, index);
    }
    
    public ATab GetTab(WindowId windowId, Type tabType)
    {
        return Manager.GetTab(windowId, tabType);
    }

    /// <summary>
    /// initData goes to UIManager unchanged; callers in this file pass a location or a hall id.
    /// </summary>
    public void OpenPopup(PopupId popupId, object initData = null)
    {
        Manager.OpenPopup(popupId, initData);
    }
    
    public UnityTask<bool> LicenseAgreementUpdate(LicenseAgreementVersion license)
    {
        return null;
    }
}
