/*
 * Links kingdom map coordinates to the UI and to other forms of the same point. Open asks for
 * confirmation before moving the map view, and TryOpen allows that only inside the player's own
 * kingdom. The remaining methods convert between locations, display text, Vector2 and fractions of
 * the kingdom map.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
    public static class KingdomLocationEx
    {
        public static void Open(this KingdomLocation location)
        {
            var popupData = new GoToCoordinatesConfirmContent.Data
            {
                Location = location,
                SuccessCallback = () =>
                {
                    // Runs only when the popup invokes its success callback: the UI is closed
                    // first, then the map view loads the location.
                    Game.UI.Manager.CloseAll();
                    Game.State.MapManager.View.Load(location);
                }
            };
            Game.UI.OpenPopup(PopupId.GoToCoordinatesConfirmPopup, popupData);
        }

        public static void TryOpen(this KingdomLocation location, int kingdomId)
        {
            // Compares with the kingdom in the start user info; on a mismatch a localized error is
            // shown instead of the popup.
            if (kingdomId == Game.State.StartUserInfo.KingdomId)
                location.Open();
            else Game.UI.Manager.ShowError(I2.Loc.ScriptLocalization.ErrorMessages.UserInAnotherKingdom);
        }

        public static string ToShortString(this KingdomLocation location)
        {
            return location == null
                ? string.Empty
                : $"X: {location.X}, Y: {location.Y}";
        }

        public static string ToTagString(this KingdomLocation location)
        {
            return location == null
                ? string.Empty
                : $"{location.X}:{location.Y}";
        }

        public static Vector2 ToVector2(this KingdomLocation location)
        {
            return new Vector2(location.X, location.Y);
        }

        public static Vector2 To01Vector(this KingdomLocation location)
        {
            // Divides by the map size as floats, so an X equal to half the map width gives 0.5.
            // Unlike the string helpers, this expects a non-null location.
            return new Vector2(location.X / (float)GDConsts.KingdomMapWidth, location.Y / (float)GDConsts.KingdomMapHeight);
        }

        public static KingdomLocation UnitVectorToKingdomLocation(this Vector2 point)
        {
            // Clamping first keeps the result on the map: x = 1.3 becomes 1 and gives the full
            // width, and x = -0.2 becomes 0. The int cast then truncates, so 0.5 of a width of 7
            // gives 3.
            point = new Vector2(Mathf.Clamp01(point.x), Mathf.Clamp01(point.y));
            return new KingdomLocation(
                (int) (point.x * GDConsts.KingdomMapWidth),
                (int) (point.y * GDConsts.KingdomMapHeight));
        }
    }
}
