/*
 * Checks how a VIP level turns its boosts into extra daily quests per quest kind, and how a
 * suggested quest id comes through serialization.
 */
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using Xunit;

namespace Tests.CommonApi
{
    public class QuestsTests
    {
        [Theory]
        [InlineData(DailyQuestKind.UserQuest, 1)]
        [InlineData(DailyQuestKind.AllianceQuest, 2)]
        [InlineData(DailyQuestKind.PremiumQuest, 3)]
        public void VipLevelAddsTheQuestsOfTheKindsBoost(DailyQuestKind kind, int extra)
        {
            // Each quest kind reads its own boost kind; the distinct values 1, 2 and 3 make a
            // wrong pairing show.
            var vip = new VipLevelDescriptor
            {
                Boosts =
                {
                    new SimpleBoostValue { Kind = BoostKind.ExtraQuestsValue, Value = 1 },
                    new SimpleBoostValue { Kind = BoostKind.ClanExtraQuestsValue, Value = 2 },
                    new SimpleBoostValue { Kind = BoostKind.VipExtraQuestsValue, Value = 3 }
                }
            };

            Assert.Equal(extra, vip.GetAdditionalQuestsNumber(kind));
            Assert.Equal(0, new VipLevelDescriptor().GetAdditionalQuestsNumber(kind));
            // A null descriptor must also answer 0 instead of throwing.
            Assert.Equal(0, ((VipLevelDescriptor) null).GetAdditionalQuestsNumber(kind));
        }

        [Fact]
        public void SuggestedQuestIdTravelsAsANumberAndReadsBackAsTheQuestId()
        {
            // Here the id 42 is the number ending the name; DeepClone sends it through the
            // serializer and GetGDId builds the name back from it.
            var sent = OurSerializer.DeepClone(SuggestedQuestId.GenerateId("SuggestedQuest42"));

            Assert.Equal(42, sent.Id);
            Assert.Equal("SuggestedQuest42", sent.GetGDId());
        }
    }
}
