namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Not marked for XML or protobuf. Its numbers differ from SideClientProvider and StoreKind for
    /// the same networks.
    /// </summary>
    public enum SocialLinkKind
    {
        Ok = 1,
        FB = 2,
        MailRu = 3,
        MyWorld = 4,
        GameCenter = 5,
        GooglePlayService = 6,
        Vk = 7,
        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        SocialLinkKindMailWebGl = 8,
    }
}
