/*
 * Tooltip for an NPC map cell: the cell object's name sits at the bottom anchor and its level at
 * the top anchor. The level label is hidden when the object level is not above zero. The owner
 * type and alliance hall arguments are ignored.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace Map.View.GUI
{
    public class MapGUINpcTooltip : MapGUICellTooltip
    {
        [Header("Transfrom")] [SerializeField] private RectTransform _levelTransform;

        [SerializeField] private RectTransform _nameTransform;

        [SerializeField]
        [Header("Content")]
        private Text _level;

        [SerializeField] private Text _name;
        [SerializeField] private Image _levelImage;

        public override void SetContent(KingdomCellObjectRpc data, CellOwnerType cellOwnerType,
            AllianceHallInfoCropped allianceHallInfo)
        {
            _name.text = data.GetName();
            _level.text = data.ObjectLevel.ToString();
            // A level of 0 or below hides the whole level transform, including its image, not just
            // the text.
            _levelTransform.gameObject.SetActive(data.ObjectLevel > 0);
        }

        protected override void OnPosition(Vector2 topPosition, Vector2 bottomPosition)
        {
            _levelTransform.anchoredPosition = topPosition;
            _nameTransform.anchoredPosition = bottomPosition;
        }
    }
}
