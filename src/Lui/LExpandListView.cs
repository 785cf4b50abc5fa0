/*
 * Keeps an ordered list of LExpandNode children and lays them out. Every change to the list, or to
 * a node's expanded state through expand or collapse, is followed by updateNodesPosition, which
 * stacks all nodes again from the top and has each node place its own items. prepare builds the
 * nodes from templates; the insert methods take existing nodes and parent them here; the remove
 * methods destroy them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Lui
{
    /// <summary>
    /// A list of expandable nodes, children of this GameObject, stacked top-down from y = 0: each
    /// node takes its height (RectTransform.sizeDelta.y), an expanded node its items' heights too.
    /// Indices count from 0; an index out of range gets null and changes nothing.
    /// </summary>
    public class LExpandListView : MonoBehaviour
    {
        public int nodeNum;
        public int nodeItemNum;
        public GameObject cell_tpl;
        public GameObject cell_sub_tpl;

        /// <summary>
        /// The order in this list is the order on screen, top to bottom.
        /// </summary>
        private List<LExpandNode> nodes = new List<LExpandNode>();

        public void expand(int index)
        {
            setExpanded(index, true);
        }

        public void collapse(int index)
        {
            setExpanded(index, false);
        }

        public void insertExpandableNodeAtLast(LExpandNode node)
        {
            // Index Count appends after the last node.
            insertExpandableNode(nodes.Count, node);
        }

        public void insertExpandableNodeAtFront(LExpandNode node)
        {
            insertExpandableNode(0, node);
        }

        public void removeExpandNode(LExpandNode node)
        {
            // Remove returns false for null or a node not held here, so removing by a bad index
            // destroys nothing.
            if (nodes.Remove(node))
            {
                Destroy(node.gameObject);
                updateNodesPosition();
            }
        }

        public void removeExpandNodeAtIndex(int index)
        {
            removeExpandNode(getExpandableNodeAtIndex(index));
        }

        public void removeLastExpandNode()
        {
            // On an empty list index -1 gives null, and nothing happens.
            removeExpandNodeAtIndex(nodes.Count - 1);
        }

        public void removeFrontExpandNode()
        {
            removeExpandNodeAtIndex(0);
        }

        public void removeAllExpandNodes()
        {
            foreach (LExpandNode node in nodes)
            {
                Destroy(node.gameObject);
            }
            // Destroy takes effect at the end of the frame, but the nodes leave the list at once;
            // with none left there is nothing to place.
            nodes.Clear();
        }

        public List<LExpandNode> getExpandableNodes()
        {
            // This is the live list: changing it directly skips updateNodesPosition.
            return nodes;
        }

        public int getExpandableNodeCount()
        {
            return nodes.Count;
        }

        public LExpandNode getExpandableNodeAtIndex(int index)
        {
            if (index < 0 || index >= nodes.Count)
            {
                return null;
            }
            return nodes[index];
        }

        /// <summary>Places the nodes top-down, each expanded node's items shown below it.</summary>
        public void updateNodesPosition()
        {
            // Each node starts where the one above it ends. For example, two nodes 40 high with
            // the first expanded over two 30-high items give y = 0 and then y = -100.
            float y = 0;
            foreach (LExpandNode node in nodes)
            {
                ((RectTransform)node.transform).anchoredPosition = new Vector2(0, y);
                // A node is shown here whatever state its template was in.
                node.gameObject.SetActive(true);
                // The node places its items and shows them only if expanded.
                node.updateItemsPosition();
                y -= node.getHeight();
            }
        }

        /// <summary>Replaces the nodes with nodeNum copies of cell_tpl, each holding nodeItemNum
        /// copies of cell_sub_tpl, all collapsed.</summary>
        public void prepare()
        {
            removeAllExpandNodes();
            for (int i = 0; i < nodeNum; i++)
            {
                // Passing transform makes each copy a child of this list.
                GameObject cell = Instantiate(cell_tpl, transform);
                LExpandNode node = cell.GetComponent<LExpandNode>();
                // A template without an LExpandNode gets one added.
                if (node == null)
                {
                    node = cell.AddComponent<LExpandNode>();
                }
                // tpl must be set before node.prepare, which copies it.
                node.tpl = cell_sub_tpl;
                node.prepare(nodeItemNum);
                nodes.Add(node);
            }
            updateNodesPosition();
        }

        public void reloadData()
        {
            updateNodesPosition();
        }

        private void setExpanded(int index, bool isExpand)
        {
            LExpandNode node = getExpandableNodeAtIndex(index);
            if (node != null)
            {
                node.setExpanded(isExpand);
                updateNodesPosition();
            }
        }

        private void insertExpandableNode(int index, LExpandNode node)
        {
            // false keeps the node's local layout values instead of its world position.
            node.transform.SetParent(transform, false);
            // List.Insert accepts 0 to Count; the callers here pass only 0 or Count.
            nodes.Insert(index, node);
            updateNodesPosition();
        }
    }
}
