/*
 * Shows one research category as a tree of cards placed by tier and by index within the tier,
 * joined by connection objects, and marks the research being upgraded with one shared effect
 * object. Open and Show reset the scroll position and then activate the tab with a category;
 * ActivateCore is where that category is handled. Reopening the same category only refreshes the
 * existing cards, while a new category destroys the old connections and rebuilds the cards
 * asynchronously through SetItemWidget. Research changes come in through RenewOnResearchesChange,
 * which finds a card by its position in _researchDescriptors, so Cards must be filled in the same
 * order as that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
   

    public class ResearchTreeTab : TreeComponent<ResearchTreeCard>, ITutorialValueObject
    {
        [SerializeField]
        private GameObject _effectPrefab;
        
        /// <summary>
        /// One effect instance shared by the whole tree; it is created lazily and moved under
        /// whichever card matches the active upgrade.
        /// </summary>
        private GameObject _effectObject;
        /// <summary>
        /// Sorted by VisualTier; it also detects a reopen of the same category (through its first
        /// element) and maps research ids to indexes in Cards.
        /// </summary>
        private List<ResearchDescriptor> _researchDescriptors;
        private ResearchVisualGroup _category;
        /// <summary>
        /// Connection objects created for the current category; they are destroyed when a different
        /// category is loaded.
        /// </summary>
        private List<GameObject> _connections = new List<GameObject>(16);

        /// <summary>
        /// Gives the tutorial the shown category; it stays null until a category has been
        /// activated.
        /// </summary>
        public object GetTutorialValue()
        {
            return _category;
        }

        public void Open(ResearchVisualGroup category)
        {
            ResetScrollPosition(true);
            OpenWindow(category);
        }

        public void Show(ResearchVisualGroup category)
        {
            ResetScrollPosition(true);
            ActivateCore(category);
        }

        /// <summary>
        /// Data that is not a ResearchVisualGroup is ignored, so the tab keeps its previous
        /// contents.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            if (data is ResearchVisualGroup)
            {
                _category = (ResearchVisualGroup) data;
                ParentWindow.SetLocalizedTitle(_category.GetLocalizedName());

                Game.State.ResearchLab.ListenResearchesChange(Lifetime, RenewOnResearchesChange);
                // The effect is hidden first; CheckOnActiveResearch turns it back on only if some
                // card still matches an upgrading research.
                if (_effectObject != null)
                    _effectObject.SetActive(false);
                // если открыли то же самое что и был - ничего нового не грузим и не прокручиваем
                if (_researchDescriptors != null && _researchDescriptors.First().VisualGroup == _category &&
                    Cards != null)
                {
                    foreach (var researchTreeCard in Cards)
                    {
                        researchTreeCard.UpdateState(null);
                        CheckOnActiveResearch(researchTreeCard);
                    }

                    return;
                }

                // Each object is deactivated before Destroy because Unity destroys it only at the
                // end of the frame, so it would otherwise stay visible until then.
                for (int i = 0; i < _connections.Count; i++)
                {
                    _connections[i].SetActive(false);
                    Destroy(_connections[i]);
                }

                _connections.Clear();

                HideTreeChildren();
                // The category must contain at least one research, because First and Max are later
                // taken over this list.
                _researchDescriptors = Data.GetResearchesByCategory(_category)
                                      .OrderBy(i => i.VisualTier)
                                      .ToList();
                Cards = new List<ResearchTreeCard>(_researchDescriptors.Count);
                if (CardsPoolFactory == null)
                    InitPoolFactory();
                FillItemsAsync(CardsPoolFactory, _researchDescriptors, SetItemWidget);
                // The scroll height follows the highest tier; for example, tiers 0 to 4 pass 4.
                SetScrollHeight(_researchDescriptors.Max(descriptor => descriptor.VisualTier));
            }
        }

        /// <summary>
        /// Acts only when there is an active research in ResearchUpgrading state and its id equals
        /// this card's id. Because every card is checked, the single effect ends up under the
        /// matching card.
        /// </summary>
        private void CheckOnActiveResearch(ResearchTreeCard card)
        {
            var activeResearch = Game.State.ResearchLab.ActiveResearch;
            if (activeResearch == null || activeResearch.State != ResearchState.ResearchUpgrading)
                return;
            if (Game.State.ResearchLab.ActiveResearch.Research.ResearchId == card.ResearchDescriptor.ResearchId)
            {
                if (_effectObject == null)
                    _effectObject = Instantiate(_effectPrefab);

                card.EffectTargetObject.AddChild(_effectObject);
               
                _effectObject.SetActive(true);
            }
        }

        /// <summary>
        /// Runs once per created card: it records the card, places it at (VisualTier, IndexInTier),
        /// and adds an incoming connection if the tree config has a prefab for that connection
        /// type.
        /// </summary>
        private void SetItemWidget(ResearchTreeCard researchTreeCard, ResearchDescriptor researchDescriptor)
        {
            Cards.Add(researchTreeCard);
            researchTreeCard.ResearchDescriptor = researchDescriptor;            
            PlaceTreeItem(researchTreeCard, researchTreeCard.ResearchDescriptor.VisualTier, researchTreeCard.ResearchDescriptor.IndexInTier);
            var connectionPrefab = UI.TreeConfig.GetConnectionPrefab((TreeConnectionType) researchDescriptor.InConnectionType);
            if (connectionPrefab != null)
            {
                GameObject connectionObject = Instantiate(connectionPrefab, _itemsContainer);
                connectionObject.transform.localPosition =
                    GetConnectionShiftPosition(researchTreeCard.transform,
                        (TreeConnectionType) researchDescriptor.InConnectionType);
                researchTreeCard.ChainConnectionObject(connectionObject.GetComponent<TreeConnectionView>());
                _connections.Add(connectionObject);
            }

            researchTreeCard.UpdateState(null);
            CheckOnActiveResearch(researchTreeCard);
        }

        /// <summary>
        /// A research from another category gives index -1 and is ignored. Otherwise the card
        /// updates and the effect is re-placed across all cards.
        /// </summary>
        private void RenewOnResearchesChange(ResearchInfo obj)
        {
             var index = _researchDescriptors.FindIndex(x => x.ResearchId == obj.Research.ResearchId);
            if (index >= 0)
            {
                Cards[index].UpdateState(obj);
                if (_effectObject != null)
                    _effectObject.SetActive(false);
                foreach (var researchTreeCard in Cards)
                    CheckOnActiveResearch(researchTreeCard);
            }
        }
    }

    
}
