/*
 * Switches global shader keywords for tree animation and ground climate zones to follow the
 * Shadows setting, once at start and again on every settings change.
 */
namespace Map.View.Controllers
{
    using UnityEngine;
    
    public class MapViewShaderQualityController : MapViewController
    {
        protected override void Initialize()
        {
            GameContextProvider.SettingsProvider.SubscribeOnChange(LifeTime, UpdateQuality);

            UpdateQuality();
        }

        private void UpdateQuality()
        {
            // Each ON keyword is paired with its OFF keyword, so exactly one keyword of each pair
            // is enabled at a time.
            if(GameContextProvider.SettingsProvider.Shadows)
            {
                Shader.EnableKeyword("TREE_ANIMATION_ON");
                Shader.DisableKeyword("TREE_ANIMATION_OFF");
                Shader.EnableKeyword("GROUND_CLIMATZONE_ON");
                Shader.DisableKeyword("GROUND_CLIMATZONE_OFF");
            }
            else
            {
                Shader.DisableKeyword("TREE_ANIMATION_ON");
                Shader.EnableKeyword("TREE_ANIMATION_OFF");
                Shader.DisableKeyword("GROUND_CLIMATZONE_ON");
                Shader.EnableKeyword("GROUND_CLIMATZONE_OFF");
            }                                                     
        }
    }
}
