/*
 * Shows a ColorData item in an infinity scroll by tinting the serialized Image, then passes data
 * and click callback to the base content.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI
{
    public class ColorContent : InfinityScrollContent
    {
        [SerializeField] private Image image;

        public override void InitContent(InfinityScrollData data, System.Action<InfinityScrollContent> onItemClick)
        {
            image.color = (data as ColorData).Color;
            base.InitContent(data, onItemClick);
        }
    }
}
