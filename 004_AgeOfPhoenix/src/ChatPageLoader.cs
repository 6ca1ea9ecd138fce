/*
 * A button row that asks for an older page of chat messages. Init places it under the given parent
 * and remembers the time of the container's message, and a click passes that time to the callback.
 * IsLoadingState blocks repeat clicks until the owner calls SetLoadingState(false).
 */
using System;
using Binding;
using UnityEngine;

public class ChatPageLoader : APropertyBindableBehaviour
{
  private Action<long> _onClick;
  private long _lastMessageTime;

  [Bindable]
  private bool IsLoadingState { get; set; }

  public void Init(Transform parenTransform, Action<long> onClick, ChatMessageContainer container)
  {
    this._onClick = onClick;
    this._lastMessageTime = container.Message.TimeUtcTicks;
    this.IsLoadingState = false;
    this.transform.SetParent(parenTransform, false);
    this.gameObject.SetActive(true);
    this.MakeBindReadyAndRebindAll();
  }

  public void InitForce()
  {
    this.IsLoadingState = false;
    this.gameObject.SetActive(true);
    this.MakeBindReadyAndRebindAll();
  }

  public void OnButtonClick()
  {
    // Clicks are ignored while a page is loading; the loading state is bound before the callback
    // runs, so the UI shows it at once.
    if (this.IsLoadingState)
      return;
    this.IsLoadingState = true;
    this.RebindAll();
    if (this._onClick == null)
      return;
    this._onClick(this._lastMessageTime);
  }

  public void SetLoadingState(bool loading)
  {
    this.IsLoadingState = loading;
    // When loading ends, the loader moves to the end of its parent's children.
    if (!loading)
      this.transform.SetAsLastSibling();
    this.RebindAll();
  }

  public class PageLoaderData
  {
    public bool IsLoading;
  }
}
