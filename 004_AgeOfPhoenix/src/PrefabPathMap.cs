/// <summary>
/// Holds one prefab path string, fixed at construction.
/// </summary>
public struct PrefabPathMap
{
	public readonly string Path;

	public PrefabPathMap(string path)
	{
		Path = path;
	}
}
