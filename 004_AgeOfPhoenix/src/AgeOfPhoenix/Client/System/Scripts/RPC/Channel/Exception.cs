/*
 * Defines the exception used for transport failures, which carries a CloseStatusCode and takes its
 * text from GetMessage when no message is given.
 */
using System;

namespace AgeOfPhoenix.Client.System.Scripts.RPC.Channel {
    public class TransportException : Exception {
        private CloseStatusCode _code;

        internal TransportException(CloseStatusCode code, string message)
            : this(code, message, null) { }

        internal TransportException(CloseStatusCode code, Exception innerException)
            : this(code, null, innerException) { }

        /// <summary>
        /// The code is stored in a field, but only the message and the inner exception reach the
        /// base class.
        /// </summary>
        internal TransportException(CloseStatusCode code, string message, Exception innerException)
            : base(message ?? code.GetMessage(), innerException) {
            _code = code;
        }
    }

    public static class Ext {
        /// <summary>
        /// Maps each known close code to fixed English text. Any other code gives an empty string,
        /// and the constructor then uses that empty string as the message.
        /// </summary>
        public static string GetMessage(this CloseStatusCode code) {
            if (code == CloseStatusCode.ProtocolError)
                return "A WebSocket protocol error has occurred.";
            if (code == CloseStatusCode.UnsupportedData)
                return "Unsupported data has been received.";
            if (code == CloseStatusCode.Abnormal)
                return "An exception has occurred.";
            if (code == CloseStatusCode.InvalidData)
                return "Invalid data has been received.";
            if (code == CloseStatusCode.PolicyViolation)
                return "A policy violation has occurred.";
            if (code == CloseStatusCode.TooBig)
                return "A too big message has been received.";
            if (code == CloseStatusCode.MandatoryExtension)
                return "WebSocket client didn't receive expected extension(s).";
            if (code == CloseStatusCode.ServerError)
                return "WebSocket server got an internal error.";
            if (code == CloseStatusCode.TlsHandshakeFailure)
                return "An error has occurred during a TLS handshake.";
            return string.Empty;
        }
    }
}
