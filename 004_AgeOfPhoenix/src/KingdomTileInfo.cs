/*
 * Plain data for the kingdoms map: a kingdom id and name, and each map tile's kingdom list or its
 * empty flag.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;

public class KingdomInfo
{
    public int KingdomId;
    public string KingdomName;

}

public class KingdomTileInfo
{
    public bool IsEmpty;
    public List<KingdomInfoCropped> KingdomsList = new List<KingdomInfoCropped>();
}
