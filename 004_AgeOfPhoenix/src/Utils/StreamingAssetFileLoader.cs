/*
 * Loads a file from the StreamingAssets folder as bytes and delivers them through a task. The task
 * is created on the first call to Result and returned again on later calls. Paths containing a URL
 * scheme are fetched with WWW in a coroutine, while other paths are read synchronously from disk.
 * Dispose stops a pending download from resolving the task, and Result throws after disposal.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityTools.Threading;

namespace Utils
{
    public class StreamingAssetFileLoader : IDisposable
    {
        private IDispatcher _dispatcher;
        private ICoroutineProvider _coroutineProvider;
        private IUnityTask<byte[]> _task;
        private WWW _www;
        private byte[] _bytes;

        private bool _disposed;

        private string _path;

        public StreamingAssetFileLoader(string filePath, IDispatcher dispatcher, ICoroutineProvider coroutineProvider)
        {
            _dispatcher = dispatcher;
            _coroutineProvider = coroutineProvider;

            _path = Path.Combine(Application.streamingAssetsPath, filePath);
        }


        public IUnityTask<byte[]> Result()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(string.Empty);
            }

            if (_task != null)  return _task;

            _task = new UnityTaskWebGL<byte[]>(_dispatcher)
                .Then(null, Debug.LogException);

            // A path containing "://" cannot be read with File APIs, so it goes through WWW; a
            // local path that does not exist leaves the task unresolved.
            if (_path.Contains("://"))
            {
                _www = new WWW(_path);
                _coroutineProvider.StartCoroutine(LoadFile());
            }
            else if (File.Exists(_path))
            {
                _bytes = File.ReadAllBytes(_path);

                _task.Resolve(_bytes);
            }

            return _task;
        }


        private IEnumerator LoadFile()
        {      
            yield return _www;

            // This is checked after the yield because Dispose may have run while the download was
            // pending, and it has already released _www.
            if (_disposed) yield break;

            if (!string.IsNullOrEmpty(_www.error))
            {
                // A failed download leaves the task unresolved, like a missing local file.
                Debug.LogError(_www.error);
                yield break;
            }

            _bytes = _www.bytes;

            _task.Resolve(_bytes);
        }


        public void Dispose()
        {
            _disposed = true;
            if (_www != null)
            {
                _www.Dispose();
                _www = null;
            }

            _dispatcher = null;
            _coroutineProvider = null;
            _bytes = null;
        }
    }
}
