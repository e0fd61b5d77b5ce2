/*
 * Fills a fixed two-column table of labels with the contact details of one source, taken from the
 * first of the data rows passed to the constructor when the form is created. The form's Load
 * handler copies each field into its value label. SetGridProperties and the editing handler format
 * a separate DataGridView for a two-column, wrapping layout like the label table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;


using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmMandiSourceList : Form
    {
        public string m_strFormName = "frmMandiSourceList";
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;

        private int m_nCurrentFont;
        private DataTable m_objDataTable = new DataTable();
        private DataRow[] dr;

        private string m_strLastUpdateTime = "";
        private string m_strMandiSourceName = "";
      
        /// <summary>
        /// Only the first row of the array is read, in Load, so the caller must pass at least one
        /// row.
        /// </summary>
        public CFrmMandiSourceList(DataRow[] f_strSourceName)
        {
            InitializeComponent();
            dr = f_strSourceName;
        }

        public string GetWindowName()
        {
            // Returns the same text that m_strFormName starts with.
            return "frmMandiSourceList";
        } 
        
        private void CFrmSourceList_Load(object sender, EventArgs e)
        {
            try
            {
                // Each Load call adds these two columns again, so Load is expected to run once per
                // form instance.
                m_objDataTable.Columns.Add(new DataColumn("Columns", typeof(string)));
                m_objDataTable.Columns.Add(new DataColumn("Values", typeof(string)));
                
                this.Focus();
                
                // The loop runs once per field of the first row. If the row has fewer than six
                // fields, the later labels stay blank. If it has more, the default case returns at
                // index 6, after all six labels are set but before Tag is assigned.
                for (int i = 0; i < dr[0].ItemArray.Length; i++)
                {
                    DataRow drNewRow = m_objDataTable.NewRow();
                    // The loop index picks the label, not the field. For example, i = 1 fills the
                    // address label from field 3, and i = 2 fills the contact label from field 1.
                    switch (i)
                    {
                        case 0:
                            TPLabelSourceName.Text = dr[0].ItemArray[0].ToString();
                            break;
                         case 1:
                            TPLabelAddress.Text = dr[0].ItemArray[3].ToString();
                            break;
                             case 2:
                            TPLabelContactNo.Text = dr[0].ItemArray[1].ToString();
                            break;
                         case 3:
                            TPLabelAltContact.Text = dr[0].ItemArray[2].ToString();
                            break;
                        case 4:
                            TPLabelFax.Text = dr[0].ItemArray[4].ToString();
                            break;
                        case 5:
                            TPLabelEmail.Text = dr[0].ItemArray[5].ToString();
                            break;
                        default:
                            return;
                    }
                    // Adds an empty row per field. Only the row count follows the source data.
                    m_objDataTable.Rows.Add(drNewRow);
                }
                this.Tag = "Mandi - SourceInfo";
            }
            catch{}
        }

        /// <summary>
        /// Needs at least two columns and two rows, or the indexers throw. Row 1 gets the same
        /// 100-pixel height as the address row in the label table.
        /// </summary>
        public void SetGridProperties(DataGridView f_objDataGridView, bool f_bSortingAllowed)
        {
            f_objDataGridView.Dock = DockStyle.Fill;
            f_objDataGridView.BackgroundColor = Color.Black;
            f_objDataGridView.Columns[0].Width = 150;
            f_objDataGridView.Columns[1].Width=350;
            f_objDataGridView.Rows[1].Height = 100;
            f_objDataGridView.RowHeadersVisible = false;
            f_objDataGridView.MultiSelect = false;
            f_objDataGridView.ReadOnly = true;
            f_objDataGridView.ColumnHeadersVisible = false;
            f_objDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            f_objDataGridView.ColumnHeadersVisible = false;
            f_objDataGridView.AllowUserToAddRows = false;
            f_objDataGridView.AllowUserToDeleteRows = false;
            f_objDataGridView.AllowUserToResizeRows = false;
            f_objDataGridView.ScrollBars = ScrollBars.Both;
            f_objDataGridView.AllowUserToOrderColumns = true;
            f_objDataGridView.AllowDrop = true;
            
            f_objDataGridView.AllowUserToResizeColumns = false;
            f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // This later assignment replaces DisableResizing, so headers are auto-sized.
            f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            f_objDataGridView.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        private void m_dgvSourceDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The cast throws unless the cell's editor is a TextBox. Multiline lets the editor
            // show the wrapped text of column 1.
            TextBox txt = (TextBox)e.Control;
            txt.Multiline = true;
        }
    }
}
