/*
 * Builds a system report's text by looking up a localization term named after the report kind and
 * filling its placeholders with values read from that kind's payload. The private helpers turn a
 * term and its values into text, and they turn a missing alliance or user into an empty string, so
 * a report that lacks one of its parties still formats. Kinds without a case get their term's text
 * with no placeholders filled, and the full flag only adds text that the short list row leaves
 * out.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static partial class ReportWrapperEx
    {
        /// <summary>
        /// A system report's text: the "&lt;Kind&gt;_Desc" term filled with the report's names and
        /// numbers. The full text, for the report view, also carries what the list row leaves out:
        /// the alliance in a rank change, the body of a message to the members.
        /// </summary>
        public static string GetLocalizedDescription(this ReportWrapperWithId report, bool full)
        {
            var wrapper = report.Report;
            var kind = (ReportKind)wrapper.ReportKind;
            // The enum name gives the term, so AllianceJoinedReportKind reads
            // "AllianceJoinedReportKind_Desc". Only the full rank change and the chief membership
            // change build a different term name.
            var key = kind + "_Desc";

            switch (kind)
            {
                case ReportKind.PersonalEventGoalReportKind:
                case ReportKind.AllianceEventGoalReportKind:
                    // Both event goal kinds read the same payload, so both terms take one
                    // placeholder: the points passed, with thousands commas.
                    return Format(key, wrapper.LadderEventReport.PassedPoints.ToCommaString());
                case ReportKind.PersonalLadderWinReportKind:
                case ReportKind.AllianceLadderWinReportKind:
                    return Format(key, wrapper.LadderWinReport.Position, wrapper.LadderWinReport.TotalScore.ToCommaString());
                case ReportKind.ChatBanReportKind:
                    // RevertTime goes to ToDateTimeString as UTC ticks, so the ban end is shown as
                    // the device's local date and time.
                    return Format(key, wrapper.ChatRoleBanReport.RevertTime.ToDateTimeString());
                case ReportKind.AllianceInvitationReportKind:
                    return Format(key, AllianceName(wrapper.AllianceInvitationReport.InviterAlliance));
                case ReportKind.AllianceJoinedReportKind:
                    return Format(key, AllianceName(wrapper.AllianceJoinedReport.AllianceInfo));
                case ReportKind.AllianceMembersMessageReportKind:
                {
                    var message = wrapper.AllianceMembersMessageReport;
                    var text = Format(key, UserName(message.FromUser), message.Subject);
                    // The body goes on its own line, and only in the full view.
                    return full ? text + "\n" + message.Body : text;
                }
                case ReportKind.AllianceWallMessageReportKind:
                    return Format(key, UserName(wrapper.AllianceWallMessageReport.FromUser));
                case ReportKind.AllianceRankChangedReportKind:
                {
                    var rankChange = wrapper.AllianceRankChangedReport;
                    // The full view uses its own term with two placeholders, rank then alliance.
                    // The row term takes the rank alone.
                    return full
                        ? Format("AllianceRankChangedReportKindFull_Desc", rankChange.NewRank.GetLocalizedName(), AllianceName(rankChange.AllianceInfo))
                        : Format(key, rankChange.NewRank.GetLocalizedName());
                }
                case ReportKind.AllianceDisbandReportKind:
                    return Format(key, wrapper.AllianceDisbandReport.AllianceName);
                case ReportKind.AllianceLeftReportKind:
                    return Format(key, AllianceName(wrapper.AllianceLeftReport.FormerAlliance));
                case ReportKind.AllianceChiefChangedReportKind:
                    return Format(key, UserName(wrapper.AllianceChiefChangedReport.NewChiefInfo));
                case ReportKind.AllianceExpelledFromReportKind:
                {
                    var expelled = wrapper.AllianceExpelledFromReport;
                    var text = Format(key, AllianceName(expelled.Alliance));
                    // An empty or missing expulsion message adds nothing, so the text gets no
                    // trailing line break.
                    return full && !string.IsNullOrEmpty(expelled.Message) ? text + "\n" + expelled.Message : text;
                }
                case ReportKind.AllianceHallLostReportKind:
                case ReportKind.AllianceHallConqueredReportKind:
                {
                    var hall = wrapper.AllianceHallOwnerChangedReport;
                    // The hall name is blank when the report holds no current hall info. The term
                    // is still given both arguments.
                    return Format(key, hall.CurrentAHInfo == null ? string.Empty : hall.CurrentAHInfo.GetLocalizedName(), AllianceName(hall.FullInfo));
                }
                case ReportKind.SatelliteBrokeFreeReportKind:
                    return Format(key, wrapper.SatelliteBrokeFreeReport.SatelliteLevel);
                case ReportKind.SatelliteCapturedByEnemyReportKind:
                    return Format(key, UserName(wrapper.SatelliteCapturedByEnemyReport.ConquerorInfo), wrapper.SatelliteCapturedByEnemyReport.SatelliteLevel);
                case ReportKind.SatelliteCapturedReportKind:
                    return Format(key, UserName(wrapper.SatelliteCapturedReport.PreviousOwner), wrapper.SatelliteCapturedReport.SatelliteLevel);
                case ReportKind.ChiefReportMembershipChanged:
                {
                    var change = wrapper.AllianceMembershipChangeReportForChief;
                    // Each action kind has its own term, named with the kind between
                    // "ChiefReport_" and "_Desc".
                    return Format("ChiefReport_" + change.ActionKind + "_Desc", UserName(change.TargetUser));
                }
                default:
                    return ScriptLocalization.Get(key);
            }
        }

        private static string Format(string key, params object[] args)
        {
            // string.Format throws FormatException when the translated term names a placeholder
            // index past the arguments given. Extra arguments are ignored.
            return string.Format(ScriptLocalization.Get(key), args);
        }

        private static string AllianceName(AllianceInfo info)
        {
            // A null alliance gives an empty string rather than throwing, so the placeholder is
            // just left blank.
            return info == null ? string.Empty : info.GetNameWithTag();
        }

        private static string UserName(UserInfoCropped user)
        {
            return user == null ? string.Empty : user.UserName;
        }
    }
}
