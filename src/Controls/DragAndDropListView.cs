using System.Drawing;
using System.Windows.Forms;

namespace ZalsaVel.Controls
{
    /// <summary>
    /// A ListView whose selected rows can be dragged onto another row to move them there, in their
    /// order. Dropped below the last row, they go to the end.
    /// </summary>
    public class DragAndDropListView : ListView
    {
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            DoDragDrop(this, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            // Only rows dragged from this list are moved; other data is refused.
            drgevent.Effect = drgevent.Data.GetData(typeof(DragAndDropListView)) == this ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            Point clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
            ListViewItem target = GetItemAt(clientPoint.X, clientPoint.Y);
            // Dropping the rows onto one of themselves leaves the order as it is.
            if (target != null && target.Selected)
                return;
            ListViewItem[] moved = new ListViewItem[SelectedItems.Count];
            SelectedItems.CopyTo(moved, 0);
            BeginUpdate();
            foreach (ListViewItem item in moved)
            {
                Items.Remove(item);
            }
            int index = target == null ? Items.Count : Items.IndexOf(target);
            foreach (ListViewItem item in moved)
            {
                Items.Insert(index++, item);
            }
            EndUpdate();
        }
    }
}
