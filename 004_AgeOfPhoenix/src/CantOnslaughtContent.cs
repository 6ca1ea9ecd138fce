/*
 * Explains why an onslaught cannot start by binding each condition from the Data object passed to
 * Show.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class CantOnslaughtContent : PopupContent
{
    private CantOnslaughtData _data;

    /// <summary>
    /// Conditions 1 to 3 map in order to having a shrine of war, being in an alliance, and the
    /// enemy being in an alliance.
    /// </summary>
    [Binding.Bindable] bool Condition_1 => _data.HaveShrineOfWar;
    [Binding.Bindable] bool Condition_2 => _data.YouInAlliance;
    [Binding.Bindable] bool Condition_3 => _data.EnemyInAlliance;

    /// <summary>
    /// Despite its name, this is true when the onslaught is not on an alliance hall.
    /// </summary>
    [Binding.Bindable]
    bool IsAllianceHallOnslaught => !_data.IsAllianceHallOnslaught;

    protected override void Show(object data)
    {
        _data = data as CantOnslaughtData;
        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    public class CantOnslaughtData
    {
        public bool HaveShrineOfWar;
        public bool YouInAlliance;
        public bool EnemyInAlliance;
        public bool HasRights;
        public bool IsAllianceHallOnslaught;
    }
}
