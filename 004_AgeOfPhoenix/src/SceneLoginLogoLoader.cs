/*
 * Hides the assigned logo image's GameObject when this component wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneLoginLogoLoader : MonoBehaviour
{
    [SerializeField]
    private Image _logoImage;

    void Awake()
    {
        _logoImage.gameObject.SetActive(false);
    }
}
