namespace UnityEngine
{
    /// <summary>
    /// Gives the shared loader of a prefab by name.
    /// </summary>
    public interface IPrefabProvider
    {
        AsyncPrefab GetPrefab(string prefabName);
    }
}
