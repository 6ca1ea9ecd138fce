/// <summary>
/// Pairs a window path with its tab ids, fixed at construction.
/// </summary>
public struct WindowIdMap
{
	public readonly string Path;
	public readonly TabId[] Tabs;

	public WindowIdMap(string path, TabId[] tabs)
	{
		Path = path;
		Tabs = tabs;
	}
}
