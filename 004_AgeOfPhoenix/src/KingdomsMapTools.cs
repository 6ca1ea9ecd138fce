/*
 * Lays the kingdoms list out as a 2D grid of tiles for the map view, and builds kingdom tooltips
 * under the map's canvas. Kingdoms fill a block two tiles wide, four per tile, with each tile
 * holding a slice of the list in order. The block is surrounded by two columns and two rows of
 * empty tiles on every side.
 */
using System.Collections.Generic;
using System.Linq;
using BitBenderGames;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class KingdomsMapTools
{
    public static KingdomTileInfo[,] GetTileInfoMap(List<KingdomInfoCropped> kingdomsList)
    {
        // count
        var kingdomPerRow = 4;
        var kingdomYPerCell = 2;
        var kingdomXMargin = 2;
        var kingdomYMargin = 2;

        var kingdomPerCell = kingdomPerRow*kingdomYPerCell;

        // kingdomYPerCell is used here as the number of filled columns: 2 + 2 + 2 gives six
        // columns, and only x = 2 and x = 3 hold kingdoms.
        var xCount = kingdomXMargin + kingdomYPerCell + kingdomXMargin;
        var size = kingdomsList.Count;
        // Ceiling of size / 8, because a row of two tiles holds eight kingdoms; 10 kingdoms give 2
        // rows and 0 kingdoms give none.
        var yCount = (size / kingdomPerCell) + ((size % kingdomPerCell)  ==0 ? 0 : 1) ;
        // Adds two margin rows at the top and two at the bottom, so 10 kingdoms give 6 rows and an
        // empty list gives an all-empty 6 by 4 grid.
        yCount += kingdomYMargin*2;
        // count

        // list
        var listIter = 0;
        var resultList = new KingdomTileInfo[xCount, yCount];

        // fill empty
        for (int x = 0; x <= resultList.GetUpperBound(0); x++)
        {
            for (int y = 0; y <= resultList.GetUpperBound(1); y++)
            {
                resultList[x, y] = new KingdomTileInfo() {IsEmpty = true};
            }
        }

        // fill real values
        for (int y = kingdomYMargin; y < yCount - kingdomYMargin; y++)
        {
            for (int x = kingdomXMargin; x < xCount - kingdomXMargin; x++)
            {
                if (listIter < size)
                {
                    var countToGet = size - listIter;
                    // The last filled tile can get fewer than four kingdoms.
                    countToGet = Mathf.Min(countToGet, (kingdomPerRow));

                    resultList[x, y] = new KingdomTileInfo()
                    {
                        IsEmpty = false,
                        KingdomsList = kingdomsList.GetRange(listIter, countToGet)
                    };

                    listIter += countToGet;
                }
                else
                {
                    resultList[x, y] = new KingdomTileInfo()
                    {
                        IsEmpty = true,
                    };
                }
            }
        }

        return resultList;
    }

    public static KingdomTooltip CreateTooltip(Transform target, KingdomInfoCropped info, KingdomsMapView map)
    {
        var obj = Object.Instantiate(map.Tooltip);
        // Passing false keeps the tooltip's local layout instead of its world position when it is
        // moved under the canvas.
        obj.transform.SetParent(map.Canvas.transform, false);
        obj.transform.localScale = Vector3.one;
        obj.Init(target, info, map);
        return obj;
    }
}
