/*
 * Shows the level badge of a building, with a number label and a sprite that swaps between a blue
 * flag and a red flag.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
    public class BuildingLevelIconComponent : MonoBehaviour
    {
        public Sprite LevelSpriteBlue;
        public Sprite LevelSpriteRed;
        public Text LevelTextNumber;
        public GameObject RedLevelAnimationObject;
        public Image _image;

        /// <summary>
        /// A true value picks the red sprite and turns the red animation on. A false value picks
        /// the blue sprite and turns the animation off.
        /// </summary>
        public void SetFlagState(bool requirementsSatisfied)
        {
            _image.sprite = requirementsSatisfied ? LevelSpriteRed : LevelSpriteBlue;
            // The animation object is optional on a badge.
            if (RedLevelAnimationObject != null)
                RedLevelAnimationObject.SetActive(requirementsSatisfied);
        }

        public void SetLevelNumber(int level)
        {
            LevelTextNumber.text = level.ToString();
        }
    }
}
