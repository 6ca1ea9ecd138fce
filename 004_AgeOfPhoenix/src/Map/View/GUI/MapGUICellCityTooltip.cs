/*
 * Fills a map tooltip for a city cell and positions its parts. SetContent chooses the name by
 * object type and sets the level text. It shows the alliance tag and banner only when both an
 * alliance id and alliance info are present, and picks the level icon by owner type. OnPosition
 * places the level block at the top anchor and the name block at the bottom anchor, then refreshes
 * the banner.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace Map.View.GUI
{
    public class MapGUICellCityTooltip : MapGUICellTooltip
    {
        [SerializeField]
        [Header("Icons")]
        private Sprite _selfIcon;
        
        [SerializeField]
        private Sprite _allianceIcon;
        
        [SerializeField]
        private Sprite _enemyIcon;
        
        [SerializeField]
        private Sprite _noneIcon;

        [SerializeField]
        [Header("Transfrom")]
        private RectTransform _levelTransform;
        
        [SerializeField]
        private RectTransform _nameTransform;

        [Header("Content")]
        [SerializeField]
        private Text _level;
        
        [SerializeField]
        private Text _name;
        
        [SerializeField]
        private Image _levelImage;

        [SerializeField]
        [Header("Alliance")]
        private Text _allianceName;

        [SerializeField]
        private GenericAllianceBannerWidget _allianceBanner;

        public override void SetContent(KingdomCellObjectRpc data, CellOwnerType cellOwnerType, AllianceHallInfoCropped allianceHallInfo)
        {
            // Passive ruins get a special name. NPC ruins, or the player's own NPC ruins, use the
            // localized UnnamedRuins_Title. Other ruins use the cell's own name as a format
            // pattern, with the city name as argument {0}.
            if(data.ObjectType == (int) KingdomCellObjectType.PassiveRuins)
            {
                if (data.IsNpc || data.IsMyNpc)
                {
                    _name.text = ScriptLocalization.Get("UnnamedRuins_Title");
                }
                else
                {
                    _name.text = string.Format(data.GetName(), data.CityName);
                }
            }
            else
            {
                // Every other object type shows the city name directly.
                _name.text  = data.CityName;
            }
            
            // Unlike the alliance hall tooltip, the level block is never hidden here, so a level
            // of 0 is still displayed.
            _level.text = data.ObjectLevel.ToString();
            
            // Both the alliance id and the alliance info must be present; otherwise the tag and
            // the banner are hidden.
            var isAlliance = data.CityAllianceId != null && data.ContextAllianceInfoCropped != null;
            _allianceName.gameObject.SetActive(isAlliance);
            _allianceBanner.gameObject.SetActive(isAlliance);

            if (isAlliance)
            {
                _allianceName.text  = data.ContextAllianceInfoCropped.GetTag();
                _allianceBanner.Banner = data.ContextAllianceInfoCropped.AllianceBanner;
            }
            
            switch (cellOwnerType)
            {
                case CellOwnerType.Self:
                    _levelImage.sprite = _selfIcon;
                    break;
                case CellOwnerType.Alliance:
                    _levelImage.sprite = _allianceIcon;
                    break;
                case CellOwnerType.Enemy:
                    _levelImage.sprite = _enemyIcon;
                    break;
                // Any owner type other than Self, Alliance or Enemy falls back to the neutral
                // icon.
                default:
                    _levelImage.sprite = _noneIcon;
                    break;
            }
        }

        protected override void OnPosition(Vector2 topPosition, Vector2 bottomPosition)
        {
            _levelTransform.anchoredPosition = topPosition;
            _nameTransform.anchoredPosition = bottomPosition;
            // Calls SetAllDirty on the banner after the blocks move, so it is refreshed for the
            // new layout.
            _allianceBanner.SetAllDirty();
        }
    }
}
