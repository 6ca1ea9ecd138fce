/*
 * Draws one icon on the minimap. Init stores the lifetime and the cell info, sizes the image by
 * cell type, rebinds the bindable properties and sets the starting alpha with no tween. The Icon
 * binding turns Info into a sprite name through GetSpriteName and loads that sprite through
 * IconPreloader. Two states decide what is visible: _isShown, set by SetShown, and _alpha, set by
 * DoAlpha. The image fades to _alpha only while shown and to 0 otherwise. A click closes all UI
 * and loads the map view at the cell's location.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using DG.Tweening;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityEngine.UI;
using Utils;

/// <summary>
/// For ui icons on minimap
/// </summary>
public class MiniMapObject : APropertyBindableBehaviour
{
    /// <summary>
    /// Describes one cell. Some fields are read only for certain types: generatorType for
    /// ResourceGenerator, ahBoostKind for AllianceHall, and userCityRelation for UserCity and
    /// SatelliteCity.
    /// </summary>
    public struct MiniMapObjectInfo
    {
        public KingdomLocation location;
        public KingdomCellObjectType type;
        public KingdomCellGeneratorType generatorType;
        public BoostKind ahBoostKind;
        public UserCityRelation userCityRelation;
        public string name;
        public bool isMonsterLair;
        public bool isWatchTowerObject;
    }

    public enum UserCityRelation
    {
        Neutral,
        My,
        Ally,
        Other
    }
    
    [SerializeField] private Image _image;
    
    private Lifetime _lifetime;

    private bool _isShown;
    /// <summary>
    /// Init calls DoAlpha with needUpdate true, so the first fade runs whatever this starting value
    /// is.
    /// </summary>
    private float _alpha = .123456f;

    [Bindable]
    private AsyncSprite Icon
    {
        get
        {
            // Reading this binding has a side effect. For empty cells it first makes the image
            // fully transparent, while other types keep their current color. Both branches load
            // the same way.
            if (Info.type == KingdomCellObjectType.EmptyKingdomCell)
            {
                _image.color = Color.white.WithAlpha(0);
                return IconPreloader.LoadExternalSprite(GetSpriteName());
            }
            else
            {
                return IconPreloader.LoadExternalSprite(GetSpriteName());
            }
        }
    }

    /// <summary>
    /// The label is shown only when Info.name has text.
    /// </summary>
    [Bindable] private bool ShowLabel => !StringUtil.IsNullOrEmpty(LabelText);
    [Bindable] private string LabelText => Info.name;

    public MiniMapObjectInfo Info { get; set; }

    public MiniMapObject Init(Lifetime lifetime, MiniMapObjectInfo info)
    {
        _lifetime = lifetime;
        Info = info;
        _isShown = true;
        SetSize();
        
        // Runs after Info is assigned, so every binding reads the new info.
        MakeBindReadyAndRebindAll();
        // Watch tower objects start invisible and all others start opaque; both are applied at
        // once with no tween.
        DoAlpha(info.isWatchTowerObject ? 0 : 1, true, true);
        return this;
    }

    public void OnClick()
    {
        Game.UI.Manager.CloseAll();
        Game.State.MapManager.View.Load(Info.location);
    }
    
    /// <summary>
    /// Stops running tweens and fades over .2s to 1 or 0 depending on _isShown alone, without using
    /// _alpha.
    /// </summary>
    private void OnImageLoaded()
    {
        _image.DOKill();
        _image.DOFade(_isShown ? 1 : 0, .2f);
    }
    
    /// <summary>
    /// The monster lair flag is checked first and overrides the type. Each inner switch has a
    /// fallback: an unknown generator gives the food icon, an unknown relation gives the green
    /// city, an unknown boost gives the army hall, and an unlisted type gives the gray city. For
    /// example, a SatelliteCity with relation Ally falls to the gray satellite.
    /// </summary>
    private string GetSpriteName()
    {
        if (Info.isMonsterLair)
        {
            return "minimap_icon_monster_nest";
        }

        switch (Info.type)
        {
            case KingdomCellObjectType.PassiveRuins:
                return "minimap_icon_ruin";
            case KingdomCellObjectType.SatelliteCity:
                if (Info.userCityRelation == UserCityRelation.My)
                {
                    return "minimap_icon_satellite_blue";
                }

                return "minimap_icon_satellite_gray";
            case KingdomCellObjectType.Monster:
                return "minimap_icon_monster";
            case KingdomCellObjectType.ResourceGenerator:
            {
                switch (Info.generatorType)
                {
                    case KingdomCellGeneratorType.WoodGenerator:
                        return "minimap_icon_wood";
                    case KingdomCellGeneratorType.FoodGenerator:
                        return "minimap_icon_food";
                    case KingdomCellGeneratorType.GoldGenerator:
                        return "minimap_icon_gold";
                    case KingdomCellGeneratorType.IronGenerator:
                        return "minimap_icon_steel";
                    case KingdomCellGeneratorType.StoneGenerator:
                        return "minimap_icon_stone";
                    case KingdomCellGeneratorType.SilverGenerator:
                        return "minimap_icon_silver";
                }
                return "minimap_icon_food";
            }
            case KingdomCellObjectType.UserCity:
            {
                switch (Info.userCityRelation)
                {
                    case UserCityRelation.My:
                        return "minimap_icon_city_blue";
                    case UserCityRelation.Neutral:
                        return "minimap_icon_city_gray";
                    case UserCityRelation.Ally:
                        return "minimap_icon_city_green";
                    case UserCityRelation.Other:
                        return "minimap_icon_city_red";
                }
                return "minimap_icon_city_green";
            }
            case KingdomCellObjectType.AllianceHall:
            {
                switch (Info.ahBoostKind)
                {
                    case BoostKind.TrainSpeedPercent:
                        return "minimap_icon_ah_army";
                    case BoostKind.MiningSpeedPercent:
                        return "minimap_icon_ah_resources";
                    case BoostKind.ResearchSpeedPercent:
                        return "minimap_icon_ah_research";
                    case BoostKind.BuildingSpeedPercent:
                        return "minimap_icon_ah_build";
                }
                return "minimap_icon_ah_army";
            }
            case KingdomCellObjectType.EmptyKingdomCell:
                return "minimap_icon_city_gray";
        }
        
        return "minimap_icon_city_gray";
    }

    /// <summary>
    /// Makes the image a square. Alliance halls are 200, ruins, satellite cities and the player's
    /// own city are 100, and everything else, including other players' cities, stays at 75.
    /// </summary>
    private void SetSize()
    {
        float side = 75;
        switch (Info.type)
        {
            case KingdomCellObjectType.AllianceHall:
                side = 200;
                break;
            case KingdomCellObjectType.PassiveRuins:
                side = 100;
                break;
            case KingdomCellObjectType.SatelliteCity:
                side = 100;
                break;
            case KingdomCellObjectType.UserCity:
                if (Info.userCityRelation == UserCityRelation.My)
                {
                    side = 100;
                }
                break;
        }

        _image.rectTransform.sizeDelta = Vector2.one * side;
    }

    /// <summary>
    /// Scales the whole transform evenly, separately from the image size set in SetSize.
    /// </summary>
    public void SetScale(float value)
    {
        transform.localScale = Vector3.one * value;
    }

    /// <summary>
    /// Ignores requests within .1 of the current alpha unless needUpdate is true. For example, with
    /// _alpha at 1, a call with 0.95 does nothing. Only a fully opaque icon catches raycasts, so
    /// partly faded markers cannot be clicked. The value is stored even while hidden, so
    /// SetShown(true) can bring it back later.
    /// </summary>
    public void DoAlpha(float value, bool isImmidiate = false, bool needUpdate = false)
    {
        if (Math.Abs(_alpha - value) < .1f && !needUpdate)
        {
            return;
        }
        
        _image.raycastTarget = value >= 1;
        _alpha = value;
        
        if (isImmidiate)
        {
            // A zero-length fade applies the value at once. This path does not kill running tweens
            // first.
            _image.DOFade(_isShown ? value : 0, 0);
            return;    
        }
        
        _image.DOKill();
        _image.DOFade(_isShown ? value : 0, .3f).SetEase(Ease.InOutQuad);
    }

    /// <summary>
    /// Applies the stored alpha again with needUpdate, so the show/hide fade runs even though the
    /// value itself has not changed.
    /// </summary>
    public void SetShown(bool isShown)
    {
        _isShown = isShown;
        DoAlpha(_alpha, false, true);
    }
}
