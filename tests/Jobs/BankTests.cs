using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// The bank's purchases go to the store the engine stand-in plays, which takes no payment (no product is available to
    /// purchase): these tests follow the client as the store refuses, and none pays.
    /// </summary>
    [Collection("Engine")]
    public class BankTests
    {
        // A gold pack of 100 gold at the first price tier, offered in the bank, or as the special offer.
        private static Action<Server> Offer(bool special = false)
        {
            return JobClient.WithFullState(state =>
            {
                var offer = Answers.Plain<BankOffer>();
                offer.PriceTier = PriceTier.Price1;
                offer.GoldPackGold = 100;
                offer.UniqueOfferId = new ProtoGuid { FirstPart = 9 };
                offer.Items = new LootBag();
                if (special)
                {
                    state.Offers.SpecialOffersV2.Add(new SpecialOfferData { SpecialOffer = offer });
                }
                else
                {
                    state.Offers.Offers.Add(offer);
                }
            });
        }

        [Fact]
        public void BrowseAndRefreshTheBankOffers()
        {
            using (var client = new JobClient(Offer()))
            {
                client.Hud<TownTopUIPanel>().OpenStore();
                var tab = client.Tab<Bank_Tab>();

                Assert.Equal("100", JobClient.Bound(client.Shown<BundleOfferView>(tab), "GoldAmount"));
                // The refresh row's button
                client.Shown<BankUpdateOffersItem>(tab).UpdateOffers();
                client.Request<MelteLio.StrategyX.Common.Api.Void>("UpdateOffers");
            }
        }

        [Fact]
        public void BuyAGoldPackTheStoreRefuses()
        {
            using (var client = new JobClient(Offer()))
            {
                client.Hud<TownTopUIPanel>().OpenStore();
                client.Shown<BundleOfferView>(client.Tab<Bank_Tab>()).Click();

                var capture = client.Request<CaptureProductRequest>("CaptureProduct");
                Assert.Equal((GDConsts.ProductsByPrice[PriceTier.Price1], 9L), (capture.ProductId, capture.UniqueOfferId.FirstPart));
                // The store takes no payment: the client tells the user, and nothing goes to be validated.
                client.Popup<OkContent>();
                Assert.Empty(client.Requests<PurchaseValidationRequest>("ValidateCapturedProduct"));
            }
        }

        [Fact]
        public void BuyTheSpecialBundleTheStoreRefuses()
        {
            using (var client = new JobClient(Offer(true)))
            {
                client.Hud<TownTopUIPanel>().OpenBankSpecialOffer();
                // The bundle's purchase button (BundleDetailTab.InitSpecialOffer: the offer view's OnClick)
                client.Tab<BundleDetailTab>().OnPurchaseButtonClick(0);

                Assert.Equal(9L, client.Request<CaptureProductRequest>("CaptureProduct").UniqueOfferId.FirstPart);
                client.Popup<OkContent>();
                Assert.Empty(client.Requests<PurchaseValidationRequest>("ValidateCapturedProduct"));
            }
        }

        [Fact]
        public void ActivateVipWithAVipCard()
        {
            var card = ItemKind.CardVipTime + "_1d";
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = card, Shop = (int) ShopKind.VipTime + ";", IsEnabled = true });
                // VIP level 1 (the first level; the game data has one).
                server.Answers.Gd.VipLevelsDescriptors.Add(new VipLevelDescriptor { Level = 1 });
                JobClient.WithFullState(state =>
                {
                    state.VipStatus.VipLevel = 1;
                    state.Inventory.Items.Add(new InventoryItem(card, 1));
                })(server);
            }))
            {
                client.Hud<TownTopUIPanel>().OpenVip();
                client.Tab<VipStatus_Tab>().ActivateVIPStatus();
                client.Shown<GenericItemWidget>(client.Tab<PurchaseShopItemsTab>()).Apply();

                Assert.Equal(card, client.Request<InventoryItemId>("ApplyItem").Id);
            }
        }
    }
}
