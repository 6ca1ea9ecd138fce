/*
 * Decides which alliance ranks a member may be given: undefined, not-a-member and chief are
 * refused, and every other rank value is allowed.
 */
namespace MelteLio.StrategyX.Common.Api {
    public static class AllianceMemberRankEx {
        public static bool CanBeAssignedToMember(AllianceMemberRank rank) {
            switch (rank) {
                case AllianceMemberRank.UndefinedRank:
                case AllianceMemberRank.NotAMember:
                case AllianceMemberRank.Chief:
                    return false;
                default:
                    return true;
            }
        }
    }
}
