/*
 * Writes a 4 by 3 decor grid with one tree cell into streaming assets and loads it through
 * MapDecorProvider. The test checks that the grid task has already finished when GetGrid returns,
 * that callbacks chained with Then run in the order they were added and receive the loaded grid,
 * and that a second GetGrid gives back the same task. The file and the dispatcher are removed even
 * when an assertion fails.
 */
using System.Collections.Generic;
using System.IO;
using Map.Objects;
using Map.Providers;
using Map.Serializers;
using UnityEngine;
using UnityTools.Threading;
using Utils;
using Xunit;

namespace Tests.ClientInfra
{
    [Collection("Engine")]
    public class TaskChainTests
    {
        [Fact]
        public void DecorGridLoadsThroughTheFileTaskAndCallsBackInOrderOnceResolved()
        {
            var dispatcher = new GameObject("UnityDispatcher").AddComponent<UnityDispatcher>();
            var path = Path.Combine(Application.streamingAssetsPath, "map_decor.bytes");
            var cells = new[] { new DecorCell { X = 1, Y = 2, Prefab = "tree" } };
            // The "second 4" expected below comes from GetLength(0), the first of the two sizes 4
            // and 3 written here.
            File.WriteAllBytes(path, MapDecorCellSerializer.ToBytes(cells, 4, 3));
            try
            {
                var provider = new MapDecorProvider(dispatcher, new CoroutineProvider(dispatcher));
                var log = new List<string>();

                var task = provider.GetGrid();
                task.Then(grid => log.Add("first " + grid[1, 2].Prefab))
                    .Then(grid => log.Add("second " + grid.GetLength(0)));

                // No frames are stepped between GetGrid and these checks, so the file read and
                // both callbacks must already have completed.
                Assert.True(task.Finished);
                Assert.Equal(new[] { "first tree", "second 4" }, log);
                Assert.Same(task, provider.GetGrid());
            }
            finally
            {
                File.Delete(path);
                Object.DestroyImmediate(dispatcher.gameObject);
            }
        }
    }
}
