namespace BundleManifests.Serializations
{
    /// <summary>
    /// One file format of a bundle manifest; Deserialize gives null for bytes of another format.
    /// </summary>
    public interface ISerializer
    {
        ResourceContainer Deserialize(byte[] bytes);
        byte[] Serialize(ResourceContainer container);
    }
}
