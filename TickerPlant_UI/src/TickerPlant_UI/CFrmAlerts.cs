/*
 * Shows the alerts held in a Hashtable of CAlertData values in a six-column list view, one row per
 * alert, and names each row with the alert's reference key. The constructor keeps the table and
 * builds the columns, the Load event fills the rows through LoadAlertListView, and
 * SetAlertInfoData swaps the table and rebuilds the rows. Delete, Modify and Close never change
 * the table: they raise events that carry row keys for a subscriber to act on. Delete also removes
 * its row locally, and selection changes switch the Delete and Modify buttons on or off.
 */
#region Namespace

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;
using FennoRel;
using System.Collections.Generic;
#endregion  Namespace

namespace TickerPlant_UI
{
    public class CFrmAlerts : Form, IGeneralUIWindow
    {
        #region Constructors and Finalizers

        public CFrmAlerts(Hashtable f_objHashTableAlertData)
        {
            // Only the reference is stored, so the form reads whatever the caller's table holds
            // when LoadAlertListView runs. Rows are not added here; they come from the Load
            // handler.
            m_objHashTableAlerts = f_objHashTableAlertData;

            InitializeComponent();
            // Must follow InitializeComponent, because m_ListViewAlerts is created there and would
            // be null before it.
            InitializeListViewControlColumns();
            this.Icon = CCommonFunctions.GetIcon();
        }
        #endregion Constructors and Finalizers


        #region public Methods
        public string GetWindowName()
        {
            return ("CFrmAlerts");
        }

        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// Builds the column descriptors in the same order as the sub-items that ShowAlerts
        /// appends. l_nA is both the slot index and the running count, so it ends at 6.
        /// </summary>
        public short InitializeListViewControlColumns()
{
    CColumnInfo l_objColInfo = new CColumnInfo();
    int l_nA = 0;
    l_objColInfo.m_objColumnAttr[l_nA].m_nType = 1;
    l_objColInfo.m_objColumnAttr[l_nA].m_btName = Encoding.ASCII.GetBytes("SymbolInfo");
    l_objColInfo.m_objColumnAttr[l_nA].m_nWidth = 85;
    l_objColInfo.m_objColumnAttr[l_nA].m_Alignment = HorizontalAlignment.Left;
    l_nA++;
    l_objColInfo.m_objColumnAttr[l_nA].m_nType = 1;
    l_objColInfo.m_objColumnAttr[l_nA].m_btName = Encoding.ASCII.GetBytes("Criteria");
    l_objColInfo.m_objColumnAttr[l_nA].m_nWidth = 150;
    l_objColInfo.m_objColumnAttr[l_nA].m_Alignment = HorizontalAlignment.Left;
    l_nA++;
    l_objColInfo.m_objColumnAttr[l_nA].m_nType = 1;
    l_objColInfo.m_objColumnAttr[l_nA].m_btName = Encoding.ASCII.GetBytes("Message");
    l_objColInfo.m_objColumnAttr[l_nA].m_nWidth = 160;
    l_objColInfo.m_objColumnAttr[l_nA].m_Alignment = HorizontalAlignment.Left;
    l_nA++;
    l_objColInfo.m_objColumnAttr[l_nA].m_nType = 1;
    l_objColInfo.m_objColumnAttr[l_nA].m_btName = Encoding.ASCII.GetBytes("Active");
    l_objColInfo.m_objColumnAttr[l_nA].m_nWidth = 55;
    l_objColInfo.m_objColumnAttr[l_nA].m_Alignment = HorizontalAlignment.Left;
    l_nA++;
    l_objColInfo.m_objColumnAttr[l_nA].m_nType = 1;
    l_objColInfo.m_objColumnAttr[l_nA].m_btName = Encoding.ASCII.GetBytes("Continuous");
    l_objColInfo.m_objColumnAttr[l_nA].m_nWidth = 80;
    l_objColInfo.m_objColumnAttr[l_nA].m_Alignment = HorizontalAlignment.Left;
    l_nA++;
    l_objColInfo.m_objColumnAttr[l_nA].m_nType = 1;
    l_objColInfo.m_objColumnAttr[l_nA].m_btName = Encoding.ASCII.GetBytes("CreatedOn");
    l_objColInfo.m_objColumnAttr[l_nA].m_nWidth = 100;
    l_objColInfo.m_objColumnAttr[l_nA].m_Alignment = HorizontalAlignment.Center;
    l_nA++;
            // l_nA is 6 here, the number of descriptors filled above.
            l_objColInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nA;
            m_ListViewAlerts.View = System.Windows.Forms.View.Details;
            // The form's type name, "CFrmAlerts", is passed along with the column layout.
            m_ListViewAlerts.AddColumns(l_objColInfo, this.GetType().Name);

            return 0;
        }

