namespace AgeOfPhoenix.Client.System.Scripts.RPC.Channel {
    /// <summary>
    /// Why a transport closed, by the WebSocket close codes; TransportException carries one and
    /// gives its message.
    /// </summary>
    public enum CloseStatusCode : ushort {
        ProtocolError = 1002,
        UnsupportedData = 1003,
        Abnormal = 1006,
        InvalidData = 1007,
        PolicyViolation = 1008,
        TooBig = 1009,
        MandatoryExtension = 1010,
        ServerError = 1011,
        TlsHandshakeFailure = 1015
    }
}
