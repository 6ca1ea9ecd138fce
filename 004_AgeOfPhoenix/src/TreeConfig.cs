/*
 * Maps each tree connection type to the view object assigned in the inspector, so other code can
 * ask for the object that draws a given link. The table is filled once in Awake; queries before
 * that, or for an unmapped type, get null.
 */
using UnityEngine;
using System.Collections.Generic;

public class TreeConfig : MonoBehaviour
{
    [Header("Connections")]
    [SerializeField] private GameObject TopConnection;
    [SerializeField] private GameObject LeftConnection;
    [SerializeField] private GameObject RightConnection;
    [SerializeField] private GameObject OneToTwoConnection;
    [SerializeField] private GameObject OneToThreeConnection;
    [SerializeField] private GameObject TwoToOneConnection;
    [SerializeField] private GameObject TwoToTwoConnection;
    [SerializeField] private GameObject TwoToThreeConnection;
    [SerializeField] private GameObject ThreeToOneConnection;
    [SerializeField] private GameObject ThreeToTwoConnection;
    [SerializeField] private GameObject ThreeToThreeConnection;
    /// <summary>
    /// Filled once in Awake; a null inspector field is stored as a null value and returned as null.
    /// </summary>
    private readonly Dictionary<TreeConnectionType, GameObject> _connectionTypes = new Dictionary<TreeConnectionType, GameObject>();

    private void Awake()
    {
        RegisterConnectionViews();
    }

    private void RegisterConnectionViews()
    {
        // Dictionary.Add throws on a repeated key, so each enum value may appear only once in this
        // list.
        _connectionTypes.Add(TreeConnectionType.Top, TopConnection);
        _connectionTypes.Add(TreeConnectionType.Left, LeftConnection);
        _connectionTypes.Add(TreeConnectionType.Right, RightConnection);
        // The enum names OneToTree, TreeToTwo and TreeToTree are the keys for the OneToThree,
        // ThreeToTwo and ThreeToThree fields.
        _connectionTypes.Add(TreeConnectionType.OneToTree, OneToThreeConnection);
        _connectionTypes.Add(TreeConnectionType.OneToTwo, OneToTwoConnection);

        _connectionTypes.Add(TreeConnectionType.TwoToOne, TwoToOneConnection);
        _connectionTypes.Add(TreeConnectionType.TwoToTwo, TwoToTwoConnection);
        _connectionTypes.Add(TreeConnectionType.TwoToThree, TwoToThreeConnection);

        _connectionTypes.Add(TreeConnectionType.ThreeToOne, ThreeToOneConnection);
        _connectionTypes.Add(TreeConnectionType.TreeToTwo, ThreeToTwoConnection);
        _connectionTypes.Add(TreeConnectionType.TreeToTree, ThreeToThreeConnection);
    }

    public GameObject GetConnectionPrefab(TreeConnectionType inConnectionType)
    {
        // TryGetValue leaves tempObject null when the type is missing, so callers must handle null
        // rather than an exception.
        _connectionTypes.TryGetValue(inConnectionType, out var tempObject);
        return tempObject;
    }
}
