/*
 * Builds a vertical list of cellsCount child GameObjects, each sized cellsSize, and hands each one
 * to the handle given to SetCellHandle so that handle can fill it. reloadData destroys the old
 * cells, then makes, places and fills each new cell in index order. updateCellAtIndex refills one
 * cell that already exists. Position i in the cells list is the cell for index i, and placeCell
 * and updateCellAtIndex rely on that.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Lui
{
    /// <summary>
    /// A list of cells made under this GameObject and filled by a handle set from Lua.
    /// </summary>
    public class LTableView : MonoBehaviour
    {
        public int cellsCount;
        public Vector2 cellsSize;
        public UnityAction<string> onPickHandler;

        protected UnityAction<int, GameObject> cellHandle;
        protected List<GameObject> cells = new List<GameObject>();

        public void SetCellHandle(UnityAction<int, GameObject> handle)
        {
            cellHandle = handle;
        }

        public virtual void reloadData()
        {
            // Clearing first makes the cells list start again at 0, so cells[i] is the cell just
            // made for i. Without it, placeCell would move an old cell instead.
            clearCells();
            for (int i = 0; i < cellsCount; i++)
            {
                GameObject cell = makeCell(i, cellsSize);
                placeCell(i);
                callCellHandle(i, cell);
            }
        }

        public virtual void updateCellAtIndex(int index)
        {
            // The index must be below the count made by the last reloadData, or the list throws
            // ArgumentOutOfRangeException.
            callCellHandle(index, cells[index]);
        }

        protected void clearCells()
        {
            foreach (GameObject cell in cells)
            {
                Destroy(cell);
            }
            cells.Clear();
        }

        // Cells are children of this GameObject, placed with RectTransform.anchoredPosition.
        protected GameObject makeCell(int index, Vector2 size)
        {
            GameObject cell = new GameObject("cell" + index);
            cell.transform.SetParent(transform, false);
            ((RectTransform)cell.transform).sizeDelta = size;
            cells.Add(cell);
            return cell;
        }

        protected void placeCell(int index)
        {
            ((RectTransform)cells[index].transform).anchoredPosition = cellPosition(index);
        }

        // A table view stacks its cells top-down: cell i at y = -i * cellsSize.y.
        protected virtual Vector2 cellPosition(int index)
        {
            // For example, with cellsSize.y = 40, cell 3 sits at y = -120.
            return new Vector2(0, -index * cellsSize.y);
        }

        protected void callCellHandle(int index, GameObject cell)
        {
            // With no handle set, cells are still made and placed but stay empty.
            if (cellHandle != null)
            {
                cellHandle(index, cell);
            }
        }
    }
}
