// Stand-in for the Optimized ScrollView Adapter asset (frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter): the
// base of an adapter's serialized parameters, which the client derives from.
using System;

namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    /// <summary>
    /// Parameters of a scroll view adapter.
    /// </summary>
    [Serializable]
    public class BaseParams
    {
    }
}
