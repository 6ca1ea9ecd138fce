/*
 * Fills a map tooltip for an alliance hall cell and positions its parts. SetContent takes the name
 * from the hall info and shows the level only when it is above zero. It shows the alliance tag and
 * banner only when the cell carries alliance info, and picks the level icon by owner type.
 * OnPosition places the level block at the top anchor and the name block at the bottom anchor.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace Map.View.GUI
{
    public class MapGUICellAllianceHallTooltip : MapGUICellTooltip
    {
        [Header("Icons")]
        [SerializeField] private Sprite _selfIcon;
        [SerializeField] private Sprite _allianceIcon;
        [SerializeField] private Sprite _enemyIcon;
        [SerializeField] private Sprite _noneIcon;

        [Header("Transfrom")]
        [SerializeField] private RectTransform _levelTransform;
        [SerializeField] private RectTransform _nameTransform;
        
        [Header("Content")]
        [SerializeField] private Text _level;
        [SerializeField] private Text _name;
        [SerializeField] private Image _levelImage;
        
        [Header("Alliance")]
        [SerializeField] private Text _allianceName;
        [SerializeField] private GenericAllianceBannerWidget _allianceBanner;

        /// <summary>
        /// allianceHallInfo is read without a null check for the name, so callers must pass it for
        /// this tooltip.
        /// </summary>
        public override void SetContent(KingdomCellObjectRpc data, CellOwnerType cellOwnerType, AllianceHallInfoCropped allianceHallInfo)
        {
            _name.text = allianceHallInfo.GetLocalizedName();
            _level.text = data.ObjectLevel.ToString();
            // A level of 0 or less hides the whole level block, though its text is still written
            // above.
            _levelTransform.gameObject.SetActive(data.ObjectLevel > 0);
            
            var isAlliance = data.ContextAllianceInfoCropped != null;
            // The alliance tag and banner appear only when alliance info is present.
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
