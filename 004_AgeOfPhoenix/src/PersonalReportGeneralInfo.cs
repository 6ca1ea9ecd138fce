/*
 * Fills the report header with an icon and a localized message, both derived from the report's
 * icon type, plus the location tag and the date and time strings from the report's UTC ticks.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportGeneralInfo : MonoBehaviour
{
	[SerializeField]
	private Image _imageReportIcon;
	[SerializeField]
	private Text _textMessage;
	[SerializeField]
	private TextEx _textLocation;
	[SerializeField]
	private Text _textDate;
	[SerializeField]
	private Text _textTime;

	public void Init(ReportWrapper report, bool initiator = false)
	{
		_imageReportIcon.Set(IconPreloader.LoadIcon(report.GetIconType()));
		
		_textMessage.text = report.GetIconType().GetLocalizedString();
		// The initiator flag is forwarded to GetLocation and can change which location is shown.
		_textLocation.text = report.GetLocation(initiator).ToTagString();

		_textDate.text = report.UtcTicks.ToDayMonthYearString();
		_textTime.text = report.UtcTicks.ToHourMinutString();
	}

	/// <summary>
	/// Data that is not a KingdomLocation is ignored.
	/// </summary>
	public void OnLocationClick(object data)
	{
		if (data is KingdomLocation)
		{
			(data as KingdomLocation).Open();
		}
	}
}
