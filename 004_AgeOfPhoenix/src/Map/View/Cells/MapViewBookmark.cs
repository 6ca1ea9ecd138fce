/*
 * Shows a bookmark marker on its bookmarked map cell, under the bookmark transform.
 */
using Map.Objects;

namespace Map.View.Cells
{
    public class MapViewBookmark : MapViewCellBase
    {
        public MapViewBookmark SetContent(MapViewContext viewContext, Bookmark bookmark)
        {
            ViewContext = viewContext;
            Position = bookmark.Cell;

            // The prefab depends on the bookmark's index.
            var path = ViewContext.PrefabPathProvider.GetBookmarkPrefabPath(bookmark.Index);
            LoadView(path);

            return this;
        }

        protected override UnityEngine.Transform ParentTransform
        {
            get { return ViewContext.TransformProvider.BookmarkTransform; }
        }
    }
}
