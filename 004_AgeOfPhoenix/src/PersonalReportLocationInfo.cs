/*
 * Fills a location row for a report's kingdom cell object. The icon, name and level come from the
 * report's cell object, while the location tag comes from the location argument. GoToLocation
 * opens a clicked KingdomLocation and ignores any other data.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class PersonalReportLocationInfo : MonoBehaviour
{
	[SerializeField]
	private TextEx _textLocation;
	[SerializeField]
	private Image _imageLocation;
	[SerializeField]
	private Text _textLocationName;
	[SerializeField]
	private Text _textLevel;

	private KingdomCellObjectRpc _cellObject;

	public void Init(ReportWrapper report, KingdomLocation location)
	{
		var cellObject = report.GetKingdomCellObject();
		_imageLocation.Set(cellObject.GetIcon());

		_textLocationName.text = cellObject.GetName();
		_textLocation.text = location.ToTagString();
		_textLevel.text = cellObject.ObjectLevel.ToString();
	}

	public void GoToLocation(object obj)
	{
		if (obj is KingdomLocation)
		{
			((KingdomLocation)obj).Open();
		}

	}
}
