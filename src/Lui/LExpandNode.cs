using System.Collections.Generic;
using UnityEngine;

namespace Lui
{
    /// <summary>
    /// One node of an LExpandListView with its item GameObjects. The items are children of the
    /// node, stacked below it (from y = -its height, going down) and shown only while it is
    /// expanded. Indices count from 0; an index out of range gets null and removes nothing.
    /// </summary>
    public class LExpandNode : MonoBehaviour
    {
        public GameObject tpl;

        private List<GameObject> itemList = new List<GameObject>();
        private bool expanded;

        public void insertItemNodeAtLast(GameObject itemNode)
        {
            insertItemNode(itemList.Count, itemNode);
        }

        public void insertItemNodeAtFront(GameObject itemNode)
        {
            insertItemNode(0, itemNode);
        }

        public void removeItemNode(GameObject itemNode)
        {
            if (itemList.Remove(itemNode))
            {
                Destroy(itemNode);
                updateItemsPosition();
            }
        }

        public void removeItemNodeAtIndex(int index)
        {
            removeItemNode(getItemNodeAtIndex(index));
        }

        public GameObject getItemNodeAtIndex(int index)
        {
            if (index < 0 || index >= itemList.Count)
            {
                return null;
            }
            return itemList[index];
        }

        public void removeAllItemNodes()
        {
            foreach (GameObject item in itemList)
            {
                Destroy(item);
            }
            itemList.Clear();
        }

        public void setExpanded(bool isExpand)
        {
            expanded = isExpand;
            updateItemsPosition();
        }

        public bool isExpanded()
        {
            return expanded;
        }

        public List<GameObject> getExpandableNodeItemList()
        {
            return itemList;
        }

        /// <summary>Replaces the items with index new copies of tpl.</summary>
        public void prepare(int index)
        {
            removeAllItemNodes();
            for (int i = 0; i < index; i++)
            {
                insertItemNodeAtLast(Instantiate(tpl));
            }
        }

        /// <summary>How far the node reaches down: its own height, plus its items' when expanded.</summary>
        internal float getHeight()
        {
            float height = ((RectTransform)transform).sizeDelta.y;
            if (expanded)
            {
                foreach (GameObject item in itemList)
                {
                    height += ((RectTransform)item.transform).sizeDelta.y;
                }
            }
            return height;
        }

        internal void updateItemsPosition()
        {
            float y = -((RectTransform)transform).sizeDelta.y;
            foreach (GameObject item in itemList)
            {
                RectTransform rt = (RectTransform)item.transform;
                rt.anchoredPosition = new Vector2(0, y);
                y -= rt.sizeDelta.y;
                item.SetActive(expanded);
            }
        }

        private void insertItemNode(int index, GameObject itemNode)
        {
            itemNode.transform.SetParent(transform, false);
            itemList.Insert(index, itemNode);
            updateItemsPosition();
        }
    }
}
