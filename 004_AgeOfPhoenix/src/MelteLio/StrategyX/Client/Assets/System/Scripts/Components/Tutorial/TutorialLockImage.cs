/*
 * Full-screen graphic that catches input during tutorials. It is built once from a prefab, kept
 * across scene loads, parented to the UI and drawn by the UI camera at sorting order 20 on
 * UI_Base. Lock makes it a raycast target with a faint 5% black tint; Hide makes it fully
 * transparent and lets clicks pass. Clicks received while locked are sent to OnClickLictener,
 * which callers assign.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    public class TutorialLockImage : MaskableGraphic, IPointerClickHandler, ICanvasRaycastFilter {
        private static TutorialLockImage _instance;

        /// <summary>
        /// A single delegate; callers assign it rather than add to it, so the last assignment wins.
        /// </summary>
        public Action<PointerEventData> OnClickLictener;        

        public static TutorialLockImage GetInstance() {
            if (_instance == null) {
                var prefab = Resources.Load<GameObject>("CampaignTutorialLockImage");
                var o = Instantiate(prefab);
                DontDestroyOnLoad(o);
                _instance = o.GetComponent<TutorialLockImage>();
                // Hidden before Init so the new instance does not block input until Lock is
                // called.
                _instance.Hide();  
                _instance.Init();
                _instance.transform.position = Vector3.zero;
                _instance.transform.localScale = Vector3.one;
            }

            return _instance;
        }

        private void Init() {            
            var canvas = GetComponent<Canvas>();
            transform.SetParent(UI.transform);
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = UI.Camera;
            canvas.overrideSorting = true;
            canvas.sortingLayerName = "UI_Base";
            canvas.sortingOrder = 20;
        }

        public void OnPointerClick(PointerEventData eventData) {
            OnClickLictener?.Invoke(eventData);           
        }

        public void Lock() {
            raycastTarget = true;
            color = new Color(0f, 0f, 0f, 0.05f);
        }

        public void Hide() {
            raycastTarget = false;
            color = new Color(0, 0, 0, 0);
        }

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) {
            // Every point counts as inside, so the whole graphic blocks clicks whenever it is a
            // raycast target.
            return true;
        }
    }
}
