/*
 * Draws a thin caption strip with a text, an arrow button and a close button, and turns mouse
 * gestures on it into events for its host. Pressing a mouse button on the panel records the grab
 * offset, and each later move with the left button held raises OnPositionChange with the cursor's
 * screen point minus that offset, unless the pointer is near the bottom of the primary screen's
 * working area. A double click is passed on through OnDoubleClick. AddContextMenu copies a set of
 * outside menu items into a drop-down under the arrow button and keeps the checked state of each
 * pair in step both ways, matching items by Name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriroDor
{
    public partial class CaptionBar : UserControl
    {
        /// <summary>
        /// Drop-down opened by the arrow button; items are only added in AddContextMenu, so before
        /// that call it is empty.
        /// </summary>
        ContextMenuStrip cntMenu = new ContextMenuStrip();
        /// <summary>
        /// Caption text painted by both paint handlers and exposed through the Text override.
        /// </summary>
        string m_strText = string.Empty;
        /// <summary>
        /// Outside items given to AddContextMenu; null until that call. Dispose detaches this
        /// control's CheckedChanged handler from each of them.
        /// </summary>
        public Dictionary<string, ToolStripMenuItem> mapControlNameToContextMenu;

        public CaptionBar()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void tableLayoutPanel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
           e.Graphics.DrawString(m_strText, this.Font, Brushes.White, new PointF(0, 0));           
        }

        private void tableLayoutPanel1_MouseHover(object sender, EventArgs e)
        {
            m_TableLayoutPanel.BackColor = SystemColors.InactiveCaption;
        }

        private void tableLayoutPanel1_MouseLeave(object sender, EventArgs e)
        {
            m_TableLayoutPanel.BackColor = SystemColors.InactiveCaption;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // With the grab offset cleared, a move event that comes without a new MouseDown
            // reports the raw cursor position.
            m_nClickPosY = 0;
            m_nClickPosX = 0;

        }

        /// <summary>
        /// Grab point inside the panel in client pixels, set on MouseDown and subtracted from the
        /// cursor while dragging.
        /// </summary>
        int m_nClickPosX, m_nClickPosY;
        private void tableLayoutPanel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            m_nClickPosX = e.X;
            m_nClickPosY = e.Y;
        }

        public event PositionChange OnPositionChange;

        private void tableLayoutPanel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
                if (e.Button == MouseButtons.Left)
                {
                    Point pt = this.PointToScreen(new Point(e.X,e.Y));
                   // Moves within 50 pixels of the working area's bottom are dropped; with a
                   // bottom edge at 1040 only points with Y below 990 raise the event.
                   if (pt.Y < Screen.PrimaryScreen.WorkingArea.Bottom - 50)
                    {
                        if (OnPositionChange != null)
                        {
                            // Example: grabbed at (30, 5) with the cursor at (500, 300), the event
                            // gets (470, 295).
                            OnPositionChange( new Point((System.Windows.Forms.Cursor.Position.X - m_nClickPosX),(System.Windows.Forms.Cursor.Position.Y - m_nClickPosY) ));
                        }
                    }
                }
         }

        private void m_LblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            tableLayoutPanel1_MouseDown(m_TableLayoutPanel, e);
        }

        public event EventHandler OnDoubleClick;
        private void tableLayoutPanel1_DoubleClick(object sender, EventArgs e)
        {
            if (OnDoubleClick != null)
            {
                OnDoubleClick(sender, e);
            }
        }

        private void m_BtnArrow_Click(object sender, EventArgs e)
        {
            if (cntMenu != null)
            {
                // Opens the menu at the arrow button's bottom-right corner, given in the button's
                // own coordinates.
                cntMenu.Show(m_BtnArrow, m_BtnArrow.Width, m_BtnArrow.Height);
            }
        }

        /// <summary>
        /// Add context Menu on Arrow button click
        /// </summary>
        /// <param name="mapControlNameToContextMenu">Menu items, by control name, mirrored into the context menu</param>
        public void AddContextMenu(Dictionary<string, ToolStripMenuItem> mapControlNameToContextMenu)
        {
            this.mapControlNameToContextMenu = mapControlNameToContextMenu;

            foreach (ToolStripMenuItem control in mapControlNameToContextMenu.Values) 
            {
                // Listening to the source item lets a Checked change made elsewhere reach its
                // copy.
                control.CheckedChanged += new EventHandler(tlTMenu_CheckedChanged);

                // The copy is a new text-only item that shares only Name, Text and the current
                // Checked value with its source.
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Click += new EventHandler(toolStripCntMenu_Click);
                menuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                menuItem.Name = control.Name;
                menuItem.Text = control.Text;
                menuItem.Checked = control.Checked;
                cntMenu.Items.Add(menuItem);
            }
        }

        void tlTMenu_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

            if (toolStripMenuItem != null)
            {
                // Lookup by Name; when names repeat, only the first copy is updated.
                foreach (ToolStripMenuItem menuItem in cntMenu.Items)
                {
                    if (menuItem.Name == toolStripMenuItem.Name)
                    {
                        menuItem.Checked = toolStripMenuItem.Checked;
                        break;
                    }
                }
            }
        }

        private void toolStripCntMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

            if (toolStripMenuItem != null)
            {
                foreach (ToolStripMenuItem control in mapControlNameToContextMenu.Values)
                {
                    if (control.Name == toolStripMenuItem.Name)
                    {
                        // Toggling the source raises its CheckedChanged, which already updates
                        // this copy through tlTMenu_CheckedChanged; the next line then sets the
                        // same value again.
                        control.Checked = !control.Checked;
                        toolStripMenuItem.Checked = control.Checked;
                        break;
                    }
                }
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics grfx = m_TableLayoutPanel.CreateGraphics();
            grfx.Dispose();
            e.Graphics.DrawString(m_strText, this.Font, Brushes.White, e.ClipRectangle);
        }

        public override string Text
        {
            get
            {
                return m_strText;
            }
            set
            {
                // Stored only; the new caption shows at the next repaint.
                m_strText = value;
            }
        }
    }
}
