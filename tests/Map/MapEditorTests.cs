/*
 * Runs the map editor scene through engine frames and drives its decor brush and decor store
 * directly. One test runs a fill, save and undo cycle. The other replaces one placed decor with
 * another on the same root. Both tests call EngineLoop.EndRun before they start and again in
 * finally, so the same call brackets each test whatever its outcome.
 */
using System.Collections.Generic;
using Host;
using Map;
using Map.MapEditor;
using Tests.Rpc;
using UnityEngine;
using Xunit;

namespace Tests.Map
{
    /// <summary>
    /// The map editor as the start program's --map-editor builds it, its brush called as the editor's windows call it.
    /// </summary>
    [Collection("Engine")]
    public class MapEditorTests
    {
        [Fact]
        public void FillPaintsCellsSaveHandsThemToTheWriterAndUndoRevertsTheFill()
        {
            var errors = new List<string>();
            // Collects only errors and exceptions logged while the test runs; the last assertion
            // expects none.
            Application.LogCallback log = (condition, stackTrace, type) =>
            {
                if (type == LogType.Error || type == LogType.Exception)
                    errors.Add(condition);
            };
            EngineLoop.EndRun();
            Application.logMessageReceived += log;
            try
            {
                var editor = MapEditorScene.Build();
                Assert.True(EngineFrames.RunUntil(() => MapEditorScene.Loaded(editor)));
                var brush = editor.Brush;
                var decor = MapEditorScene.Decor(editor);
                // The suite has a single tree prefab, so every filled cell must carry that prefab.
                brush.BrushSuite = new BrushSuite { Prefabs = new[] { new BrushSuite.BrushPrefab { Path = "Decor/Tree" } } };

                brush.Fill(0.001f);
                // Waiting for HasUndo means the decor read below happens only after the fill has
                // its undo entry.
                Assert.True(EngineFrames.RunUntil(() => brush.HasUndo));
                // 0.001 of the 524,288 cells is 524.288, and the count below expects 524.
                var filled = decor.ToArray();
                // 0.1% of the 512x1024 cells of the empty map.
                Assert.Equal(524, filled.Length);
                Assert.All(filled, cell => Assert.Equal("Decor/Tree", cell.Prefab));

                // Save names each cell "X:Y" followed directly by the prefab path, for example
                // "3:7Decor/Tree", with no separator before the path.
                brush.Save();
                // The save writer names each cell it is handed.
                Assert.All(filled, cell => Assert.Equal(cell.X + ":" + cell.Y + "Decor/Tree", cell.Name));

                brush.Undo();
                Assert.Empty(decor.ToArray());
                Assert.Empty(errors);
            }
            finally
            {
                // The handler is removed in finally, so a failing assertion does not leave it
                // attached for later tests.
                Application.logMessageReceived -= log;
                EngineLoop.EndRun();
            }
        }

        [Fact]
        public void PlacingADecorOnTheSamePrefabReplacesTheWholeOldDecor()
        {
            EngineLoop.EndRun();
            try
            {
                var editor = MapEditorScene.Build();
                Assert.True(EngineFrames.RunUntil(() => MapEditorScene.Loaded(editor)));
                var decor = MapEditorScene.Decor(editor);
                var root = new Point(10, 10);

                // The extra offset (0, 1) makes this rock cover both (10, 10) and (10, 11).
                decor.Add(root, "Decor/Rock", 0f, new[] { new Point(0, 1) });
                decor.Add(root, "Decor/Rock", 90f, null);

                // The one-cell rock replaces the two-cell one, whose lower cell goes with it.
                Assert.Null(decor.Get(10, 11));
                var cell = Assert.Single(decor.ToArray());
                Assert.Equal(90f, cell.Rotation);
            }
            finally
            {
                EngineLoop.EndRun();
            }
        }
    }
}
