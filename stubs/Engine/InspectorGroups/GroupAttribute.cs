// Stand-in for the inspector extension's [Group] attribute: in the editor it groups serialized fields under a
// heading; at run time it does nothing.
using System;

/// <summary>
/// Groups a serialized field under a named heading in the inspector.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class GroupAttribute : Attribute
{
	public GroupAttribute(string name)
	{
	}
}
