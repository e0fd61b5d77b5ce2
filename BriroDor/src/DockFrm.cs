using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriroDor
{
    /// <summary>
    /// The small floating window that holds a tool strip dragged off the main window's tool strip panels
    /// (TerminalToolBar.ShowDockForm). m_objToolStripPanel is the panel the strip goes back to when the form
    /// closes with DialogResult OK; a double click on the form docks the strip back the same way, with
    /// CloseOnDoubleClick set so that the strip returns to where its drag began.
    /// </summary>
    public class DockFrm : Form
    {
        public ToolStripPanel m_objToolStripPanel;

        private ToolStrip m_objToolStrip;
        private TerminalToolBar m_objToolBar;
        private bool m_bCloseOnDoubleClick;

        public DockFrm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Height = 46;
            DoubleClick += new EventHandler(DockFrm_DoubleClick);
        }

        public bool CloseOnDoubleClick
        {
            get { return m_bCloseOnDoubleClick; }
            set { m_bCloseOnDoubleClick = value; }
        }

        /// <summary>The tool bar manager that floated the strip.</summary>
        public TerminalToolBar ToolBar
        {
            get { return m_objToolBar; }
            set { m_objToolBar = value; }
        }

        /// <summary>The floating strip: setting it moves the strip onto this form.</summary>
        public ToolStrip ToolCtrl
        {
            get { return m_objToolStrip; }
            set
            {
                if (m_objToolStrip != null)
                    m_objToolStrip.DoubleClick -= new EventHandler(DockFrm_DoubleClick);
                m_objToolStrip = value;
                if (m_objToolStrip != null)
                {
                    m_objToolStrip.GripStyle = ToolStripGripStyle.Hidden;
                    m_objToolStrip.Dock = DockStyle.Fill;
                    Controls.Add(m_objToolStrip);
                    m_objToolStrip.DoubleClick += new EventHandler(DockFrm_DoubleClick);
                }
            }
        }

        public object GetAccessDirectlyToToolStrip()
        {
            return m_objToolStrip;
        }

        /// <summary>
        /// Gives the form a context menu with one item for each of the main window's tool-bar menu items; an
        /// item shows the state of the main window's item and clicking it clicks that item.
        /// </summary>
        public void AddContextMenu(Dictionary<string, ToolStripMenuItem> f_objMapControlNameToContextMenu)
        {
            ContextMenuStrip l_objMenu = new ContextMenuStrip();
            foreach (ToolStripMenuItem l_objSource in f_objMapControlNameToContextMenu.Values)
            {
                ToolStripMenuItem l_objTarget = l_objSource;
                ToolStripMenuItem l_objItem = new ToolStripMenuItem(l_objSource.Text);
                l_objItem.Name = l_objSource.Name;
                l_objItem.Click += delegate { l_objTarget.PerformClick(); };
                l_objMenu.Items.Add(l_objItem);
            }
            l_objMenu.Opening += delegate
            {
                foreach (ToolStripItem l_objItem in l_objMenu.Items)
                {
                    ToolStripMenuItem l_objSource;
                    if (l_objItem is ToolStripMenuItem && f_objMapControlNameToContextMenu.TryGetValue(FindKey(f_objMapControlNameToContextMenu, l_objItem.Name), out l_objSource))
                    {
                        ((ToolStripMenuItem)l_objItem).Checked = l_objSource.Checked;
                        l_objItem.Enabled = l_objSource.Enabled;
                    }
                }
            };
            ContextMenuStrip = l_objMenu;
        }

        private static string FindKey(Dictionary<string, ToolStripMenuItem> f_objMap, string f_strItemName)
        {
            foreach (KeyValuePair<string, ToolStripMenuItem> l_objPair in f_objMap)
            {
                if (l_objPair.Value.Name == f_strItemName)
                    return l_objPair.Key;
            }
            return "";
        }

        private void DockFrm_DoubleClick(object sender, EventArgs e)
        {
            m_bCloseOnDoubleClick = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
