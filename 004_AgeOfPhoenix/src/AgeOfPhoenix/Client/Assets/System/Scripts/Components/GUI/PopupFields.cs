namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Ids of popup fields whose action methods are marked with DocumentBindingById.
    /// </summary>
    public enum PopupFields
    {
        MoveCity_Ok,
        NpcAlly_SendReinforcement,
        NpcCitadel_JointAttack,
        NpcCitadel_Spy,
        RemainEnergy_OpenShop,
    }
}