        /// <summary>
        /// Appends one row and always returns 0. The item text fills the first column, and five
        /// sub-items follow in column order.
        /// </summary>
        public short ShowAlerts(CAlertData f_objAlertData)
        {
            // Taken before Add, so it equals the new row's index because Add appends; with 3 rows
            // already shown, the new row is index 3.
            int l_nItemNo = m_ListViewAlerts.Items.Count;
            m_ListViewAlerts.Items.Add(f_objAlertData.m_strSymbolInfo);
            // Criteria joins entity, operator and value with single spaces; "LTP", ">" and "100"
            // give "LTP > 100".
            m_ListViewAlerts.Items[l_nItemNo].SubItems.Add(f_objAlertData.m_strEntity + " " + f_objAlertData.m_strOperator + " " + f_objAlertData.m_strValue);
            m_ListViewAlerts.Items[l_nItemNo].SubItems.Add(f_objAlertData.m_strMessage);
            if (f_objAlertData.m_bActive == true)
            {
                m_ListViewAlerts.Items[l_nItemNo].SubItems.Add("Yes");
            }
            else
            {
                m_ListViewAlerts.Items[l_nItemNo].SubItems.Add("No");
            }
            if (f_objAlertData.m_bContinous == true)
            {
                m_ListViewAlerts.Items[l_nItemNo].SubItems.Add("Yes");
            }
            else
            {
                m_ListViewAlerts.Items[l_nItemNo].SubItems.Add("No");
            }
            m_ListViewAlerts.Items[l_nItemNo].SubItems.Add(f_objAlertData.m_strPlacedTime);
            // The row key is what Delete, Modify and RemoveAlertItem use to find and report this
            // alert.
            m_ListViewAlerts.Items[l_nItemNo].Name = f_objAlertData.m_strRefKey;
            return (0);
        }

        #endregion public Methods

        #region Windows Forms Designer

        private System.ComponentModel.IContainer components;

