/*
 * Mirrors a toggle's on state onto the active state of a set of objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class BindObjectsToToggle : MonoBehaviour
{
    [SerializeField] Toggle _targetToggle;
    [SerializeField] GameObject[] _targets = new GameObject[0];
    public void onToggleChange()
    {
        if (_targetToggle == null)
        {
            return;
        }

        foreach (var target in _targets)
            target.SetActive(_targetToggle.isOn);

    }

    private void Awake()
    {
        // Falls back to a Toggle on the same object; if there is none, onToggleChange does
        // nothing.
        if (_targetToggle == null)
            _targetToggle = GetComponent<Toggle>();
    }

    void Start()
    {
        // Applies the toggle's initial state once, at start.
        onToggleChange();
    }
}
