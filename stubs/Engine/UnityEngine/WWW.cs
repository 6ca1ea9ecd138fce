// Stand-in for UnityEngine.WWW (Unity 5.5/5.6 engine core): a GET (or a POST with data) over HttpClient to this machine
// (a request to another host, such as the asset bundles' host the client names, fails unsent), or a read of a file://
// URL, on a background task; coroutines yield it until it is done. Its texture is a blank placeholder of the image's
// size.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// A web request a coroutine waits for.
    /// </summary>
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private readonly Task<byte[]> _task;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, byte[] postData)
        {
            _task = Fetch(url, postData);
        }

        public bool isDone
        {
            get { return _task.IsCompleted; }
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        public string error
        {
            get
            {
                if (!isDone || !_task.IsFaulted)
                {
                    return null;
                }
                Exception e = _task.Exception.GetBaseException();
                return e.Message;
            }
        }

        public AssetBundle assetBundle
        {
            get { return isDone && !_task.IsFaulted ? new AssetBundle() : null; }
        }

        public byte[] bytes
        {
            get { return isDone && !_task.IsFaulted ? _task.Result : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public Texture2D texture
        {
            get
            {
                byte[] data = bytes;
                bool png = data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
                int width = png ? (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19] : 8;
                int height = png ? (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23] : 8;
                return new Texture2D(width, height);
            }
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        public void Dispose()
        {
        }

        private static async Task<byte[]> Fetch(string url, byte[] postData)
        {
            Uri uri = new Uri(url);
            if (uri.IsFile)
            {
                return await File.ReadAllBytesAsync(uri.LocalPath).ConfigureAwait(false);
            }
            if (!uri.IsLoopback)
            {
                throw new HttpRequestException(uri.Host + " is not reached from here, only this machine is.");
            }
            using (HttpResponseMessage response = postData != null
                ? await _client.PostAsync(uri, new ByteArrayContent(postData)).ConfigureAwait(false)
                : await _client.GetAsync(uri).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }
    }
}
