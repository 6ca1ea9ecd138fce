/*
 * Locks the ScrollRect on the same object for one enable period. Awake remembers whether it was
 * enabled and turns it off. OnDisable turns it back on only if it was enabled before, then removes
 * this component.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>Отключает ScrollRect на этом объекте, пока компонент активен.</summary>
public class TutorialScrollLocker : MonoBehaviour
{
    bool scrollWasEnabled;

    ScrollRect target;

    void Awake()
    {
        this.target = this.GetComponent<ScrollRect>();
        if (this.target != null)
        {
            this.scrollWasEnabled = this.target.enabled;
            this.target.enabled = false;
        }
    }

    private void OnDisable()
    {
        if (this.target != null && this.scrollWasEnabled)
        {
            this.target.enabled = true;
        }

        Destroy(this);
    }
}
