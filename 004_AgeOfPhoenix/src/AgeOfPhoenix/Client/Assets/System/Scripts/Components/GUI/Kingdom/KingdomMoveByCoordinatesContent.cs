/*
 * Popup content where the player types X and Y map coordinates and jumps the map view there. Show
 * clears both fields and the warning. Move loads the view at the parsed point and closes the popup
 * when both values are in range, and otherwise shows the warning. Update lets Enter move focus
 * from X to Y and submit from Y. The _enterPressed latch makes a held key act only once until it
 * is released.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using Map.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class KingdomMoveByCoordinatesContent : PopupContent
	{
		[SerializeField]
		private InputFieldEx _xPosition;

		[SerializeField]
		private InputFieldEx _yPosition;

		private bool _showWarning;

		private bool _enterPressed;

		[Bindable]
		public bool ShowWarning
		{
			get
			{
				return _showWarning;
			}
			private set
			{
				if (_showWarning != value)
				{
					_showWarning = value;
					RaisePropertyChanged("ShowWarning");
				}
			}
		}

		protected override void Show(object data)
		{
			_xPosition.text = string.Empty;
			_yPosition.text = string.Empty;
			_enterPressed = false;
			ShowWarning = false;
			base.Show(data);
			UpdateInfo();
		}

		public void Move()
		{
			if (ValidatePositions())
			{
				// int.Parse cannot fail here, because ValidatePositions has already parsed both
				// texts successfully.
				int x = int.Parse(_xPosition.text);
				int y = int.Parse(_yPosition.text);
				Game.State.MapManager.View.Load(new MapPoint(x, y));
				CloseSelf();
			}
			else
			{
				ShowWarning = true;
			}
		}

		private void UpdateInfo()
		{
			if (!string.IsNullOrEmpty(_xPosition.text) && !string.IsNullOrEmpty(_yPosition.text))
			{
				ShowWarning = !ValidatePositions();
			}
		}

		private bool ValidatePositions()
		{
			// X must be within 0..511 and Y within 0..1023, both bounds inclusive. For example, X
			// "512" or Y "-1" is rejected.
			return ValidatePosition(_xPosition.text, 0, 511) && ValidatePosition(_yPosition.text, 0, 1023);
		}

		private bool ValidatePosition(string strValue, int minValue, int maxValue)
		{
			int value;
			// Empty or non-numeric text fails TryParse, so it counts as invalid rather than
			// throwing.
			return int.TryParse(strValue, out value) && value >= minValue && value <= maxValue;
		}

		private void Update()
		{
			if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
			{
				// Without this latch, every frame in which GetKeyDown reported Enter would act
				// again; it is cleared only on key release below.
				if (!_enterPressed)
				{
					if (_xPosition.IsSelected)
					{
						// Enter in an empty X field does nothing.
						if (!string.IsNullOrEmpty(_xPosition.text))
						{
							_yPosition.ActivateInputField();
						}
					}
					else if (_yPosition.IsSelected && !string.IsNullOrEmpty(_xPosition.text) && !string.IsNullOrEmpty(_yPosition.text))
					{
						Move();
					}
					_enterPressed = true;
				}
			}
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter))
			{
				_enterPressed = false;
			}
		}
	}
}
