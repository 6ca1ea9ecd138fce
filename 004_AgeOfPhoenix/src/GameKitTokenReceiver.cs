/*
 * One-shot, scene-persistent component that passes a received token message to
 * GameCenterService.CreateRequest, then to the callback given to Init.
 */
using System;
using System.Collections;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class GameKitTokenReceiver : MonoBehaviour
{
    private static GameKitTokenReceiver _instance;
    private Action<string> onReceiveCallback;
    
    /// <summary>
    /// Each call creates a new receiver and overwrites _instance.
    /// </summary>
    public static void Init(Action<string> callback)
    {
        var gameObject = new GameObject("GameKitTokenReceiver", typeof(GameKitTokenReceiver));
        DontDestroyOnLoad(gameObject);
        _instance = gameObject.GetComponent<GameKitTokenReceiver>();
        _instance.onReceiveCallback = callback;
    }

    private void Start()
    {
        StartCoroutine(WaitAndAsk());
    }

    private IEnumerator WaitAndAsk()
    {
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Builds the Game Center request before invoking the callback, so the callback can already
    /// read RegistrationRequest. The object then destroys itself.
    /// </summary>
    private void ReceiveToken(string message)
    {
        AgeOfPhoenix.Client.System.Scripts.GameCenter.GameCenterService.Instance.CreateRequest(message);
        if (onReceiveCallback != null)
        {
            onReceiveCallback(message);
        }
        Destroy(gameObject);
    }
}
