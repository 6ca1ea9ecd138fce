/*
 * Moves listed objects by a fraction of the city camera's movement each frame to give a parallax
 * look. It can also rescale their height with the camera zoom.
 */
using UnityEngine;
using AgeOfPhoenix.Client.System.Scripts.Components.City;

public class ParallaxEffect : MonoBehaviour
{
	[System.Serializable]
	public struct ParallaxItem
	{
		public GameObject MovebleObject;
		public int HorizontalAngle;
		public int VercticalAngle;
		public bool ConsiderZoom;
	}


	public CityViewport CityViewport;
	public ParallaxItem[] ParallaxItems;
	private Vector3 _oldCameraPostion;
	private float _oldCameraZoom;
	public float ZoomCoefficient = 1;

	public bool X_Axe = true;
	public bool Y_Axe = true;

	private Camera Camera
	{
		get
		{
			return CityViewport==null?null: CityViewport.Camera;
		}
	}

	private float CameraZoomLimit
	{
		get
		{
			return (CityViewport.MaxSize + CityViewport.MinSize) / 2;
		}
	}

	private float CameraZoom
	{
		get
		{
			// At or above the midpoint of MinSize and MaxSize the factor is ZoomCoefficient, and
			// below it the factor grows. For example, with MinSize 2, MaxSize 10 and Size 4 the
			// midpoint is 6, so the factor is 1 - (4 - 6) / 10 = 1.2.
			return (CityViewport.Size >= CameraZoomLimit ?
			                                    ZoomCoefficient
			                                    : ZoomCoefficient - (CityViewport.Size - CameraZoomLimit) / CityViewport.MaxSize);
		}
	}

	private void Start ()
	{
		_oldCameraPostion = Camera.transform.position;
		_oldCameraZoom = CameraZoom;
	}

	private void Update ()
	{
		// Objects move only on frames where the camera position has changed.
		if (_oldCameraPostion != Camera.transform.position)
		{
			var shift = (Camera.transform.position - _oldCameraPostion);
			foreach (var item in ParallaxItems)
			{
				var deltaHor = 0f;
				var deltaVer = 0f;

				if (item.MovebleObject == null)
				{
					continue;
				}

				var pos = item.MovebleObject.transform.position;
				if (X_Axe)
				{
					// An angle of 100 makes the object follow the camera shift fully; for example,
					// shift.x 2 with angle 50 moves it by 1.
					deltaHor = shift.x / 100 * item.HorizontalAngle;
				}
				
				if (Y_Axe)
				{
					deltaVer = shift.y / 100 * item.VercticalAngle;
				}

				// With ConsiderZoom, the height is scaled up by the previous zoom factor, shifted,
				// then divided by the current factor.
				item.MovebleObject.transform.position = item.ConsiderZoom? 
				                                            new Vector3(pos.x+deltaHor,(((pos.y*_oldCameraZoom)+deltaVer)/CameraZoom),pos.z) :
					                                       new Vector3(pos.x+deltaHor,pos.y+deltaVer,pos.z);

			}
			// Snapshots are taken after moving, so the next frame measures only new movement.
			_oldCameraPostion = Camera.transform.position;
			_oldCameraZoom = CameraZoom;
		}

	}
}
