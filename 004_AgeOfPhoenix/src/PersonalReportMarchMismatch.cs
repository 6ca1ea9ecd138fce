/*
 * Shows, in the full description, the localized text for why a march did not match its purpose,
 * taken from the report's cause cast to PurposeMismatchCause.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportMarchMismatch : MonoBehaviour
{
	[SerializeField]
	private Text ShortDescription;
	[SerializeField]
	private Text FullDescription;

    public void Init(MarchPurposeMismatchReport report)
	{
        FullDescription.text = ReportWrapperEx.GetLocalizedString((PurposeMismatchCause)report.Cause);
	}
}
