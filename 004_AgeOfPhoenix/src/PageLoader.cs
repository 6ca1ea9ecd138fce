/*
 * A bindable loader element that is either idle or loading; Init parents it and starts in the
 * loading state, while InitForce shows it idle.
 */
using System;
using Binding;
using UnityEngine;

public class PageLoader : APropertyBindableBehaviour
{
    [Bindable]
    private bool IsLoadingState { get; set; }

    public Action OnClick;

    public void Init(Transform parenTransform)
    {
        IsLoadingState = true;
        transform.SetParent(parenTransform, false);
        gameObject.SetActive(true);
        MakeBindReadyAndRebindAll();
    }

    public void InitForce()
    {
        IsLoadingState = false;
        gameObject.SetActive(true);
        MakeBindReadyAndRebindAll();
    }

    public void OnButtonClick()
    {
        // Clicks are ignored while loading, and the loading state is set before OnClick runs, so
        // repeated clicks cannot start a second load.
        if (IsLoadingState) return;
        IsLoadingState = true;
        RebindAll();
        if (OnClick != null) OnClick();
    }

    public void SetLoadingState(bool loading)
    {
        IsLoadingState = loading;
        if (!loading)
        {
            // When loading ends, the loader moves to the end of its parent, after any items added
            // in the meantime.
            transform.SetAsLastSibling();
        }
        RebindAll();
    }

    public class PageLoaderData
    {
        public bool IsLoading;
    }
}
