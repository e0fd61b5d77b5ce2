/*
 * A ToolStrip that can move between a ToolStripPanel and a docking form and remembers where it
 * came from so it can be put back. Its properties hold the original panel, location and state, the
 * drag position, the docking mode, the panel row index and the DockFrm it now belongs to, which
 * the IDoc interface exposes. CompareTo orders strips by row and then column, so a sorted list
 * follows their position on screen. Hovering gives the strip focus, and leaving hands focus back
 * to the docking form's toolbar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    internal class CLorvaDexToolStrip : ToolStrip , IDoc, IComparable<CLorvaDexToolStrip>
    {
        Boolean m_bStatusBeforeLogOf = false;
        ToolStripPanel m_objOriginalToolPanel;

        Point m_objOriginalLocation;
        Boolean m_bOriginalState = true;
        Point m_objDragLocation;
        Point m_objLocationDockForm = new Point(0,0);

        string m_strDestinationCtrlName = string.Empty;
        DockingMode m_nMode;
        bool m_bLogin;
        private int m_nToolStripPanelRowIndex;
        private bool m_bAddingInDockForm = false;
        DockFrm m_objDockForm = null;

        /// <summary>
        /// Orders strips by Y and then by X, so sorting gives top-to-bottom, left-to-right order.
        /// Two strips at the same point compare as -1 whichever comes first, so this method never
        /// returns 0.
        /// </summary>
        public int CompareTo(CLorvaDexToolStrip f_objOther)
        {
            if (Location.Y == f_objOther.Location.Y)
            {
                if (Location.X == f_objOther.Location.X)
                {
                    return -1;
                }
                else
                {
                    return Location.X.CompareTo(f_objOther.Location.X);
                }
            }
            else
            {
                return Location.Y.CompareTo(f_objOther.Location.Y);
            }
        }

        #region  Public Constructors Functions

        public CLorvaDexToolStrip()
        {
            MouseLeave += new EventHandler(CLorvaDexToolStrip_MouseLeave);
            MouseHover += new EventHandler(CLorvaDexToolStrip_MouseHover);
        }

        /// <summary>
        /// The strip named IndexWatch, and any strip not on a docking form, leave the toolbar's
        /// focus unchanged.
        /// </summary>
        private void CLorvaDexToolStrip_MouseLeave(object sender, EventArgs e)
        {
            if (Name != "IndexWatch" && DockingForm != null)
            {
                DockingForm.ToolBar.LeaveFocus();
            }
        }

        private void CLorvaDexToolStrip_MouseHover(object sender, EventArgs e)
        {
            Focus();
        }
        
        #region Repaint

        /// <summary>
        /// Any exception from the base painting is swallowed, so a failed paint leaves the strip
        /// undrawn for that pass instead of raising.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch (Exception)
            {
            }
        }

        #endregion Repaint


        #endregion

        #region  public properties

        public Boolean StatusBeforeLogOf
        {
            get
            {
                return m_bStatusBeforeLogOf;
            }
            set
            {
                m_bStatusBeforeLogOf = value;
            }
        }      

        public ToolStripPanel OriginalPanel
        {
            get
            {
                return m_objOriginalToolPanel;
            }
            set
            {
                m_objOriginalToolPanel = value;
            }
        }

        public Point OriginalLocation
        {
            get
            {
                return m_objOriginalLocation;
            }
            set
            {
                m_objOriginalLocation = value;
            }
        }

        public Boolean OriginalState
        {
            get
            {
                return m_bOriginalState;
            }
            set
            {
                m_bOriginalState = value;
            }
        }

        public Point DragLocation
        {
            get
            {
                return m_objDragLocation;
            }
            set
            {
                m_objDragLocation = value;
            }
        }

        public DockingMode DockMode
        {
            get
            {
                return m_nMode;
            }
            set
            {
                m_nMode = value;
            }
        }

        public Point LocationOfDockForm
        {
            get
            {
                return m_objLocationDockForm;
            }
            set
            {
                m_objLocationDockForm = value;
            }
        }

        /// <summary>
        /// Write-only. Logging out removes the context menu, and setting true does not restore it,
        /// so whoever logs back in must assign the menu again.
        /// </summary>
        public bool Login
        {
            set
            {
                m_bLogin = value;

                if (m_bLogin == false)
                {
                    this.ContextMenuStrip = null;
                }
            }
        }

        public string DestinationCtrlName
        {
            get
            {
                return m_strDestinationCtrlName;
            }
            set
            {
                m_strDestinationCtrlName = value;
            }
        }

        public int ToolStripPanelRowIndex
        {
            get
            {
                return m_nToolStripPanelRowIndex;
            }
            set
            {
                m_nToolStripPanelRowIndex = value;
            }
        }

        public bool AddingInDockForm
        {
            get
            {
                return m_bAddingInDockForm;
            }
            set
            {
                m_bAddingInDockForm = value;
            }
        }
        #endregion      //End of public properties

        public void SetColor(string m_strName, Color m_objForeGroundColor, Color m_objBackgroundColor)
        {
        }
        /// <summary>
        /// Returns the preferred width, or 0 if working out the layout throws.
        /// </summary>
        public int GetWidth()
        {
            int l_nWidth = 0;

            try
            {
                l_nWidth = this.PreferredSize.Width;
            }
            catch (Exception)
            {
                l_nWidth = 0;
            }

            return l_nWidth;
        }

        #region IDoc

        /// <summary>
        /// The docking form that currently hosts the strip; it is null when the strip sits in its
        /// panel, and the mouse-leave handler checks for that.
        /// </summary>
        public DockFrm DockingForm
        {
            get
            {
                return m_objDockForm;
            }
            set
            {
                m_objDockForm = value;
            }
        }

        #endregion  //  IDoc
    }
}
