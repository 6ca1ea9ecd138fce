/*
 * Editor controller that turns brush events into three undoable bulk edits of grid decor: filling
 * a share of the map with random decor, removing a random share of existing root decor, and
 * clearing decor from locked cells. Fill layouts are built in a thread-pool work item and applied
 * in its continuation. Every edit is one history step. Its do action first restores a snapshot of
 * the decor, and its undo action restores only that snapshot.
 */
using Map.Converters;
using Map.Objects;
using Map.Utils;
using Map.View.Controllers;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using System.Linq;
using Utils;

namespace Map.MapEditor.ViewControllers
{
	public class MapViewRandomFillController : Map.View.MapViewController
	{
		/// <summary>
		/// Defined under LifeTime and terminated in OnDispose; it owns all three brush
		/// subscriptions.
		/// </summary>
		private LifetimeDefinition _lifetime;

		private MapViewGridDecorController _decorController;
		private MapUnityBrushProvider _brushProvider;
		private MapGridLockCellsController _lockController;

		private MapEditorHistory _history;

		public MapViewRandomFillController()
		{

		}

		#region IMapViewController methods

		protected override void Initialize()
		{
			_lifetime = Lifetimes.Define(LifeTime, null);
			_brushProvider = Context.GameProvider.Get<MapUnityBrushProvider>();
			_brushProvider.SubscribeOnFill(_lifetime.Lifetime, RandomFillHandler);
			_brushProvider.SubscribeOnRemoveFilled(_lifetime.Lifetime, RemoveFilledHandler);
			_brushProvider.SubscribeOnRemoveDecorByLockCells(_lifetime.Lifetime, RemoveDecorByLockCells);

			_history = MapEditorHistory.Get(Context);
			// Mirrors the history's undo/redo availability into the brush provider after each
			// change; the history itself is disposed when LifeTime ends.
			_history.Change += () =>
			{
				_brushProvider.HasRedo = _history.CanRedo;
				_brushProvider.HasUndo = _history.CanUndo;
			};
			LifeTime.AddAction(_history.Dispose);

			_brushProvider.HistoryManager = _history;
			_decorController = Get<MapViewGridDecorController>();
			_lockController = Get<MapGridLockCellsController>();
		}

		/// <summary>
		/// Removes a random fraction of top-level decor. Only decor without a Parent is shuffled,
		/// and the first (int)(length * percent) entries are removed by root position, e.g. 40
		/// decors at 0.3 removes 12.
		/// </summary>
		private void RemoveFilledHandler(float percent)
		{
			if (_brushProvider.IsBrushSuiteValid && _decorController.Loaded)
			{
				var random = new System.Random();
				var decors = _decorController.ToArray().Where(d => d.Parent == null).ToArray();

				int l = decors.Length;
				// Each slot l, from the end, swaps with a random index below l; the loop does
				// nothing for zero or one element.
				while (--l > 0)
				{
					var decorTmp = decors[l];
					var randomIndex = random.Next(0, l);
					var decorRandomIndex = decors[randomIndex];
					if (l != randomIndex)
					{
						decors[l] = decorRandomIndex;
						decors[randomIndex] = decorTmp;
					}
				}

				var last = _decorController.ToArray();
				// Rebuilding the snapshot before removing makes the action give the same result
				// each time it runs, including a redo after undo.
				_history.Execute(() =>
				{
					_decorController.RemoveAll();
					foreach (var d in last)
					{
						_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
					}

					var counts = (int)(decors.Length * percent);
					for (var i = 0; i < counts; i++)
					{
						_decorController.Remove(decors[i].RootPosition);
					}
				}, () =>
				{
					_decorController.RemoveAll();
					foreach (var d in last)
					{
						_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
					}
				}, "remove filled random");
			}
		}

		/// <summary>
		/// Removes decor at every locked cell of the lock grid as one history step, without the
		/// brush-suite or loaded checks the fill handlers make.
		/// </summary>
		private void RemoveDecorByLockCells()
		{
			var last = _decorController.ToArray();
			_history.Execute(() =>
			{
				_decorController.RemoveAll();
				foreach (var d in last)
				{
					_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
				}

				var width = _lockController.Data.Width;
				var height = _lockController.Data.Height;
				for (var x = 0; x < width; x++)
				{
					for (var y = 0; y < height; y++)
					{
						if (_lockController.Data[x, y])
						{
							_decorController.Remove(new Point(x, y));
						}
					}
				}
			}, () =>
			{
				_decorController.RemoveAll();
				foreach (var d in last)
				{
					_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
				}
			}, "remove decor by lock cells");
		}

