/*
 * Displays one watchtower bonus tier: Initialize stores the reached flag and level range text,
 * looks up the localized description, then rebinds so all three bound properties show.
 */
using Binding;
using I2.Loc;

public class Watchtower_DetailInfoTabItem : APropertyBindableBehaviour
{
    [Bindable]
    private bool LevelIsReached { get; set; }

    [Bindable]
    private string Level { get; set; }

    [Bindable]
    private string BonusDescription { get; set; }

    public void Initialize(bool levelIsReached, string levels, string localeIdBonusDescription)
    {
        LevelIsReached = levelIsReached;
        Level = levels;
        BonusDescription = ScriptLocalization.Get(localeIdBonusDescription);

        MakeBindReadyAndRebindAll();
    }
}
