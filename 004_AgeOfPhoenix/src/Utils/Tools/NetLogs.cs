using System.Collections.Generic;

namespace Utils.Tools
{
    /// <summary>
    /// Keeps the last packets the client exchanged with the server (call id, method, message and
    /// direction), at most the capacity given; the oldest entry goes first.
    /// </summary>
    public class NetLogs
    {
        /// <summary>
        /// One logged packet.
        /// </summary>
        private struct Entry
        {
            public readonly int CallId;
            public readonly string MethodName;
            public readonly object Data;
            public readonly PacketLogIO Direction;

            public Entry(int callId, string methodName, object data, PacketLogIO direction)
            {
                CallId = callId;
                MethodName = methodName;
                Data = data;
                Direction = direction;
            }
        }

        private readonly int _capacity;
        private readonly Queue<Entry> _entries;

        public NetLogs(int capacity)
        {
            _capacity = capacity;
            _entries = new Queue<Entry>(capacity);
        }

        public void Push(int callId, string methodName, object data, PacketLogIO direction)
        {
            if (_entries.Count >= _capacity)
                _entries.Dequeue();
            _entries.Enqueue(new Entry(callId, methodName, data, direction));
        }
    }
}
