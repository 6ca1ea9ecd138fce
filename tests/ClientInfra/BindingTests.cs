/*
 * Checks that a quest-animation binder, pointed by reflection at a widget's Selected member, opens
 * its panel from scale 0 to 1 when Selected turns true. It also checks that after the widget is
 * destroyed, a later change no longer reaches the panel. Frames are stepped after each change so
 * the binder has time to act.
 */
using System.Reflection;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Xunit;

namespace Tests.ClientInfra
{
    [Collection("Engine")]
    public class BindingTests
    {
        [Fact]
        public void BinderShowsARaisedChangeUntilItsWidgetIsDestroyed()
        {
            var widget = new GameObject("MarkerTypeItem").AddComponent<MarkerTypeItem>();
            var panel = new GameObject("QuestPanel");
            // The panel stays inactive while the binder's private fields are set below, so the
            // binder is activated only once its target, path, transform and curves are all in
            // place.
            panel.SetActive(false);
            var binder = panel.AddComponent<TownTopUIPanelQuestAnimationBinder>();
            // A linear curve from 0 at time 0 to 1 at time 1 serves for both opening and closing,
            // so a settled panel sits at exactly 0 or 1.
            var curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
            SetField(typeof(ABinder), binder, "_target", widget);
            SetField(typeof(ABinder), binder, "_path", "Selected");
            SetField(binder.GetType(), binder, "_targetTransform", panel.transform);
            SetField(binder.GetType(), binder, "_openCurve", curve);
            SetField(binder.GetType(), binder, "_closeCurve", curve);
            panel.SetActive(true);

            widget.Init(KingdomMarkerType.Red);
            RunFrames();
            // After Init, Selected is still false, so the panel is expected closed at scale 0.
            Assert.Equal(0f, panel.transform.localScale.x);

            widget.Selected = true;
            RunFrames();
            Assert.Equal(1f, panel.transform.localScale.x);

            // Destroy takes effect at the end of a frame, so frames run before Selected changes;
            // the scale staying at 1 shows the destroyed widget's change was not followed.
            Object.Destroy(widget.gameObject);
            RunFrames();
            widget.Selected = false;
            RunFrames();
            Assert.Equal(1f, panel.transform.localScale.x);

            Object.DestroyImmediate(panel);
        }

        private static void RunFrames()
        {
            // Five steps of 0.5 seconds give 2.5 seconds of game time, more than the one second
            // the curve spans.
            for (var i = 0; i < 5; i++)
                EngineLoop.Step(0.5f);
        }

        private static void SetField(System.Type type, object target, string name, object value)
        {
            // The field is looked up on the type passed in, because private fields declared on a
            // base class such as ABinder are not returned when searching the derived type.
            type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
