using UnityEngine;
using UnityEngine.EventSystems;

namespace Lui
{
    /// <summary>
    /// Marks a pickable spot in a table view's cell: a pointer down hands param to the table
    /// view's pick handler.
    /// </summary>
    public class LPickMark : MonoBehaviour, IPointerDownHandler
    {
        public LTableView tableView;
        public string param;

        public void OnPointerDown(PointerEventData eventData)
        {
            if (tableView.onPickHandler != null)
            {
                tableView.onPickHandler(param);
            }
        }
    }
}
