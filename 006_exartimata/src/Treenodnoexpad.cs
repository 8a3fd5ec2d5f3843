/*
 * TreeView in which every collapse is cancelled, so nodes that have opened stay open.
 * Double-clicking a node expands its whole subtree. Overrides left empty stop the DoubleClick and
 * AfterExpand events from reaching subscribers.
 */
using System;
using System.Windows.Forms;


namespace exartimata
{
    public class Treenodnoexpad:TreeView
    {
        public Treenodnoexpad()
        {

        }

        protected override void OnDoubleClick(EventArgs e)
        {
            
        }
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            // Expands the clicked node and all its descendants before the base raises the
            // NodeMouseDoubleClick event.
            e.Node.ExpandAll();

            base.OnNodeMouseDoubleClick(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            // Expansions go through unless the reported action is Collapse.
            if (e.Action != TreeViewAction.Collapse) { return; }

            e.Cancel = true;
        }


        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// Only single-click presses reach the base handler, so later presses of a double-click are
        /// not processed as ordinary mouse-downs.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Clicks != 1)
                return;
            base.OnMouseDown(e);
        }
    }
    public class nodeno:TreeNode
    {
        public nodeno()
        {
            
        }
    }
}
