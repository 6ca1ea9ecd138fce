/*
 * Colors the banners on NPC citadel cells from the alliance banner in the cell's data. On each
 * cell add or update from the cell controller, it finds that cell's view and waits until the view
 * is ready. It then sets the color on the banner component of the view's transform, or disables
 * the banner when there is no alliance banner. The ready subscription is bound to the view's own
 * lifetime.
 */
using MelteLio.StrategyX.Common.Api;
using Map.Objects;
using Map.Providers;
using Map.View.Components;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Map.View.Controllers
{
    public class MapViewCitadelBannerColorController : MapViewController
    {
        private MapViewCellController _cellController;
        private MapUserDataProvider _userData;

        protected override void Initialize()
        {
            base.Initialize();
            _userData = Context.UserData;
            _cellController = Get<MapViewCellController>();
            _cellController.SubscribeOnAdd(LifeTime, CellHandler);
            _cellController.SubscribeOnUpdated(LifeTime, CellHandler);
        }

        private void CellHandler(MapCell mapCell)
        {
            if (mapCell.ObjectType == KingdomCellObjectType.NpcCitadel && mapCell.Data != null)
            {
                // Both signals fire only after the cell controller holds a view for the point, so
                // this lookup finds the view that was just set up.
                var cell = _cellController.Get(mapCell.Point);
                var port = cell.Lifetime;
                // Nothing is subscribed when the view has no lifetime.
                if (port != null)
                {
                    cell.SubscribeOnViewReady(port, (transform) =>
                    {
                        var component = transform.GetComponent<MapViewCityBannerComponent>();
                        if (component != null)
                        {
                            SetColor(component, mapCell);
                        }
                    });
                }
            }
        }

        private void SetColor(MapViewCityBannerComponent component, MapCell mapCell)
        {
            var allianceInfo = mapCell.Data.ContextAllianceInfoCropped;
            // Property pattern: true only when both the alliance info and its banner are non-null.
            if (allianceInfo is { AllianceBanner:{} })
            {
                component.Color = GetColorById(allianceInfo.AllianceBanner.AllianceColorCode);
                component.Enable = true;
            }
            else
            {
                component.Enable = false;
            }
        }

        private Color GetColorById(int id)
        {
            var colors = AgeOfPhoenix.Client.Assets.System.Core.Game.UI.bannerColors;
            if (colors == null || colors.Length == 0)
            {
                return Color.white;
            }
            // Codes are one-based and clamped. With 8 colors, code 0 reads index 0 and code 12
            // reads index 7.
            id = Mathf.Clamp(id, 1, colors.Length);

            return colors[id-1];
        }
    }
}
