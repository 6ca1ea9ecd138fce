/*
 * Drives one hero class entry that offers a male and a female skin. Init derives both skin ids
 * from prefabIndex, and a click reports the chosen id together with the group index to the owner's
 * callback. UpdateState stores the chosen id and rebinds the chosen flags.
 */
using System;
using System.Collections.Generic;
using Binding;
using UnityAsyncSprite = UnityEngine.AsyncSprite;
using AgeOfPhoenix.Client.System.Scripts;

public class SkinClassItem : APropertyBindableBehaviour
{
    private uint _maleItem;
    private uint _femaleItem;
    /// <summary>
    /// Starts at 0, so before UpdateState the entry for prefabIndex 0 shows its male skin as
    /// chosen.
    /// </summary>
    private uint _choosenIndex;
    private int _groupIndex;
    private Action<uint, int> _onClickAction;

    [Bindable]
    private UnityAsyncSprite CategoryIcon
    {
        // The class icon is looked up with the male skin id.
        get { return IconPreloader.LoadHeroClassIcon((HeroKind)_maleItem); }
    }
    [Bindable]
    private UnityAsyncSprite MaleIcon
    {
        get { return IconPreloader.LoadHeroAvatar((HeroKind)_maleItem); }
    }
    [Bindable]
    private UnityAsyncSprite FemaleIcon
    {
        get { return IconPreloader.LoadHeroAvatar((HeroKind)_femaleItem); }
    }
    [Bindable]
    private bool IsMaleSkinChoosen
    {
        get { return _choosenIndex == _maleItem; }
    }
    [Bindable]
    private bool IsFemaleSkinChoosen
    {
        get { return _choosenIndex == _femaleItem; }
    }
    [Bindable]
    private string GroupIndex
    {
        get { return _groupIndex.ToString(); }
    }

    public void Init(uint prefabIndex, List<UnityAsyncSprite> sprites, Action<uint, int> onClickAction, int groupIndex)
    {
        _groupIndex = groupIndex;
        // Skins come in pairs; for example, prefabIndex 3 gives male id 6 and female id 7.
        _maleItem = 2 * prefabIndex;
        _femaleItem = _maleItem + 1;
        _onClickAction = onClickAction;
        MakeBindReadyAndRebindAll();
    }

    public void OnClick(uint index)
    {
        _onClickAction(index, _groupIndex);
    }
    
    public void UpdateState(uint index)
    {
        _choosenIndex = index;
        RebindAll();
    }

    public void OnFemaleClick()
    {
        OnClick(_femaleItem);
    }
    
    public void OnMaleClick()
    {
        OnClick(_maleItem);
    }
}
