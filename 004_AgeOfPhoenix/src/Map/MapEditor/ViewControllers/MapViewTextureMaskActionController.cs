/*
 * Editor controller that applies texture-mask actions from the brush provider to the cells a mask
 * selects. Each handler asks the collect controller for matching cells, passing the converter, a
 * fixed world size and the action's texture, color and matching settings. Clear and lock/unlock
 * change those cells directly. Fill and remove build undoable history steps that restore a decor
 * snapshot before changing it. Fill and remove also return early when the brush suite is invalid,
 * the decor is not loaded or no cells match.
 */
using Map.Converters;
using Map.Objects;
using Map.Utils;
using Map.View.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;

namespace Map.MapEditor.ViewControllers
{
	public class MapViewTextureMaskActionController : Map.View.MapViewController
	{
		/// <summary>
		/// World size passed to CollectCells in every handler.
		/// </summary>
		private const int UnityWorldWidth = 512;
		private const int UnityWorldHeight = 2048;
		private MapEditorHistory _history;
		private MapViewGridDecorController _decorController;
		private MapGridLockCellsController _lockController;
		private MapUnityBrushProvider _brushProvider;
		private MapViewCollectCellsByTextureMaskController _collectController;

		public MapViewTextureMaskActionController()
		{

		}

		#region IMapViewController methods

		protected override void Initialize()
		{
			_brushProvider = Context.GameProvider.Get<MapUnityBrushProvider>();
			// Subscribed on LifeTime directly, so the handler is tied to the controller's own
			// lifetime.
			_brushProvider.SubscribeOnTextureMaskActionExecute(LifeTime, MaskTextureActionHandler);

			_decorController = Get<MapViewGridDecorController>();
			_lockController = Get<MapGridLockCellsController>();
			_collectController = Get<MapViewCollectCellsByTextureMaskController>();
			_history = MapEditorHistory.Get(Context);
		}

		/// <summary>
		/// Lock and UnLock share one handler, with the flag true only for Lock; any other type is
		/// ignored.
		/// </summary>
		private void MaskTextureActionHandler(TextureMaskActionData data)
		{
			switch (data.Type)
			{
				case TextureMaskActionType.Clear:
					ClearHandler(data);
					break;
				case TextureMaskActionType.Lock:
				case TextureMaskActionType.UnLock:
					LockHandler(data, data.Type == TextureMaskActionType.Lock);
					break;
				case TextureMaskActionType.Fill:
					FillHandler(data);
					break;
				case TextureMaskActionType.Remove:
					RemoveFilledHandler(data);
					break;
			}
		}

		#endregion

