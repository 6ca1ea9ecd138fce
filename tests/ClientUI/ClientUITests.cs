/*
 * Covers three UI pieces built directly on GameObjects: SmartSlider's thousands-separated texts,
 * AllianceBannerScrollItem's use of atlas sprite references, and TextEx turning "X:Y" coordinates
 * in text into clickable location links while leaving a decimal pair alone. Private fields are set
 * by reflection. Clicks are simulated by laying out the text with its generator and clicking the
 * middle of a character's quad.
 */
using System.Reflection;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests.ClientUI
{
    [Collection("Engine")]
    public class ClientUITests
    {
        [Fact]
        public void SliderShowsItsAmountsWithThousandsSeparatorsAndReadsTypedOnesBack()
        {
            var root = new GameObject("SmartSlider", typeof(RectTransform));
            // The Slider component sits on a child named "Slider", added before SmartSlider
            // itself.
            var handle = new GameObject("Slider", typeof(RectTransform));
            handle.transform.SetParent(root.transform, false);
            handle.AddComponent<Slider>();
            var slider = root.AddComponent<SmartSlider>();

            // A maximum of 1234567 is expected to show as "1,234,567"; typing "12,345" sets Value
            // to 12345, and the text reads back unchanged.
            slider.Init(1234567);
            slider.ValueText = "12,345";

            Assert.Equal(12345UL, slider.Value);
            Assert.Equal("12,345", slider.ValueText);
            Assert.Equal("1,234,567", slider.MaxValueText);
            Object.DestroyImmediate(root);
        }

        [Fact]
        public void BannerItemShowsItsSpriteAndHoldsOnlyTheSpriteItShows()
        {
            // RefsCount and Refs show which of the atlas's sprites are currently held.
            var atlas = new UnityTextureAtlas(EternalLifetime.Instance);
            Sprite first = MakeSprite("logo_1");
            Sprite second = MakeSprite("logo_2");
            var item = new GameObject("AllianceBannerScrollItem").AddComponent<AllianceBannerScrollItem>();
            var image = new GameObject("Image", typeof(RectTransform)).AddComponent<Image>();
            typeof(AllianceBannerScrollItem).GetField("image", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(item, image);

            item.SetInfo(1, atlas.GetSprite(first), null);
            Assert.Same(first, image.sprite);
            Assert.Equal(1, atlas.RefsCount);

            // Showing the second sprite must release the first, leaving only the second in Refs.
            item.SetInfo(2, atlas.GetSprite(second), null);
            Assert.Same(second, image.sprite);
            Assert.Equal(new[] { atlas.GetSprite(second) }, atlas.Refs);

            // Destroying the image drops the last held reference, leaving none.
            Object.DestroyImmediate(image.gameObject);
            Assert.Equal(0, atlas.RefsCount);
            Object.DestroyImmediate(item.gameObject);
        }

        [Fact]
        public void ChatTextTurnsCoordinatesIntoALinkThatReportsItsLocationWhenClicked()
        {
            var text = new GameObject("Text", typeof(RectTransform)).AddComponent<TextEx>();
            ((RectTransform)text.transform).sizeDelta = new Vector2(1000f, 40f);
            object clicked = null;
            text.OnClickEvent.AddListener(value => clicked = value);

            text.text = "Meet at 12:34 now";
            // "12:34" is rewritten as an underlined white link reading "X:12, Y:34".
            Assert.Equal("Meet at <u><color=#FFFFFF>X:12, Y:34</color></u> now", text.text);

            // A click on "now", outside the link, must report nothing.
            Click(text, text.text.IndexOf("now"));
            Assert.Null(clicked);

            Click(text, text.text.IndexOf("X:12"));
            var location = Assert.IsType<KingdomLocation>(clicked);
            Assert.Equal(12, location.X);
            Assert.Equal(34, location.Y);
            Object.DestroyImmediate(text.gameObject);
        }

        [Fact]
        public void ChatTextLeavesADecimalNumberPairAsTextAndStillLinksTheCoordinatesAfterIt()
        {
            var text = new GameObject("Text", typeof(RectTransform)).AddComponent<TextEx>();

            // "1.5:2" holds a colon between numbers but one of them is decimal, so it stays plain
            // text, while the later "12:34" is still linked.
            text.text = "Mix 1.5:2 and meet at 12:34";
            Assert.Equal("Mix 1.5:2 and meet at <u><color=#FFFFFF>X:12, Y:34</color></u>", text.text);
            Object.DestroyImmediate(text.gameObject);
        }

        private static Sprite MakeSprite(string name)
        {
            // A 4 by 4 texture, used whole, with its pivot at the centre.
            Sprite sprite = Sprite.Create(new Texture2D(4, 4), new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
            sprite.name = name;
            return sprite;
        }

        /// <summary>
        /// Clicks the middle of the character's laid-out quad (the text sits at the screen origin).
        /// </summary>
        private static void Click(TextEx text, int charIndex)
        {
            TextGenerator generator = text.cachedTextGenerator;
            generator.Populate(text.text, text.GetGenerationSettings(text.rectTransform.rect.size));
            // Each character has four vertices in verts, so charIndex * 4 and charIndex * 4 + 2
            // are opposite corners and their midpoint is the character's centre.
            Vector3 topLeft = generator.verts[charIndex * 4].position;
            Vector3 bottomRight = generator.verts[charIndex * 4 + 2].position;
            // The handler is called directly with a pointer event built on the current
            // EventSystem, not through input.
            text.OnPointerClick(new PointerEventData(EventSystem.current) { position = (topLeft + bottomRight) / 2f });
        }
    }
}
