/*
 * Makes a city UI button lockable. Each instance registers with the city buttons manager on Awake
 * and starts Active; SetState switches it. Inactive greys it out: alpha from the inspector
 * settings, no interaction, an optional lock overlay, a grayscale shader on child images, the
 * _EffectAmount value on meshes and raw images, and disabled animators. Active undoes this through
 * the child lists cached by the first Hide. Clicking while inactive opens a localized locked
 * message, and the hint text is keyed by Kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Binding;

public class CityButton : APropertyBindableBehaviour, IPointerClickHandler, IHintInfo
{
    /// <summary>
    /// Inspector settings for how the button looks while inactive.
    /// </summary>
    [Serializable]
    public class LockedState
    {
        public enum LockButtonImage
        {
            None,
            Big,
            Small
        }

        /// <summary>
        /// The enum name is appended to the resource path in Hide; None adds no overlay.
        /// </summary>
        public LockButtonImage LockImage;
        [Range(0, 1)]
        public float Alpha;
        [Range(0, 1)]
        public float GrayscaleValue = 1.0f;
    }

    public ButtonKind Kind;
    [SerializeField]
    private LockedState _lockedState;
    
    private Shader _grayscaleShader;
    private CityButtonsManager.CityButtonState _state;
    private CanvasGroup _canvasGroup;
    private List<Image> _graphicsList;
    private List<MeshRenderer> _meshesList;
    private List<RawImage> _rawImagesList;
    private List<Animator> _animsList;
    private GameObject _lockimage;

    void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
    {
        // Clicks on an active button do nothing here.
        if( _state == CityButtonsManager.CityButtonState.Inactive )
        {
            Game.UI.OpenPopup( PopupId.OkDialogPopUp, new OkContent.Data
            {
                Content = I2.Loc.ScriptLocalization.Campaign_ButtLock_Message
            } );
        }
    }

    private void Awake()
    {
        // Hide compares materials against this shader so each image's material is replaced only
        // once.
        _grayscaleShader = Shader.Find("VFX/UI/Grayscale");
        _state = CityButtonsManager.CityButtonState.Active;
        Game.State.CityButtonsManager.Register(this);
    }

    private void OnEnable()
    {
        // An inactive button that gets enabled again reapplies its locked look.
        if(_state == CityButtonsManager.CityButtonState.Inactive)
        {
            Hide();
        }
    }

    public void SetState(CityButtonsManager.CityButtonState newState)
    {
        var prevState = _state;
        _state = newState;

        // Show runs only on a change into Active, while Hide runs on every Inactive call and
        // rebuilds the lock overlay each time.
        if((newState == CityButtonsManager.CityButtonState.Active) && (prevState != CityButtonsManager.CityButtonState.Active))
        {
            Show();
        }

        if(newState == CityButtonsManager.CityButtonState.Inactive)
        {
            Hide();
        }
    }

    private void Show()
    {
        gameObject.SetActive(true);
        Destroy(_lockimage);

        // These lists stay null until the first Hide, so a button that was never hidden skips all
        // resets.
        if(_graphicsList != null)
        {
            _graphicsList.ForEach(i => i.material.SetFloat("_EffectAmount", 0f));
        }

        if(_meshesList != null)
        {
            _meshesList.ForEach(i => i.material.SetFloat("_EffectAmount", 0f));
        }

        if(_rawImagesList != null)
        {
            _rawImagesList.ForEach(i => i.material.SetFloat("_EffectAmount", 0f));
        }
        
        if(_animsList != null)
        {
            _animsList.ForEach(a => a.enabled = true);
        }

        if(_canvasGroup != null)
        {
            _canvasGroup.alpha = 1f;
            _canvasGroup.interactable = true;
        }
    }

    private void Hide()
    {
        // Alpha 0 deactivates the object, but the rest still runs so it is greyed out when shown
        // again.
        if(_lockedState.Alpha == 0)
        {
            gameObject.SetActive(false);
        }

        if(_canvasGroup == null)
        {
            // The CanvasGroup is added on the first Hide if missing and then kept for Show.
            _canvasGroup = gameObject.GetOrAddComponent<CanvasGroup>();
        }
        _canvasGroup.interactable = false;
        _canvasGroup.alpha = _lockedState.Alpha;
        
        Destroy(_lockimage);
        if(_lockedState.LockImage != LockedState.LockButtonImage.None)
        {
            // Prefab path comes from the enum name, e.g. Big gives UIPrefabs/Misc/LockImageBig;
            // the overlay is offset 15 units outward on each side from its anchors.
            _lockimage = (GameObject)Instantiate(Resources.Load("UIPrefabs/Misc/LockImage" + _lockedState.LockImage));
            _lockimage.transform.SetParent(transform, false);
            _lockimage.GetComponent<RectTransform>().offsetMax = Vector2.one * 15f;
            _lockimage.GetComponent<RectTransform>().offsetMin = Vector2.one * -15f;
            _lockimage.transform.localScale = Vector3.one;
        }

        // Child components are collected once, on the first Hide, and reused; children added later
        // are not covered.
        if(_graphicsList == null)
        {
            _graphicsList = new List<Image>();
            _graphicsList = GetComponentsInChildren<Image>().ToList();
        }
        _graphicsList.ForEach(i =>
        {
            // Entries can be null if a cached child has since been destroyed.
            if(i != null)
            {
                // Each image gets its own grayscale material once. Show only resets _EffectAmount to 0
                // on it and does not restore the original material.
                if(i.material.shader != _grayscaleShader)
                {
                    i.material = new Material(_grayscaleShader);
                }
                i.material.SetFloat("_EffectAmount", _lockedState.GrayscaleValue);
            }
        });

        if(_meshesList == null)
        {
            _meshesList = new List<MeshRenderer>();
            _meshesList = GetComponentsInChildren<MeshRenderer>().ToList();
        }
        // Renderer.material returns a per-renderer instance, so only this button's meshes change.
        _meshesList.ForEach(m => m.material.SetFloat("_EffectAmount", _lockedState.GrayscaleValue));

        if(_rawImagesList == null)
        {
            _rawImagesList = new List<RawImage>();
            _rawImagesList = GetComponentsInChildren<RawImage>().ToList();
        }
        _rawImagesList.ForEach(r => r.material.SetFloat("_EffectAmount", _lockedState.GrayscaleValue));

        if(_animsList == null)
        {
            _animsList = new List<Animator>();
            _animsList = GetComponentsInChildren<Animator>().ToList();
        }
        // Animators stay disabled while locked and are re-enabled by Show.
        _animsList.ForEach(a => a.enabled = false);
    }
    
    public string GetHintText()
    {
        // The hint key is HINT_ followed by the Kind enum name.
        return I2.Loc.ScriptLocalization.Get(string.Format("HINT_{0}", Kind));
    }
}