		/// <summary>
		/// Masked cells are mapped to their decor's root position and de-duplicated, so a
		/// multi-cell decor counts once before the shuffle.
		/// </summary>
		private void RemoveFilledHandler(TextureMaskActionData data)
		{
			if (_brushProvider.IsBrushSuiteValid && _decorController.Loaded)
			{
				var cells = _collectController.CollectCells(Converter,UnityWorldWidth, UnityWorldHeight, data.Texture, data.Accuracy, data.Color, data.Threashold,
					data.EqualsType, data.EqualsPercent, true);
				if (cells == null || cells.Length == 0)
				{
					return;
				}

				var random = new System.Random();
				var decors = cells.Where(d => _decorController.Get(d) != null).Select(d => _decorController.Get(d).RootPosition).Distinct().ToArray();

				int l = decors.Length;
				// Each slot l, from the end, swaps with a random index below l; one or zero
				// entries are left as they are.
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
				_history.Execute(() =>
				{
					_decorController.RemoveAll();
					foreach (var d in last)
					{
						_decorController.Add(d.RootPosition, d.Root.Prefab, d.Root.Rotation, d.Root.Offset);
					}

					// With 30 decors and Ratio 0.5, the first 15 shuffled ones are candidates.
					// Under ByBrush, a candidate is removed only if some entry of data.Names
					// contains its prefab path, ignoring case, so fewer may go.
					var counts = (int)(decors.Length * data.Ratio);
					for (var i = 0; i < counts; i++)
					{
						if (data.Method == TextureMaskActionData.EqualMethod.ByBrush)
						{
							var name = _decorController.Get(decors[i]).Root.Prefab;
							if (data.Names.Any(n => n.ToLowerInvariant().Contains(name.ToLowerInvariant())))
								_decorController.Remove(decors[i]);
						}
						else
							_decorController.Remove(decors[i]);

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
		/// Removes decor from each masked cell directly; the change is not recorded in the history.
		/// </summary>
		private void ClearHandler(TextureMaskActionData data)
		{
			var cells = _collectController.CollectCells(Converter, UnityWorldWidth, UnityWorldHeight, data.Texture, data.Accuracy, data.Color, data.Threashold,
				data.EqualsType, data.EqualsPercent, true);
			foreach (var point in cells)
			{
				_decorController.Remove(point);
			}
		}

		/// <summary>
		/// Sets or clears the lock on each masked cell, likewise outside the history.
		/// </summary>
		private void LockHandler(TextureMaskActionData data, bool value)
		{
			var cells = _collectController.CollectCells(Converter, UnityWorldWidth, UnityWorldHeight, data.Texture, data.Accuracy, data.Color, data.Threashold,
				data.EqualsType, data.EqualsPercent, true);
			foreach (var point in cells)
			{
				_lockController.SetLock(point, value);
			}
		}

		/// <summary>
		/// Prefers single-cell prefabs when the suite has any; otherwise it uses the multi-cell
		/// path with all prefabs.
		/// </summary>
		private void FillHandler(TextureMaskActionData data)
		{
			if (_brushProvider.IsBrushSuiteValid && _decorController.Loaded)
			{
				var mapPoints = _collectController.CollectCells(Converter, UnityWorldWidth, UnityWorldHeight, data.Texture, data.Accuracy, data.Color, data.Threashold,
					data.EqualsType, data.EqualsPercent, true);
				if (mapPoints == null || mapPoints.Length == 0)
				{
					return;
				}

				var width = _decorController.Size.Width;
				var height = _decorController.Size.Height;
				var prefabs = _brushProvider.BrushSuite.Prefabs.Where(b => (b.Offsets == null || b.Offsets.Length == 0 ||
						(b.Offsets.Length == 1 && b.Offsets[0] == Point.Zero))).ToArray();
				if (prefabs.Length > 0)
				{
					Context.ThreadPoolExecutor.QueueUserWorkItem(() =>
					{
						var random = new System.Random();
						// A random sort key shuffles the points. The first count points then get a
						// decor each, cycling prefabs and the four angles; the rest of the array
						// stays null and is skipped when applied.
						var points = mapPoints.OrderBy(d => random.Next(mapPoints.Length)).ToArray();

						var decors = new DecorCell[points.Length];
						// For example, 80 masked cells at Ratio 0.25 give 20 decors.
						var count = (int)(points.Length * data.Ratio.Clamp01());
						var i = 0;
						var j = 0;
						var angles = new[] { 0f, 90f, 180f, 270f };
						for (var x = 0; x < count; x++)
						{
							i++;
							if (i >= prefabs.Length)
								i = 0;
							j++;
							if (j >= angles.Length)
								j = 0;
							decors[x] = new DecorCell() { Prefab = prefabs[i].Path, Offset = prefabs[i].Offsets, Rotation = angles[j], X = points[x].x, Y = points[x].y }; ;
							decors[x].Name = decors[x].ToString();
						}
						return decors.ToList();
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
					Context.ThreadPoolExecutor.QueueUserWorkItem(() =>
					{
						var result = new List<DecorCell>();
						var random = new System.Random();
						var points = mapPoints.OrderBy(d => random.Next(mapPoints.Length)).ToArray();
						var decors = new DecorCell[width, height];

						var count = (int)(points.Length * data.Ratio.Clamp01());
						var i = 0;
						var j = 0;
						var angles = new[] { 0f, 90f, 180f, 270f };

						var size = new MapSize(width, height);
						for (var x = 0; x < count; x++)
						{
							i++;
							if (i >= prefabs.Length)
								i = 0;
							j++;
							if (j >= angles.Length)
								j = 0;
							// Points are drawn with repeats, so count is a number of attempts. An
							// attempt is skipped if its point is off the map or taken, or if the
							// footprint leaves the map or overlaps.
							var point = points[random.Next(points.Length)];
							var xi = point.x;
							var yi = point.y;

							var prefab = prefabs[i];
							if (size.Contains(point) &&
								decors[xi, yi] == null)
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
									MapConverter.GetPositions((Point)mapPoint, prefab.Offsets, positions, true);
									if (positions.All(p => size.Contains(p) && decors[p.x, p.y] == null))
									{
										foreach (var p in positions)
										{
											// Placeholders reserve the footprint against later
											// attempts; only the root cell is added to the result.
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
						// The do action restores the snapshot before adding the new decor, so a
						// redo starts from the same state; undo restores the snapshot alone.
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
	}
}
