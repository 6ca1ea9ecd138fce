/*
 * One connection line in a tree view, with a usage flag and a marker object whose active state
 * records whether the link's requirement is met.
 */
using UnityEngine;

public class TreeConnectionView : MonoBehaviour
{
    [SerializeField]
    private TreeConnectionType _connectionType;

    [SerializeField]
    private GameObject _requirementDoneObject;

    public TreeConnectionType ConnectionType => _connectionType;
    public bool Used { get; set; }
    /// <summary>
    /// Reads the marker's own active flag, so it stays true even while a parent is inactive.
    /// </summary>
    public bool IsSatisfied => _requirementDoneObject.activeSelf;
    public void SetSatisfied(bool satisfied = true)
    {
        _requirementDoneObject.SetActive(satisfied);
    }

    /// <summary>
    /// Clears both the usage flag and the satisfied marker.
    /// </summary>
    public void Dispose()
    {
        Used = false;
        _requirementDoneObject.SetActive(false);
    }

}
