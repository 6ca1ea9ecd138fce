/*
 * Keeps the counselor button following the counselor object at a fixed offset, scales the button
 * with the city camera's zoom, and shows or hides both objects when the counselor state changes.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using BitBenderGames;
using UnityEngine;
using Utils;
using Debug = UnityEngine.Debug;

public class CityCounselorController : MonoBehaviour
{
    [SerializeField]
    private Vector3 _deltaPosition;
    [SerializeField]
    private Transform _counselorObject;
    [SerializeField]
    private Transform _buttonObject;

	void Start()
	{
	    // Subscribed on the game-wide lifetime, not one tied to this component.
	    Game.State.CounselorManager.ListernOnCounselorStateChanged(Game.Lifetime, OnStateChanged);
	}

	void Update ()
	{
	    // Skips following and scaling while the counselor is disabled.
	    if (Game.State.CounselorManager.CurrentState == CounselorState.Disables)
	    {
	        return;
	    }
        // The offset is applied in world space every frame, so the button follows the counselor as
        // it moves.
        _buttonObject.transform.position = _counselorObject.transform.position + _deltaPosition;
        float size = Game.CityRoot.MainCamera.orthographicSize;
        // Grows only past orthographic size 11: size 22 gives 22/10/1.1 = 2; size 11 or less stays
        // at 1.
        _buttonObject.transform.localScale = Vector3.one * Mathf.Max(1f, size/10f / 1.1f);
	}

    private void UpdateCounselorButtonZoom(PinchUpdateData pinchUpdateData)
    {
        Debug.LogWarning(Game.CityRoot.Viewport.Camera.orthographicSize);
    }

    /// <summary>
    /// Any state other than these two leaves visibility as it was.
    /// </summary>
    private void OnStateChanged(CounselorState state)
    {
        switch (state)
        {
            case CounselorState.Disables:
                _counselorObject.gameObject.SetActive(false);
                _buttonObject.gameObject.SetActive(false);
                break;
            case CounselorState.Enabled:
                _counselorObject.gameObject.SetActive(true);
                _buttonObject.gameObject.SetActive(true);
                break;
        }
    }
}
