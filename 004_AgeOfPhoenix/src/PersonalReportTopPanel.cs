/*
 * Top panel of a personal report that shows its background, date, time and message and keeps the
 * report for its bindable properties. Icon, IsSuccess and IsAttack are read from the stored
 * report. Before Init they give null, true and false. Init needs a non-null report because it
 * reads from it directly.
 */
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Scripts;

public class PersonalReportTopPanel : MonoBehaviour
{
    [SerializeField]
    private Image _imageBackground;
    [SerializeField]
    private Transform _itemsContainer;
    [SerializeField]
    private Text _textMessage;
    [SerializeField]
    private Text _textDate;
    [SerializeField]
    private Text _textTime;

    private ReportWrapper _report;

    [Bindable]
    public AsyncSprite Icon
    {
        get { return _report == null ? null : IconPreloader.LoadIcon(_report.GetIconType()); }
    }

    [Bindable]
    public bool IsSuccess
    {
        get { return _report == null || _report.IsSuccess(); }
    }

    [Bindable]
    private bool IsAttack
    {
        get { return _report != null && _report.GetAttackerUserInfo() != null; }
    }

    public Transform Container
    {
        get { return _itemsContainer; }
    }

    /// <summary>
    /// Each child is deactivated before Destroy because Unity destroys objects only at the end of
    /// the frame. Deactivating hides them at once.
    /// </summary>
    public void ClearContainer()
    {
        foreach (Transform child in _itemsContainer)
        {
            child.gameObject.SetActive(false);
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// The report is stored first so the bindable properties reflect it. The date and time strings
    /// both come from the same UtcTicks value.
    /// </summary>
    public void Init(ReportWrapper report)
    {
        _report = report;
        _imageBackground.Set(report.GetBackgroundImage());
        _textDate.text = report.UtcTicks.ToDayMonthYearString();
        _textTime.text = report.UtcTicks.ToHourMinutString();
        _textMessage.text = report.GetMessage();
    }

    /// <summary>
    /// Any argument that is not a KingdomLocation, null included, is ignored.
    /// </summary>
    public void GoToLocation(object obj)
    {
        if (obj is KingdomLocation)
        {
            AgeOfPhoenix.Client.Assets.System.Core.Extensions.KingdomLocationEx.Open((KingdomLocation)obj);
        }
    }

}
