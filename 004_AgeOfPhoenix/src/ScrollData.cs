/*
 * Extends the scroll position with the expanded sets, so both are restored together; ToScrollData
 * copies only index and offset, leaving openSets null.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;

public class ScrollData:InfiniteScroll.ScrollPosition
{
    public List<SetDescriptor> openSets;
}

internal static class ScrollDataEx
{
    public static ScrollData ToScrollData(this InfiniteScroll.ScrollPosition self)
    {
        return new ScrollData()
        {
            scrolToIndex = self.scrolToIndex,
            contentOffset = self.contentOffset
        };
    }
}
