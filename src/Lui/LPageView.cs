using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Lui
{
    /// <summary>
    /// A table view with one page per cell; a drag turns the page.
    /// </summary>
    public class LPageView : LTableView, IEndDragHandler
    {
        public int pageIndex;
        public UnityAction<int> onPageChangedHandler;

        public override void updateCellAtIndex(int index)
        {
            base.updateCellAtIndex(index);
            // The refilled page goes back to its place on the strip of pages.
            placeCell(index);
        }

        // Pages lie side by side along x: page i at x = i * page width (cellsSize.x).
        protected override Vector2 cellPosition(int index)
        {
            return new Vector2(index * cellsSize.x, 0);
        }

        // The drag is judged from where it ended against where it was pressed: more than a third
        // of a page width to the left turns to the next page, to the right to the previous one.
        public void OnEndDrag(PointerEventData eventData)
        {
            float dragX = eventData.position.x - eventData.pressPosition.x;
            int newIndex = pageIndex;
            if (dragX < -cellsSize.x / 3)
            {
                newIndex = pageIndex + 1;
            }
            else if (dragX > cellsSize.x / 3)
            {
                newIndex = pageIndex - 1;
            }
            newIndex = Mathf.Clamp(newIndex, 0, Mathf.Max(cellsCount - 1, 0));
            bool changed = newIndex != pageIndex;
            pageIndex = newIndex;
            showPage();
            if (changed && onPageChangedHandler != null)
            {
                onPageChangedHandler(pageIndex);
            }
        }

        // This GameObject holds the pages: it moves to x = -pageIndex * page width so that page shows.
        protected void showPage()
        {
            RectTransform content = (RectTransform)transform;
            content.anchoredPosition = new Vector2(-pageIndex * cellsSize.x, content.anchoredPosition.y);
        }
    }
}
