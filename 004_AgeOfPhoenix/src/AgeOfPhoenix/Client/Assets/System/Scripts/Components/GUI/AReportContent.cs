/*
 * Base for report view panels. Init stores the report and rebinds, and ReportType exposes the
 * report's raw kind to bindings as the ReportKind enum.
 */
using System;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public abstract class AReportContent : APropertyBindableBehaviour
    {
        protected ReportWrapper _report;

        [Bindable(ReturnType = typeof(ReportKind))]
        public Enum ReportType
        {
            get
            {
				return (ReportKind)_report.ReportKind;
            }
        }

        /// <summary>
        /// Must run before any binding reads ReportType, since _report is unset until then.
        /// </summary>
        public virtual void Init(ReportWrapper report)
        {
            _report = report;
            MakeBindReadyAndRebindAll();
        }
    }
}
