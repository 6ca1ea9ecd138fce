using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;

/// <summary>
/// Окно во время улучшени, процесса здания.
/// Логика:
/// При первом открытии показывается в обычном режиме. Когда до окончания таймера остается меньше времени бесплатного буста, окно переходит в режим бесплатного буста.
/// При нажатии на кнопку буст, переход в окно спечусловия для бустов.
/// Есть слущаетль таймеров. Если пришло сообщение, что таймер окончен - закрывает окно =)
/// </summary>
public class UpgradingInProcessContent : PopupContent
{
    #region Sheets / Consts / Fields

    private ProcessState _processState;
    private TimerInfo _currentTimer;
    private string _headerText = string.Empty;

    #endregion

    #region Constructors / Destructors
    #endregion

    #region Properties

    /// <summary>
    /// Расчет биндинга текущего состояния окна.
    /// Профирка на беплатный буст или нет.
    /// </summary>
    [UsedImplicitly, Bindable(ReturnType = typeof(ProcessState))]
    private Enum CurrentState
    {
        get { return _processState; }
    }

    /// <summary>
    /// Биндинг для таймера улучшения
    /// </summary>
    [UsedImplicitly, Bindable]
    private string TimerValue
    {
        get
        {
            //ТЕОРЕТИЧЕСКИЙ ВАРИАНТ - такого не должно быть.
            _currentTimer = Game.Timers.GetAllTimers().Find(t => t.TimerKind == TimerKind.BuildTimer);
            if(_currentTimer == null)
            {
                _processState = ProcessState.Finished;
                CloseSelf();
                return string.Empty;
            }
            
            // Если таймер должен закончиться в течение времени бесплатного буста - перерасчет на состояние бесплатного буста.
            if (_currentTimer.SecondsToFinish(Game.TimeSource.Now) < Game.State.BoostsBag.GetCurrentValue(BoostKind.FreeTimerValue))
            {
                // Rebind only on the switch, because RebindAll re-reads this getter and would
                // otherwise repeat every refresh.
                if(_processState != ProcessState.BoostForFree)
                {
                    _processState = ProcessState.BoostForFree;
                    RebindAll();
                }
            
                if(_currentTimer.SecondsToFinish(Game.TimeSource.Now) <= 0)
                    CloseSelf();
            }
            else
            {
                // Set without a rebind, so going back from the free boost state takes effect on
                // the next rebind.
                _processState = ProcessState.Boost;
            }

            return _currentTimer == null ? string.Empty : _currentTimer.SecondsToFinish(Game.TimeSource.Now).ToTimerStr();
        }
    }

    /// <summary>
    /// Заголовок строчки.
    /// В данном случае используется ID Локализации как строка для перевода.
    /// Используется один общий заголовок для разных состояний.
    /// Нужно для того, чтобы заголовок не менялся при смене состояния окна.
    /// </summary>
    /// <param name="localeId"></param>
    /// <returns></returns>
    [UsedImplicitly, BindableDesc("Locale like :  {0} BuildingUpgraded to {1} level"), Bindable]
    private string TitleText(string localeId)
    {
        // The last header is kept when no cell is found, so the title stays put while the state
        // changes.
        var cell = _currentTimer == null ? null : Game.State.City.GetCellWithTimer(_currentTimer.Id);
     
        if (cell != null)
            _headerText = cell.State == BuildingCellState.Deconstructing 
                ? ScriptLocalization.BuildingDeconstruction 
                : string.Format(ScriptLocalization.Get(localeId), cell.Building.BuildingType.GetLocalizedName(),
                    cell.Building.Level + 1);

        return _headerText;
    }

    #endregion

    #region Interface implementation
    
    /// <summary>
    /// Метод вызывается при открытии окна.
    /// В данном случае - любой процесс улучшения должен находиться в процессе при открытии окна.
    /// </summary>
    /// <param name="data"></param>
    public override void Open(object data = null)
    {
        _currentTimer = Game.Timers.GetAllTimers().Find(t => t.TimerKind == TimerKind.BuildTimer);
        if (_currentTimer != null)  //Чтобы не было упавших таймеров.
            _processState = ProcessState.Boost;
        base.Open(data);
    }

    /// <summary>
    /// Прорисовка окна и бинды.
    /// </summary>
    /// <param name="data"></param>
    protected override void Show(object data)
    {
        MakeBindReadyAndRebindAll();
        // Listener is tied to the popup's lifetime.
        Game.Timers.ListenTimerChange(LifetimeDefinition.Lifetime, ListenTimerChange);
        base.Show(data);
    }

    #endregion

    #region Listeners

    /// <summary>
    /// Если прислали таймер с определённым ид, то происходит проверка на нужный таймер и если нужный - закрыть окно.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="action"></param>
    private void ListenTimerChange(TimerId id, TimerManager.TimerAction action)
    {
        // Only the end of the tracked upgrade timer closes the window; other timers are ignored.
        if (_currentTimer != null && _currentTimer.Id.Equals(id) && action == TimerManager.TimerAction.Finished)
            CloseSelf();       
    }

    /// <summary>
    /// Открытие окна с выбором буста.
    /// </summary>
    public void OnBoostClick_ShowTimeBoostShop()
    {
        // Throws if no upgrade timer was found.
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(_currentTimer.Id);
    }

    /// <summary>
    /// Вызывается, когда нажали на кнопку в состоянии для беспатного буста.
    /// Данный метод используется во из-за вероятности, что минута не дойдет до сервера.
    /// Поэтому данный метод вызывает сообщение на сервер.
    /// Как только сервер ответит - выполняется бесплатный буст.
    /// </summary>
    public void OnBoostFreeClick()
    {
        Game.Rpc
            .FreeBoostTimer(_currentTimer.Id)
            .Then(res =>
            {
                // A failed request keeps the window open; the timer text keeps updating.
                if (res.Result)
                    CloseSelf();
            });
    }

    #endregion

}
