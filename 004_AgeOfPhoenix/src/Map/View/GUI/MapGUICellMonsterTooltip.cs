/*
 * Fills a map tooltip for a monster cell with the monster's name and level text. On positioning it
 * moves only the name block to the bottom anchor and ignores the top anchor.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace Map.View.GUI
{
    public class MapGUICellMonsterTooltip : MapGUICellTooltip
    {
        [SerializeField]
        [Header("Transform")]
        private RectTransform _nameTransform;

        [Header("Content")]
        [SerializeField]
        private Text _level;
        
        [SerializeField]
        private Text _name;

        public override void SetContent(KingdomCellObjectRpc data, CellOwnerType cellOwnerType, AllianceHallInfoCropped allianceHallInfo)
        {
            var health = (float) data.MonsterHealth / Data.GetMonsterDescriptor(data.MonsterKindId, data.ObjectLevel).Health;
            health = Mathf.Clamp(health, 0.001f, float.MaxValue);
            // Name and level come straight from the cell data; the owner type and hall info are
            // not read.
            _name.text  = data.GetName();
            _level.text = data.ObjectLevel.ToString();
        }

        protected override void OnPosition(Vector2 topPosition, Vector2 bottomPosition)
        {
            _nameTransform.anchoredPosition = bottomPosition;
        }
    }
}
