using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Base of the tabs that show a tree of cards (researches, hero talents): cards come from a
    /// pool, stand in rows by tier and in columns by their index in the tier, and the scrolled
    /// content is as tall as the deepest tier.
    /// </summary>
    public abstract class TreeComponent<TCard> : AnItemsTab
        where TCard : MonoBehaviour
    {
        [SerializeField]
        private TCard _cardPrefab;
        [SerializeField]
        private float _tierHeight = 200f;
        [SerializeField]
        private float _columnWidth = 200f;
        [SerializeField]
        private float _firstColumnX;

        protected List<TCard> Cards { get; set; } = new List<TCard>();

        protected PoolFactory<TCard> CardsPoolFactory { get; private set; }

        protected void InitPoolFactory()
        {
            CardsPoolFactory = new PoolFactory<TCard>(() => Instantiate(_cardPrefab, _itemsContainer, false));
        }

        /// <summary>
        /// Puts the cards shown so far back into the pool.
        /// </summary>
        protected void HideTreeChildren()
        {
            foreach (var card in Cards)
            {
                card.gameObject.SetActive(false);
                CardsPoolFactory.Push(card);
            }
            Cards.Clear();
        }

        protected void PlaceTreeItem(TCard card, int tier, int indexInTier)
        {
            card.transform.localPosition = new Vector3(_firstColumnX + indexInTier * _columnWidth, -tier * _tierHeight, 0f);
        }

        /// <summary>
        /// Where the line leading into a card stands: between the card and the row above it, or,
        /// for a link from a neighbour in the same row, between the card and that neighbour.
        /// </summary>
        protected Vector3 GetConnectionShiftPosition(Transform cardTransform, TreeConnectionType connectionType)
        {
            var position = cardTransform.localPosition;
            switch (connectionType)
            {
                case TreeConnectionType.Left:
                    return position - Vector3.right * (_columnWidth / 2f);
                case TreeConnectionType.Right:
                    return position + Vector3.right * (_columnWidth / 2f);
                default:
                    return position + Vector3.up * (_tierHeight / 2f);
            }
        }

        protected void SetScrollHeight(int maxTier)
        {
            var content = (RectTransform) _itemsContainer;
            content.sizeDelta = new Vector2(content.sizeDelta.x, (maxTier + 1) * _tierHeight);
        }
    }
}
