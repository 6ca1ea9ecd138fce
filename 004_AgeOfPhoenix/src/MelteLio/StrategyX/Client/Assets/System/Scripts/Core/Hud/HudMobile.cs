/*
 * Mobile HUD that keeps a bottom panel and one top panel per game state (city, kingdom, kingdoms
 * map). Hiding turns them all off; showing and state switches turn on the bottom panel and the top
 * panel for the current state. The kingdoms-map panel is optional and null-checked everywhere; the
 * other panels must be assigned.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud
{
    public class HudMobile : HudBase
    {
        [SerializeField]
        private CityDragPanel _cityDragPanel;
        [SerializeField]
        private Transform TopCityHud;
        [SerializeField]
        private Transform TopKingdomHud;
        [SerializeField]
        private Transform TopKingdomsMapHud;
        [SerializeField]
        private Canvas BottomHud;

        public override void Init(Camera camera)
        {
            CanvasRoot.worldCamera = camera;
        }

        /// <summary>
        /// Turns off the bottom panel and every top panel.
        /// </summary>
        public override void HideHud()
        {
            BottomHud.gameObject.SetActive(false);
            TopCityHud.gameObject.SetActive(false);
            TopKingdomHud.gameObject.SetActive(false);
            if (TopKingdomsMapHud != null)
            {
                TopKingdomsMapHud.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Only the panel matching the current state is turned on; other top panels keep whatever
        /// state they had.
        /// </summary>
        public override void ShowHud()
        {
            BottomHud.gameObject.SetActive(true);
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState == GameState.City)
            {
                TopCityHud.gameObject.SetActive(true);
            }
            else if (AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState == GameState.Kingdom)
            {
                TopKingdomHud.gameObject.SetActive(true);
            }
            else if (AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState == GameState.KingdomsMap)
            {
                if (TopKingdomsMapHud != null)
                {
                    TopKingdomsMapHud.gameObject.SetActive(true);
                }
            }
        }
        
        /// <summary>
        /// Leaves exactly one top panel active for City, Kingdom or KingdomsMap; any other state
        /// leaves the panels as they are. The bottom panel is not touched here.
        /// </summary>
        public override void SwitchState(GameState state)
        {
            if (state == GameState.City)
            {
                TopCityHud.gameObject.SetActive(true);
                TopKingdomHud.gameObject.SetActive(false);
                if (TopKingdomsMapHud != null)
                {
                    TopKingdomsMapHud.gameObject.SetActive(false);
                }
            }
            else if (AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState == GameState.Kingdom)
            {
                TopCityHud.gameObject.SetActive(false);
                TopKingdomHud.gameObject.SetActive(true);
                if (TopKingdomsMapHud != null)
                {
                    TopKingdomsMapHud.gameObject.SetActive(false);
                }
            }
            else if (AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState == GameState.KingdomsMap)
            {
                TopCityHud.gameObject.SetActive(false);
                TopKingdomHud.gameObject.SetActive(false);
                if (TopKingdomsMapHud != null)
                {
                    TopKingdomsMapHud.gameObject.SetActive(true);
                }
            }
        }
    }
}
