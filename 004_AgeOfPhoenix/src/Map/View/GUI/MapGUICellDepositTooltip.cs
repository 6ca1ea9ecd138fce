/*
 * Fills a map tooltip for a deposit cell: the level number as text, and a level icon chosen by
 * owner type. Any type outside Self, Alliance and Enemy gets _noneIcon. OnPosition moves only the
 * level block to the top anchor; the bottom anchor is not used because there is no name block.
 */
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace Map.View.GUI
{
    public class MapGUICellDepositTooltip : MapGUICellTooltip
    {
        [Header("Icons")]
        [SerializeField] private Sprite _selfIcon;
        [SerializeField] private Sprite _allianceIcon;
        [SerializeField] private Sprite _enemyIcon;
        [SerializeField] private Sprite _noneIcon;
        
        [Header("Transform")]
        [SerializeField] private RectTransform _levelTransform;

        [Header("Content")]
        [SerializeField] private Text _level;
        [SerializeField] private Image _levelImage;

        public override void SetContent(KingdomCellObjectRpc data, CellOwnerType cellOwnerType, AllianceHallInfoCropped allianceHallInfo)
        {
            // The level is shown even when it is 0, unlike in the alliance hall tooltip.
            _level.text = data.ObjectLevel.ToString();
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
                default:
                    _levelImage.sprite = _noneIcon;
                    break;
            }
        }

        protected override void OnPosition(Vector2 topPosition, Vector2 bottomPosition)
        {
            _levelTransform.anchoredPosition = topPosition;
        }
    }
}
