namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	/// <summary>
	/// Whether GeneralInfoTab shows the demolish button, and if shown but refused, why.
	/// </summary>
	public enum DemolishAvailability
	{
		Hidden,
		Visible,
		CantDestroyHospital,
		CantDestroyBarracks,
	}
}