        private CListViewControl m_ListViewAlerts;
        private GroupBox m_GrpBoxAlerts;
        private CTickerPlantButton m_BtnClose;
        private CTickerPlantButton m_BtnDelete;
        private CTickerPlantButton m_BtnModify;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAlerts));
            this.m_GrpBoxAlerts = new System.Windows.Forms.GroupBox();
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_BtnDelete = new FennoRel.CTickerPlantButton();
            this.m_BtnModify = new FennoRel.CTickerPlantButton();
            this.m_ListViewAlerts = new CListViewControl();
            this.m_GrpBoxAlerts.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpBoxAlerts
            // 
            this.m_GrpBoxAlerts.Controls.Add(this.m_ListViewAlerts);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnClose);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnDelete);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnModify);
            this.m_GrpBoxAlerts.Location = new System.Drawing.Point(8, 8);
            this.m_GrpBoxAlerts.Name = "m_GrpBoxAlerts";
            this.m_GrpBoxAlerts.Size = new System.Drawing.Size(551, 251);
            this.m_GrpBoxAlerts.TabIndex = 0;
            this.m_GrpBoxAlerts.TabStop = false;
            this.m_GrpBoxAlerts.Text = "Alerts ";
            // 
            // m_ListViewAlerts
            // 
            this.m_ListViewAlerts.AllowColumnReorder = true;
            this.m_ListViewAlerts.AllowDrop = true;
            this.m_ListViewAlerts.AllowReorder = true;
            this.m_ListViewAlerts.AllowRowReorder = true;
            this.m_ListViewAlerts.BackColor = System.Drawing.Color.White;
            this.m_ListViewAlerts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewAlerts.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewAlerts.FullRowSelect = true;
            this.m_ListViewAlerts.GridLines = true;
            this.m_ListViewAlerts.Location = new System.Drawing.Point(6, 19);
            this.m_ListViewAlerts.MultiSelect = false;
            this.m_ListViewAlerts.Name = "m_ListViewAlerts";
            this.m_ListViewAlerts.Size = new System.Drawing.Size(539, 172);
            this.m_ListViewAlerts.SortedColumn = -1;
            this.m_ListViewAlerts.TabIndex = 3;
            this.m_ListViewAlerts.UseCompatibleStateImageBehavior = false;
            this.m_ListViewAlerts.View = System.Windows.Forms.View.Details;
            this.m_ListViewAlerts.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_ListViewAlerts_ItemSelectionChanged);
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.Location = new System.Drawing.Point(473, 211);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(67, 25);
            this.m_BtnClose.TabIndex = 2;
            this.m_BtnClose.Text = "Close";
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDelete.Enabled = false;
            this.m_BtnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDelete.Location = new System.Drawing.Point(400, 211);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(67, 25);
            this.m_BtnDelete.TabIndex = 1;
            this.m_BtnDelete.Text = "Delete";
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_BtnModify
            // 
            this.m_BtnModify.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnModify.Enabled = false;
            this.m_BtnModify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnModify.Location = new System.Drawing.Point(327, 211);
            this.m_BtnModify.Name = "m_BtnModify";
            this.m_BtnModify.Size = new System.Drawing.Size(67, 25);
            this.m_BtnModify.TabIndex = 0;
            this.m_BtnModify.Text = "Modify";
            this.m_BtnModify.UseVisualStyleBackColor = true;
            this.m_BtnModify.Click += new System.EventHandler(this.m_BtnModify_Click);
            // 
            // CFrmAlerts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 275);
            this.Controls.Add(this.m_GrpBoxAlerts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(574, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(574, 300);
            this.Name = "CFrmAlerts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alerts";
            this.Activated += new System.EventHandler(this.CFrmAlerts_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmAlerts_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmAlerts_KeyDown);
            this.Load += new System.EventHandler(this.CFrmAlerts_Load);
            this.m_GrpBoxAlerts.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Windows Forms Designer

        #region AlertsProcessing

        /// <summary>
        /// MultiSelect is false, so at most one row is selected and both buttons follow that single
        /// selection.
        /// </summary>
        private void m_ListViewAlerts_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (m_ListViewAlerts.SelectedItems.Count > 0)
            {
                m_BtnDelete.Enabled = true;
                m_BtnModify.Enabled = true;
            }
            else
            {
                m_BtnDelete.Enabled = false;
                m_BtnModify.Enabled = false;
            }
        }
        #endregion AlertsProcessing

        #region Event Handling

        /// <summary>
        /// Raises the write event and then closes; Close also runs CFrmAlerts_FormClosing, which
        /// raises the write event again.
        /// </summary>
        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            if (m_eventWriteAlertData != null)
            {
                m_eventWriteAlertData();
            }
            
            Close();
        }

        #endregion Event Handling

        public event m_objAddAlertData m_eventAddAlertData;    
        // Raise RemoveAlertData event and remove from existing list
        public event m_objRemoveAlertData m_eventRemoveAlertData;
        public event m_objWriteAlertData m_eventWriteAlertData;
        /// <summary>
        /// Raised in CFrmAlerts_Activated without a null check, so a handler must be attached
        /// before the form is activated.
        /// </summary>
        public event UIPictureChange OnUIPictureChangeEvent;
        public delegate void UIPictureChange(Object f_objWindow);

        /// <summary>
        /// Invoked in CFrmAlerts_FormClosing without a null check, so a handler must be attached
        /// before the form closes.
        /// </summary>
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        public delegate void MDIChildrenZOrderChange(Object f_objWindow);

        // Raise ProcessAlerts event
        public event m_objProcessAlerts m_eventProcessAlerts;
        /// <summary>
        /// Rows are filled on Load, not in the constructor, so the table can still change between
        /// construction and showing.
        /// </summary>
        private void CFrmAlerts_Load(object sender, EventArgs e)
        {
            LoadAlertListView();
        }

        #region ALERTS

        public const string TERMINAL_FRM_ALERTS_FILENAME = "FrmAlerts.cs";
        private Hashtable m_objHashTableAlerts;

        /// <summary>
        /// Every value in the table is cast to CAlertData, so any other value type throws
        /// InvalidCastException. Hashtable order is unspecified, hence the sort afterwards. An
        /// empty table adds no rows and skips the sort.
        /// </summary>
        public void LoadAlertListView()
        {
            if (m_objHashTableAlerts.Count > 0)
            {
                // Iterating into the List
                IEnumerator l_objIEnumeratorKeys = m_objHashTableAlerts.Values.GetEnumerator();
                while (l_objIEnumeratorKeys.MoveNext())
                {
                    CAlertData l_objAlertData = (CAlertData)l_objIEnumeratorKeys.Current;

                    if (-1 == ShowAlerts(l_objAlertData))
                    {
                        CErrorLog.WriteLog(TERMINAL_FRM_ALERTS_FILENAME, "LoadAlertListView()", "ShowAlerts() Failed.",
                                          3);
                    }
                }
                m_ListViewAlerts.SortingOnColumn(0, 5);
            }
        }

        /// <summary>
        /// The rows are cleared before the reload; without that, LoadAlertListView would append a
        /// second copy of each alert.
        /// </summary>
        public void SetAlertInfoData(Hashtable f_objHashTableAlertData)
        {
            m_objHashTableAlerts = f_objHashTableAlertData;
            m_ListViewAlerts.Items.Clear();
            LoadAlertListView();
        }

        /// <summary>
        /// The subscriber gets the selected key first, and then the row is removed here whether or
        /// not anyone handled the event.
        /// </summary>
        private void m_BtnDelete_Click(object sender, EventArgs e)
        {
            if (m_ListViewAlerts.SelectedItems.Count > 0)
            {
                if (m_eventRemoveAlertData != null)
                {
                    m_eventRemoveAlertData(m_ListViewAlerts.SelectedItems[0].Name);
                }
                m_ListViewAlerts.Items.RemoveByKey(m_ListViewAlerts.SelectedItems[0].Name);
            }
        }

        /// <summary>
        /// This runs for every close path, the Close button, Escape and the window frame, so the
        /// write event is raised each time the form closes.
        /// </summary>
        private void CFrmAlerts_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_eventWriteAlertData != null)
            {
                m_eventWriteAlertData();
            }
            MDIChildrenZOrderChangeEvent((object)this);
        }

        /// <summary>
        /// Removes only the row; the stored table is left as it is.
        /// </summary>
        public void RemoveAlertItem(string f_strKey)
        {
            m_ListViewAlerts.Items.RemoveByKey(f_strKey);
        }

        /// <summary>
        /// Drops the last three ':'-separated parts of the selected key and sends both the
        /// shortened key and the full key; "A:B:C:D:E" becomes "A:B". A key with fewer than three
        /// colons makes LastIndexOf return -1, and Remove(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        private void m_BtnModify_Click(object sender, EventArgs e)
        {
            if (m_ListViewAlerts.SelectedItems.Count > 0)
            {
                String l_strSelectedKey = m_ListViewAlerts.SelectedItems[0].Name;
                string l_strKeyInfo = l_strSelectedKey;
                for (int i = 0; i < 3; i++)
                {
                    l_strKeyInfo = l_strKeyInfo.Remove(l_strKeyInfo.LastIndexOf(':'));
                }
                if (m_eventProcessAlerts != null)
                {
                    m_eventProcessAlerts(l_strKeyInfo, l_strSelectedKey);
                }
            }
        }

        /// <summary>
        /// KeyPreview is true, so Escape reaches the form even while the list view or a button has
        /// focus.
        /// </summary>
        private void CFrmAlerts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        private void CFrmAlerts_Activated(object sender, EventArgs e)
        {
            OnUIPictureChangeEvent((Object)this);
        }

        /// <summary>
        /// The ref flag lets a handler pass a yes-or-no result back to the caller.
        /// </summary>
        public delegate void m_objAddAlertData(CAlertData f_AlertData, ref bool f_bExists);
        public delegate void m_objRemoveAlertData(String f_strKey);
        public delegate void m_objWriteAlertData();
        /// <summary>
        /// Gets the shortened key built in m_BtnModify_Click first, then the full row key.
        /// </summary>
        public delegate void m_objProcessAlerts(String f_strKeyInfo, String f_strSelectedKey);

        #endregion
    }
}
