/*
 * Turns a color mask painted into a texture into a list of map cells. The texture is stretched
 * over the world area and read on a grid of sample points, and each sample tests a small block of
 * pixels against the target color. Each sample is then mapped through a world-to-point converter
 * to a cell, and per-cell tallies of passing and failing samples decide which cells are returned.
 * Requests arrive as events from the brush provider, and the answer is written back into the
 * event.
 */
using System;
using System.Collections.Generic;
using Map.Converters;
using Utils;
using UnityEngine;
using Map.Utils;

namespace Map.MapEditor.ViewControllers
{
    /// <summary>
    /// Map view controller that answers collect-by-texture-mask requests; it keeps no state between
    /// calls, so each request is computed from scratch.
    /// </summary>
    public class MapViewCollectCellsByTextureMaskController : Map.View.MapViewController
    {
        #region Constructor...
        public MapViewCollectCellsByTextureMaskController() {}
        #endregion

        #region Private methods...
        protected override void Initialize()
        {
            var brushProvider = GameContextProvider.Get<MapUnityBrushProvider>();
            // Registers the handler with the brush provider under this controller's LifeTime;
            // requests are only answered after this runs.
            brushProvider.SubscribeOnCollectByTextureMask(this.LifeTime, CollectHandler);
        }
        private void CollectHandler(CollectByTextureMaskEvent evt)
        {
            // Copies every field of the request into the call and stores the cell array on the
            // event, which is how the requester receives it.
            evt.Result = CollectCells(evt.Converter, evt.UnityWorldWidth, evt.UnityWorldHeight, evt.Texture, evt.Accuracy, evt.Color, evt.Threashold, evt.EqualsType, evt.EqualsPercent, evt.ShowProgress);
        }
        #endregion

        #region Public methods...
        /// <summary>
        /// Each qualifying cell appears once in the result, because cells are collected as
        /// dictionary keys.
        /// </summary>
        public Point[] CollectCells(IWorldToPointConverter converter, float unityWorldWidth, float unityWorldHeight, Texture2D texture2D, float accuracy, Color color, float threashold, TextureMaskEqualsType equalsType, float equalsPercent, bool showProgress) {

            Dictionary<Point, int> stores = new Dictionary<Point, int>();
            Dictionary<Point, int> notStores = new Dictionary<Point, int>();

            int textWidth = texture2D.width;
            int textHeight = texture2D.height;

            // Sample grid size is world size times accuracy, truncated: a 64-unit wide world at
            // accuracy 2 gives 128 columns. Both products must be at least 1, because they divide
            // the texture size below.
            int areaWidth = (int)(unityWorldWidth * accuracy);
            int areaHeight = (int)(unityWorldHeight * accuracy);

            // Pixels per sample along each axis: a 1024-pixel texture over 128 columns gives 8, so
            // each sample reads an 8x8 block. When the grid is finer than the texture the step is
            // clamped to 1, and neighbouring samples may read the same pixel.
            int stepX = Math.Max(1, textWidth / areaWidth);
            int stepY = Math.Max(1, textHeight / areaHeight);

            // Width of one sample in normalized 0..1 texture coordinates, e.g. 1/128.
            float textForIndexStepX = 1/(float)areaWidth;
            float textForIndexStepY = 1/(float)areaHeight;

            int index = 0;
            int progressStep = 10000;

            int itererateCount = 0;
            
            try
            {
                for (int x = 0; x < areaWidth; x++)
                    for (int y = 0; y < areaHeight; y++)
                    {
                        // Normalized position of this sample's corner; the same point is converted
                        // to a cell below.
                        float totalX = x / (float)areaWidth;
                        float totalY = y / (float)areaHeight;
                        int totalCount = 0;
                        int eqlaus = 0;

                        for (int ix = 0; ix < stepX; ix++)
                            for (int iy = 0; iy < stepY; iy++)
                            {
                                // Offset of pixel (ix, iy) inside the sample as a fraction of one
                                // sample's width: with 8 steps, ix = 4 lands halfway across.
                                float ixf = (ix / (float)stepX) * textForIndexStepX;
                                float iyf = (iy / (float)stepY) * textForIndexStepY;

                                var totalXp = totalX + ixf;
                                var totalYp = totalY + iyf;

                                var stepXIndex = (int)(totalXp * textWidth);
                                var stepYIndex = (int)(totalYp * textHeight);
                                
                                // Unity reads texture rows bottom-up, so the row is flipped to
                                // make y = 0 the top edge of the texture.
                                var col = texture2D.GetPixel(stepXIndex, textHeight - stepYIndex - 1);
                                totalCount++;
                                if (Math2.Equals(col, color, threashold, true))
                                    eqlaus++;
                            }

                        // Per-sample verdict: All needs every pixel in the block to match, Any
                        // needs one, and Percent compares the matching share with equalsPercent
                        // (40 of 64 pixels gives 0.625).
                        if ((equalsType == TextureMaskEqualsType.All && eqlaus == totalCount)
                         || (equalsType == TextureMaskEqualsType.Any && eqlaus > 0)
                         || (equalsType == TextureMaskEqualsType.Percent && ((float)eqlaus / totalCount) >= equalsPercent)
                            )
                        {
                            // The texture's downward axis maps to negative world z, matching the
                            // flip above. Several samples can land in one cell, so passes
                            // accumulate per cell.
                            var point = converter.WorldToPoint(new Vector3(totalX * unityWorldWidth, 0, -totalY * unityWorldHeight));
                            int currentCount;
                            stores.TryGetValue(point, out currentCount);
                            stores[point] = currentCount + 1;
                        }
                        else
                        {
                            // Failing samples are tallied per cell as well, so the final stage can
                            // weigh them against passes.
                            var point = converter.WorldToPoint(new Vector3(totalX * unityWorldWidth, 0, -totalY * unityWorldHeight));
                            int currentCount;
                            notStores.TryGetValue(point, out currentCount);
                            notStores[point] = currentCount + 1;
                        }

                        index++;

                        itererateCount++;
                        if (itererateCount >= progressStep)
                            itererateCount -= progressStep;
                    }
            }
            catch (Exception)
            {
                throw;
            }

            // The second stage works per cell over its samples, reusing the same mode.
            List<Point> result = new List<Point>();
            if (equalsType == TextureMaskEqualsType.Any)
            {
                // Any: a cell with at least one passing sample is kept, whatever else fell in it.
                result.AddRange(stores.Keys);
            }
            else if (equalsType == TextureMaskEqualsType.All)
            {
                // All: a cell is kept only if none of its samples failed.
                foreach (var point in stores.Keys)
                {
                    if (!notStores.ContainsKey(point))
                        result.Add(point);
                }
            }
            else if (equalsType == TextureMaskEqualsType.Percent)
            {
                // Percent: the cell's share of passing samples is compared with equalsPercent
                // again, so the threshold is applied once per sample and once per cell; 3 passes
                // and 1 fail give 0.75.
                foreach (var kv in stores)
                {
                    var point = kv.Key;
                    var storeCount = kv.Value;
                    int notStoreCount;
                    if (notStores.TryGetValue(point, out notStoreCount))
                    {
                        var total = (float)(storeCount + notStoreCount);
                        if ((storeCount / total) >= equalsPercent)
                            result.Add(point);
                    }
                    else
                    {
                        // Every sample of this cell passed, so its share is 1; the check keeps it
                        // for any threshold up to 1.
                        if (1f >= equalsPercent)
                            result.Add(point);
                    }
                }
            }
            return result.ToArray();
        }
        #endregion
    }
}