		/// <summary>
		/// Single-cell prefabs (no offsets, or only a zero offset) are used when the suite has any;
		/// otherwise the multi-cell path runs with all prefabs. Size and prefabs are read before
		/// the work item is queued.
		/// </summary>
		private void RandomFillHandler(float percent)
		{
			if (_brushProvider.IsBrushSuiteValid && _decorController.Loaded)
			{
				int width = _decorController.Size.Width;
				int height = _decorController.Size.Height;
				var prefabs = _brushProvider.BrushSuite.Prefabs.
					Where(b => (b.Offsets == null || b.Offsets.Length == 0 ||
					(b.Offsets.Length == 1 && b.Offsets[0] == Point.Zero))).ToArray();
				if (prefabs.Length > 0)
				{
					Context.ThreadPoolExecutor.QueueUserWorkItem(() =>
					{
						var decors = new DecorCell[width * height];
						// With a 20x10 grid at 0.25, count is 50; the other 150 slots stay null
						// and the shuffle spreads them out.
						var count = (int)((width * height) * percent.Clamp01());
						var i = 0;
						var j = 0;
						var angles = new[] { 0f, 90f, 180f, 270f };
						// Prefab and angle indices advance before use, so with three prefabs the
						// sequence starts 1, 2, 0 and angles start at 90.
						for (var x = 0; x < count; x++)
						{
							i++;
							if (i >= prefabs.Length)
								i = 0;
							j++;
							if (j >= angles.Length)
								j = 0;
							decors[x] = new DecorCell() { Prefab = prefabs[i].Path, Offset = prefabs[i].Offsets, Rotation = angles[j] }; ;
							decors[x].Name = decors[x].ToString();
						}

						var random = new System.Random();
						int h = decors.Length;
						while (h-- > 0)
						{
							var decor = decors[h];
							var point = random.Next(h);
							decors[h] = decors[point];
							decors[point] = decor;
						}
						var result = new System.Collections.Generic.List<DecorCell>();

						for (var x = 0; x < decors.Length; x++)
						{
							var decor = decors[x];
							if (decor != null)
							{
								// Slots map column-major to cells: with height 10, slot 23 becomes
								// X 2, Y 3; null slots are skipped.
								var xi = x / height;
								var yi = x - xi * height;
								decor.X = xi;
								decor.Y = yi;
								result.Add(decor);
							}
						}
						return result;
					}).Then(decors =>
					{
						var last = _decorController.ToArray();
						_history.Execute(() =>
						{
							_decorController.RemoveAll();
							foreach (var d in last)
							{
								_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
							}
							foreach (var d in decors)
							{
								if (d != null)
									_decorController.Add(d.Position, d.Prefab, d.Rotation, d.Offset);
							}
						}, () =>
						{
							_decorController.RemoveAll();
							foreach (var d in last)
							{
								_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
							}
						}, "fill random");

					});
				}
				else
				{
					prefabs = _brushProvider.BrushSuite.Prefabs;
					// Here count is a number of random attempts, not placements: an attempt is
					// dropped when its cell is taken or its footprint does not fit.
					Context.ThreadPoolExecutor.QueueUserWorkItem(() =>
					{
						var result = new System.Collections.Generic.List<DecorCell>();
						var decors = new DecorCell[width, height];

						var count = (int)((width * height) * percent.Clamp01());
						var i = 0;
						var j = 0;
						var angles = new[] { 0f, 90f, 180f, 270f };
						var random = new System.Random();
						var size = new MapSize(width, height);
						for (var x = 0; x < count; x++)
						{
							i++;
							if (i >= prefabs.Length)
								i = 0;
							j++;
							if (j >= angles.Length)
								j = 0;
							var xi = random.Next(width);
							var yi = random.Next(height);

							var prefab = prefabs[i];
							if (decors[xi, yi] == null)
							{
								if (prefab.Offsets == null ||
								(prefab.Offsets.Length == 1 && prefab.Offsets[0].Equals(0, 0)))
								{
									decors[xi, yi] = new DecorCell
									{
										Prefab = prefab.Path,
										Offset = new[] { default(Point) },
										Rotation = angles[j]
									};
									result.Add(decors[xi, yi]);
								}
								else
								{
									var mapPoint = new MapPoint(xi, yi);
									var positions = ListPool<Point>.Pop();
									// The footprint is expanded from the prefab offsets into a
									// pooled list, which is pushed back after the attempt.
									MapConverter.GetPositions((Point)mapPoint, prefab.Offsets, positions, true);
									if (positions.All(p => size.Contains(p) && decors[p.x, p.y] == null))
									{
										foreach (var p in positions)
										{
											// Empty placeholder cells reserve the footprint so
											// later attempts cannot overlap it; they never enter
											// the result.
											decors[p.x, p.y] = new DecorCell();
										}

										var cell = new DecorCell
										{
											X = xi,
											Y = yi,
											Prefab = prefab.Path,
											Offset = prefab.Offsets,
											Rotation = 0f
										};
										cell.Name = cell.ToString();
										result.Add(cell);
									}
									ListPool.Push(positions);
								}
							}
						}
						return result;
					}).Then(result =>
					{
						var last = _decorController.ToArray();
						_history.Execute(() =>
						{
							_decorController.RemoveAll();
							foreach (var d in last)
							{
								_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
							}
							foreach (var d in result)
							{
								_decorController.Add(d.Position, d.Prefab, d.Rotation, d.Offset);
							}
						}, () =>
						{
							_decorController.RemoveAll();
							foreach (var d in last)
							{
								_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
							}
						}, "fill random");
					});
				}
			}
		}

		protected override void OnDispose()
		{
			_lifetime.Terminate();
		}

		#endregion
	}
}
