namespace Utils.AsyncImage
{
    /// <summary>
    /// Gives the path of a resource by name; the same name always gives the same path object.
    /// </summary>
    public interface IResourcePathProvider
    {
        bool HasPath(string name);
        IResourcePath Get(string name);
    }
}
