namespace BundleManifests
{
    /// <summary>
    /// The kind of asset a manifest entry holds; BundleResourceTypeEx maps each to the asset type to
    /// load.
    /// </summary>
    public enum BundleResourceType
    {
        Sprite,
        AtlasSettings,
        AudioClip,
        AudioClipCollection,
    }
}
