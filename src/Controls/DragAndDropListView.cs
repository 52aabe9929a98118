namespace ZalsaVel.Controls
{
    /// <summary>
    /// A ListView whose selected rows can be dragged onto another row to move them there, in their
    /// order. Dropped below the last row, they go to the end.
    /// </summary>
    public class DragAndDropListView : System.Windows.Forms.ListView
    {
        protected override void OnItemDrag(System.Windows.Forms.ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            DoDragDrop(this, System.Windows.Forms.DragDropEffects.Move);
        }

        protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            // Only rows dragged from this list are moved; other data is refused.
            drgevent.Effect = drgevent.Data.GetData(typeof(DragAndDropListView)) == this ? System.Windows.Forms.DragDropEffects.Move : System.Windows.Forms.DragDropEffects.None;
        }

        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            System.Drawing.Point clientPoint = PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y));
            System.Windows.Forms.ListViewItem target = GetItemAt(clientPoint.X, clientPoint.Y);
            // Dropping the rows onto one of themselves leaves the order as it is.
            if (target != null && target.Selected)
                return;
            System.Windows.Forms.ListViewItem[] moved = new System.Windows.Forms.ListViewItem[SelectedItems.Count];
            SelectedItems.CopyTo(moved, 0);
            BeginUpdate();
            foreach (System.Windows.Forms.ListViewItem item in moved)
            {
                Items.Remove(item);
            }
            int index = target == null ? Items.Count : Items.IndexOf(target);
            foreach (System.Windows.Forms.ListViewItem item in moved)
            {
                Items.Insert(index++, item);
            }
            EndUpdate();
        }
    }
}
