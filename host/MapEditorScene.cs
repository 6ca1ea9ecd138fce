// Part of the start program (see Program.cs): the map editor, run with --map-editor. In the engine's editor scene an
// object carries MapEditorStartBehaviour, whose Awake builds the kingdom map, and the editor's windows call its brush
// (MapUnityBrushProvider). This builds that scene as the engine would, runs frames and calls the brush commands in
// order as the windows would, printing what each changed. It needs no server.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Map;
using Map.MapEditor;
using Map.View.Controllers;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The map editor's scene: the object with MapEditorStartBehaviour, what it loads (the bundle manifest, the map
    /// view prefab, the map data files in StreamingAssets), and the commands its windows send.
    /// </summary>
    public static class MapEditorScene
    {
        /// <summary>
        /// Builds the scene, runs frames until the map has its data, then calls the commands; 1 if the map never loads.
        /// </summary>
        public static int Run()
        {
            var editor = Build();
            if (!RunUntil(() => Loaded(editor)))
            {
                Console.WriteLine("[editor] the map did not load");
                return 1;
            }
            var brush = editor.Brush;
            var decor = Decor(editor);
            Console.WriteLine("[editor] map " + decor.Size.Width + "x" + decor.Size.Height + " loaded, " + decor.ToArray().Length + " cells filled");
            // The suite the brush window has chosen: one decor of one cell.
            brush.BrushSuite = new BrushSuite { Name = "Trees", Prefabs = new[] { new BrushSuite.BrushPrefab { Path = "Decor/Tree" } } };

            var cell = new Point(256, 512);
            brush.MoveTo(cell);
            RunUntil(() => !brush.MapManager.View.IsMoving);
            Console.WriteLine("[editor] MoveTo " + cell + ": the camera looks at " + brush.MapManager.View.Position);

            brush.Fill(0.001f);
            RunUntil(() => brush.HasUndo);
            Console.WriteLine("[editor] Fill 0.1%: " + decor.ToArray().Length + " cells filled");

            var lockCells = brush.MapManager.View.ViewContext.Get<MapGridLockCellsController>();
            brush.LockCell(cell);
            Console.WriteLine("[editor] LockCell " + cell + ": locked " + lockCells.IsLocked(cell.x, cell.y));

            brush.Save();
            // The writer Save hands the cells to names each (and keeps nothing).
            var saved = Array.FindAll(decor.ToArray(), c => c.Name == c.ToString()).Length;
            Console.WriteLine("[editor] Save: " + saved + " cells handed to the save writer");

            brush.RemoveFilled(0.5f);
            Console.WriteLine("[editor] RemoveFilled 50%: " + decor.ToArray().Length + " cells filled");
            brush.Undo();
            Console.WriteLine("[editor] Undo: " + decor.ToArray().Length + " cells filled");
            brush.Redo();
            Console.WriteLine("[editor] Redo: " + decor.ToArray().Length + " cells filled");
            brush.RemoveAll();
            Console.WriteLine("[editor] RemoveAll: " + decor.ToArray().Length + " cells filled");
            return 0;
        }

        /// <summary>
        /// The editor's scene: what the engine has ready (the bundle manifest, the map view prefab, the map data files
        /// the player copies to StreamingAssets), then the object that carries MapEditorStartBehaviour.
        /// </summary>
        public static MapEditorStartBehaviour Build()
        {
            GameInitScene.RegisterResourceManifests();
            MapPrefabs.Build("Prefabs/Map");
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "StreamingAssets")))
            {
                File.Copy(file, Path.Combine(Application.streamingAssetsPath, Path.GetFileName(file)), true);
            }
            return new GameObject("MapEditor").AddComponent<MapEditorStartBehaviour>();
        }

        /// <summary>
        /// The map's decor grid, which the brush commands change.
        /// </summary>
        public static MapViewGridDecorController Decor(MapEditorStartBehaviour editor)
        {
            return editor.Brush.MapManager.View.ViewContext.Get<MapViewGridDecorController>();
        }

        /// <summary>
        /// True once the map is built and has loaded its decor and lock cells.
        /// </summary>
        public static bool Loaded(MapEditorStartBehaviour editor)
        {
            return editor.Brush.MapManager != null && Decor(editor).Loaded
                && editor.Brush.MapManager.View.ViewContext.Get<MapGridLockCellsController>().Loaded;
        }

        private static bool RunUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > 10)
                {
                    return false;
                }
                EngineLoop.Step(Program.FrameSeconds);
                Thread.Sleep(1);
            }
            return true;
        }
    }
}
