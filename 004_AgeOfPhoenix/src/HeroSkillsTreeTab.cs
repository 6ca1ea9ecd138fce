/*
 * Builds and refreshes one category of the hero talent tree. On the first activation it loads the
 * category's talent descriptors and creates cards through the pool factory. Each card is placed by
 * tier and index in tier, gets its incoming connection view, and the scroll is sized to the
 * deepest tier. Later activations only call UpdateState on the existing cards. One skill point
 * count feeds both the bindable label and the notification badge.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class HeroSkillsTreeTab : TreeComponent<HeroSkillsTreeCard>
{
    [SerializeField]
    private HeroTalentVisualGroup _talentsCategory;
    private List<HeroTalentDescriptor> _talents;
    
    public HeroTalentVisualGroup TalentsCategory { get { return _talentsCategory; } }

    [Binding.Bindable]
    private string SkillPoints { 
        // The Main group reads hero points. Every other group reads invader points.
        get { return (_talentsCategory == HeroTalentVisualGroup.Main ? Game.State.Inventory.HeroSkillPoints.Count : Game.State.Inventory.HeroSkillPointsInvaders.Count).ToString(); } 
    }

    public override void Open()
    {
        ResetScrollPosition(true);
        OpenWindow();
    }

    protected override void ActivateCore(object data)
    {
        // If cards already exist, the tree only needs refreshing from the current state.
        if (Cards != null && Cards.Count > 0)
        {
            foreach (HeroSkillsTreeCard card in Cards)
            {
                card.UpdateState();
            }
        }
        else
        {
            // Reached when Cards is empty: the first opening builds the cards.
            foreach (HeroSkillsTreeCard card in Cards)
            {
                card.gameObject.SetActive(false);
                CardsPoolFactory.Push(card);
            }
            
            _talents = Game.Data.GetTalentDescriptorsByCategory(_talentsCategory).ToList();

            // Recreated empty here, then filled by SetItemWidget as each pooled card is produced.
            Cards = new List<HeroSkillsTreeCard>(_talents.Count);

            if (CardsPoolFactory == null)
            {
                InitPoolFactory();
            }

            FillItemsAsync(CardsPoolFactory, _talents, SetItemWidget);

            // Scroll height follows the largest VisualTier among the talents.
            SetScrollHeight(_talents.Max(talent => talent.VisualTier));
        }
    }

    private void SetItemWidget(HeroSkillsTreeCard heroSkillsTreeCard, HeroTalentDescriptor heroTalentDescriptor)
    {
        // The descriptor is set before placement and UpdateState, because both read it.
        Cards.Add(heroSkillsTreeCard);
        heroSkillsTreeCard.TalentDescriptor = heroTalentDescriptor;

        PlaceTreeItem(heroSkillsTreeCard, heroSkillsTreeCard.TalentDescriptor.VisualTier, heroSkillsTreeCard.TalentDescriptor.IndexInTier);
				
        var connectionType = Game.UI.TreeConfig.GetConnectionPrefab((TreeConnectionType) heroTalentDescriptor.InConnectionType);
        // A null prefab means this connection type has no view, so no connection is drawn to the
        // card.
        if (connectionType != null)
        {
            var connection = Instantiate(connectionType, _itemsContainer, false);
            connection.transform.localPosition = GetConnectionShiftPosition(heroSkillsTreeCard.transform, (TreeConnectionType) heroTalentDescriptor.InConnectionType);
            // Chained before the UpdateState call below, so the first update already marks the
            // connection.
            heroSkillsTreeCard.ChainConnectionObject(connection.GetComponent<TreeConnectionView>());
        }
        
        heroSkillsTreeCard.UpdateState();
    }

    public override uint GetCompletedNotificationsCount()
    {
        // The unspent points of the tab's group serve as the notification count.
        return (uint)(_talentsCategory == HeroTalentVisualGroup.Main ? Game.State.Inventory.HeroSkillPoints.Count : Game.State.Inventory.HeroSkillPointsInvaders.Count);
    }
}
