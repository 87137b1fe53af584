using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EzDisplay
{
    /// <summary>
    /// A ListView that carries controls over its cells and keeps them on their cells when the
    /// list scrolls, repaints or resizes its columns.
    /// </summary>
    public class ListViewEx : ListView
    {
        private class EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
        }

        private List<EmbeddedControl> _embeddedControls = new List<EmbeddedControl>();

        public void AddEmbeddedControl(Control c, int col, int row)
        {
            EmbeddedControl ec = new EmbeddedControl();
            ec.Control = c;
            ec.Column = col;
            ec.Row = row;
            _embeddedControls.Add(ec);
            Controls.Add(c);
            PlaceEmbeddedControls();
        }

        public void RemoveEmbeddedControl(Control c)
        {
            for (int i = 0; i < _embeddedControls.Count; i++)
            {
                if (_embeddedControls[i].Control == c)
                {
                    Controls.Remove(c);
                    _embeddedControls.RemoveAt(i);
                    break;
                }
            }
        }

        public Control GetEmbeddedControl(int col, int row)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Row == row && ec.Column == col) return ec.Control;
            }
            return null;
        }

        // Sets each control over its sub-item, hidden while its row is scrolled out of sight.
        private void PlaceEmbeddedControls()
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Row >= Items.Count || ec.Column >= Columns.Count) continue;
                Rectangle rc = Items[ec.Row].Bounds;
                for (int i = 0; i < ec.Column; i++) rc.X += Columns[i].Width;
                rc.Width = Columns[ec.Column].Width;
                ec.Control.Bounds = rc;
                ec.Control.Visible = TopItem != null && rc.Top >= TopItem.Bounds.Top && rc.Top < ClientSize.Height;
            }
        }

        // Placing the controls whenever the message queue runs dry follows every scroll, repaint
        // and column resize, whichever way the toolkit scrolls the list.
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.Idle += Application_Idle;
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            Application.Idle -= Application_Idle;
            base.OnHandleDestroyed(e);
        }

        private void Application_Idle(object sender, System.EventArgs e)
        {
            PlaceEmbeddedControls();
        }

        // Mono lays out a hidden list (after a language switch resizes it) by stacking its own
        // header and item area over the embedded controls. Adding a control restacks them all, so
        // one is added and removed again whenever the list comes into view.
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) return;
            Control restack = new Control();
            Controls.Add(restack);
            Controls.Remove(restack);
            restack.Dispose();
        }

        // Mono stacks a child moved by SetChildIndex (BringToFront) under the list's own item
        // area, where it is never drawn. The cells don't overlap, so the order they were added in
        // is kept and a control shows as soon as it is placed.
        protected override ControlCollection CreateControlsInstance()
        {
            return new EmbeddedControlCollection(this);
        }

        private class EmbeddedControlCollection : ControlCollection
        {
            public EmbeddedControlCollection(Control owner) : base(owner)
            {
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
            }
        }
    }
}
