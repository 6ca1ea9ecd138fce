/*
 * Decides whether a left or right report panel shows the initiator's side, depending on the report
 * kind and the serialized side.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public abstract class AReportSideContent : AReportContent
    {
        #region Editor
        private enum ReportContentType
        {
            Left,
            Right
        }

        [SerializeField]
        [Tooltip("Left - Me, Same alliance, Initiator; Right - Enemy, Other")]
        private ReportContentType _type;
        #endregion

        protected bool IsInitiator
        {
            get
            {
                switch ((ReportKind)_report.ReportKind)
                {
                    case ReportKind.MonsterReportKind:
                    case ReportKind.ResourceGatheringReportKind:
                    case ReportKind.PVEBattle2013:
                        // For these kinds the Left panel is always the initiator, whoever the
                        // report concerns.
                        return _type == ReportContentType.Left;
                    default:
                        // Same as "Left equals IsMeOrSameClan": for example, a Right panel on a
                        // report that is neither mine nor my clan's gives !(false ^ false) = true.
                        return !((_type == ReportContentType.Left) ^ (_report.IsMeOrSameClan()));
                }
            }
        }
    }
}
