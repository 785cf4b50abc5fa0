using UnityEngine;
using UnityEngine.Events;

namespace Lui
{
    /// <summary>
    /// A page view whose pages each hold a grid of cols x rows cells.
    /// </summary>
    public class LGridPageView : LPageView
    {
        public int cols;
        public int rows;
        public int gridCellsCount;
        public Vector2 gridCellsSize;

        // One page per cell of the page view: cellsCount is the page count, and a page is
        // cols x rows grid cells in size.
        public void updatePageCount()
        {
            cellsCount = Mathf.CeilToInt((float)gridCellsCount / (cols * rows));
            cellsSize = new Vector2(cols * gridCellsSize.x, rows * gridCellsSize.y);
        }

        public override void reloadData()
        {
            updatePageCount();
            clearCells();
            for (int i = 0; i < gridCellsCount; i++)
            {
                callCellHandle(i, makeCell(i, gridCellsSize));
            }
            updateGridCellsPosition();
        }

        public void updateGridCellsPosition()
        {
            for (int i = 0; i < cells.Count; i++)
            {
                placeCell(i);
            }
        }

        // Cell i is on page i / (cols * rows); inside it columns go right and rows go down
        // (negative y), each gridCellsSize apart.
        protected override Vector2 cellPosition(int index)
        {
            int page = index / (cols * rows);
            int inPage = index % (cols * rows);
            return new Vector2(page * cellsSize.x + inPage % cols * gridCellsSize.x, -(inPage / cols) * gridCellsSize.y);
        }

        public void setPageChangedHandler(UnityAction<int> handler)
        {
            onPageChangedHandler = handler;
        }
    }
}
