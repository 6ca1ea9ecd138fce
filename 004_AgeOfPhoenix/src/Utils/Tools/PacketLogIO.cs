namespace Utils.Tools
{
    /// <summary>
    /// Which way a packet in NetLogs went: a call sent, a response or a notification received.
    /// </summary>
    public enum PacketLogIO
    {
        Call,
        Response,
        Notify
    }
}
