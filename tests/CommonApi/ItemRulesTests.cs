/*
 * Tests parsing and conversion of item ids. ItemId splits an id into kind, numeric uid, suffixed
 * number and cropped id, and card ids map to the item and count they grant. Generator types,
 * resource types, item kinds and spot kinds must map onto each other consistently, and craft odds
 * come from ingredient rarities.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using Xunit;

namespace Tests.CommonApi
{
    public class ItemRulesTests
    {
        [Theory]
        [InlineData("Iron12_5k", ItemKind.Iron, 12u, 5000ul, "Iron12")]
        [InlineData("food_1.5k", ItemKind.Food, 0u, 1500ul, "Food")]
        [InlineData("Gold_1.25M", ItemKind.Gold, 0u, 1250000ul, "Gold")]
        [InlineData("CardTimeBoost_90m", ItemKind.CardTimeBoost, 0u, 5400ul, "CardTimeBoost")]
        [InlineData("CardTimeBoost_2h", ItemKind.CardTimeBoost, 0u, 7200ul, "CardTimeBoost")]
        [InlineData("CardTimeBoost_1d", ItemKind.CardTimeBoost, 0u, 86400ul, "CardTimeBoost")]
        [InlineData("CardMarchBoost_30s", ItemKind.CardMarchBoost, 0u, 30ul, "CardMarchBoost")]
        [InlineData("Booster25", ItemKind.Booster, 25u, 0ul, "Booster25")]
        [InlineData("Nothing3_4", ItemKind.Unknown, 3u, 4ul, "Nothing3")]
        public void ItemIdReadsKindUidAndSuffixedNumber(string id, ItemKind kind, uint uid, ulong number, string cropped)
        {
            // Kind matching ignores case, as with "food". k and M multiply by a thousand and a
            // million, and s, m, h and d turn into seconds. An id without an underscore suffix
            // gets 0, and an unknown kind still yields its uid and number.
            var itemId = new ItemId(id);

            Assert.Equal(kind, itemId.Kind);
            Assert.Equal(uid, itemId.Uid);
            Assert.Equal(number, itemId.Number);
            Assert.Equal(cropped, itemId.CroppedId);
        }

        [Theory]
        [InlineData("CardFood_5k", "Food", 5000ul)]
        [InlineData("CardStone_10", "Stone", 10ul)]
        [InlineData("CardIron_10", "Iron", 10ul)]
        [InlineData("CardWood_10", "Wood", 10ul)]
        [InlineData("CardSilver_10", "Silver", 10ul)]
        [InlineData("CardGold_10", "Gold", 10ul)]
        [InlineData("CardHeroEnergy_50", "Energy", 50ul)]
        [InlineData("CardXP_100", "XP", 100ul)]
        [InlineData("CardTeleport", null, 0ul)]
        public void ResourceEnergyAndXpCardsHoldTheirNumberOfThatItem(string card, string item, ulong count)
        {
            InventoryItem held;

            // Only resource, hero energy and XP cards give an item, and CardHeroEnergy maps to
            // "Energy". A card such as CardTeleport returns false with a null item, which the test
            // counts as 0.
            Assert.Equal(item != null, CardValueExtractor.TryGetItemFromCard(new ItemId(card), out held));
            Assert.Equal(item, held?.Itemid);
            Assert.Equal(count, held?.Count ?? 0);
        }

        [Theory]
        [InlineData(KingdomCellGeneratorType.EmptyGenerator, ItemKind.Unknown)]
        [InlineData(KingdomCellGeneratorType.FoodGenerator, ItemKind.Food)]
        [InlineData(KingdomCellGeneratorType.WoodGenerator, ItemKind.Wood)]
        [InlineData(KingdomCellGeneratorType.IronGenerator, ItemKind.Iron)]
        [InlineData(KingdomCellGeneratorType.StoneGenerator, ItemKind.Stone)]
        [InlineData(KingdomCellGeneratorType.SilverGenerator, ItemKind.Silver)]
        [InlineData(KingdomCellGeneratorType.GoldGenerator, ItemKind.Gold)]
        public void GeneratorResourceAndItemKindMapsAgree(KingdomCellGeneratorType generator, ItemKind kind)
        {
            ItemKind tried;
            var resource = generator.ToGeneratedResourceType();

            // Each generator must survive the trip to its resource type and back, EmptyGenerator
            // included.
            Assert.Equal(generator, resource.ToGeneratorType());
            Assert.Equal(kind, ResourceConverter.GetResourceKindFromGeneratorType((int) generator));
            Assert.Equal(kind != ItemKind.Unknown, ResourceConverter.TryGetResourceKindFromGeneratorType((int) generator, out tried));
            Assert.Equal(kind, tried);
            // ItemKind and ResourceType are expected to share member names, so parsing the kind's
            // name must give the same resource; an unknown kind pairs with UnknownResource.
            Assert.Equal(kind == ItemKind.Unknown ? ResourceType.UnknownResource : (ResourceType) Enum.Parse(typeof(ResourceType), kind.ToString()), resource);
            Assert.Equal(generator.ToSpotKind(), ResourceConverter.ResourceSpotKindFromItemKind(kind));
        }

        [Fact]
        public void CraftOddsAreEachRaritysShareOfTheIngredientWeight()
        {
            var odds = EquipmentRarityCalculator.GetCraftProbabilities(new List<ItemRarityKind> { ItemRarityKind.Simple, ItemRarityKind.Rare, ItemRarityKind.Simple });

            Assert.Equal(2, odds.Count);
            // The odds fit per-ingredient weights of 32 for Simple and 4 for Rare: two Simple give
            // 64 and one Rare gives 4, out of 68. Only rarities that are present get an entry, and
            // no ingredients give no odds.
            Assert.Equal(64.0 / 68, odds[ItemRarityKind.Simple], 12);
            Assert.Equal(4.0 / 68, odds[ItemRarityKind.Rare], 12);
            Assert.Empty(EquipmentRarityCalculator.GetCraftProbabilities(new List<ItemRarityKind>()));
        }
    }
}
