// Stand-in for the WebSocket class of the "Simple Web Sockets for Unity WebGL" sample (global class WebSocket). Only
// the WebGL build connects over WebSocket, and the server stand-in speaks plain TCP: connecting fails with an error.
using System;
using System.Collections;

/// <summary>
/// A WebSocket client driven by coroutines.
/// </summary>
public class WebSocket
{
    private readonly Uri _url;

    public WebSocket(Uri url)
    {
        _url = url;
    }

    public string error { get; private set; }

    public IEnumerator Connect()
    {
        error = "WebSocket connections are not available: " + _url;
        yield break;
    }

    public void Send(byte[] buffer)
    {
    }

    public byte[] Recv()
    {
        return null;
    }

    public void Close()
    {
    }
}
