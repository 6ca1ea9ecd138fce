/*
 * A filter toggle for one MiniMapSortingType. Its sprite name and localization key are both built
 * from the enum name. Init gives the icon its own copy of the material, so tweening
 * "_EffectAmount" does not change other icons that share it. The previous copy is destroyed on
 * re-init and on destroy. Each IsEnabled change reports to the callback and tweens the effect.
 */
using System;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using DG.Tweening;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class MiniMapSortingItem : APropertyBindableBehaviour
{
    public enum MiniMapSortingType
    {
        Resources,
        Monsters,
        Ruins,
        Satellites,
        MonsterLairs
    }
    
    [SerializeField] private Image _icon;
    
    private Action<bool, MiniMapSortingType> onChangedCallback;
    private bool _isEnabled;
    private Material _materialInstance;
    public MiniMapSortingType SortingType { get; set; }

    [Bindable]
    private AsyncSprite Icon => IconPreloader.LoadExternalSprite(GetSpriteName());

    [Bindable] private string Name => GetName();
    
    public void Init(MiniMapSortingType sortingType, Action<bool, MiniMapSortingType> callback)
    {
        SortingType = sortingType;
        onChangedCallback = callback;
        var previousMaterial = _materialInstance;
        // A copy per instance, so the effect tween stays local to this icon.
        _materialInstance = new Material(_icon.material);
        _icon.material = _materialInstance;
        if (previousMaterial != null)
        {
            previousMaterial.DOKill();
            Destroy(previousMaterial);
        }
        // The callback fires right away with true, so the owner sees every filter start out
        // enabled.
        IsEnabled = true;
        MakeBindReadyAndRebindAll();
    }

    private void OnDestroy()
    {
        if (_materialInstance != null)
        {
            _materialInstance.DOKill();
            Destroy(_materialInstance);
            _materialInstance = null;
        }
    }

    public void OnClick()
    {
        IsEnabled = !IsEnabled;
    }

    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            _isEnabled = value;
            // The callback runs on every assignment, even when the value has not changed. Init
            // must set the callback before IsEnabled is first assigned.
            onChangedCallback.Invoke(_isEnabled, SortingType);
            
            _icon.material.DOKill();
            // Tweens to 0 when enabled and to 1 when disabled, over .3s.
            _icon.material.DOFloat(value ? 0 : 1, "_EffectAmount", .3f);
        }
    }

    private string GetSpriteName()
    {
        // For example, Ruins gives "minimap_filter_Ruins".
        return "minimap_filter_" + SortingType;
    }
    
    private string GetName()
    {
        // For example, Ruins looks up the key "MiniMapSortingRuins".
        return ScriptLocalization.Get("MiniMapSorting" + SortingType);
    }
}
