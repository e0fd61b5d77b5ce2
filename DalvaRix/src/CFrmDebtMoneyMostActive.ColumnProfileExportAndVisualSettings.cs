/*
 * Builds, saves and restyles the column layout of a most-active debt and money market grid, and
 * exports that grid with a label describing the current filter selections.
 * UpdateColumnProfileInGridView turns a CUIColumnInfo profile into grid columns and renames some
 * headers depending on exchange and instrument. The Select Fields menu reads the live layout with
 * FillColumnProfile and opens a modal dialog; its apply event unbinds the grid, rebuilds the
 * columns and rebinds the first table of m_objDataSet. The save menu writes the same live profile
 * to XML under the form's Name. m_dgvGridView and m_objColumnInfo are shared by all these
 * handlers, and every handler logs exceptions through CErrorLog instead of rethrowing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using TickerPlant_UI;

//Terminal Namespace, Contains structures for Market Watch
using FennoRel;

//Common Name Space, will common classes like Error Log
using TickerPlant_Common;
using System.Text;
using System.IO;


namespace DalvaRix
{
    public partial class CFrmDebtMoneyMostActive : frmUIBaseAsync
    {
        /// <summary>
        /// Rebuilds every grid column from the profile. It clears the existing columns and turns
        /// off auto-generation so that a later binding adds no extra columns for DataTable fields
        /// outside the profile. It then adds one text column for each of the first
        /// m_nNoOfSelectedColumns attribute entries. Each column's name and DataPropertyName are
        /// the ASCII-decoded m_btName, so binding matches it to the DataTable column of the same
        /// name. The switch can overwrite m_btDisplayName inside the passed profile object itself,
        /// so a renamed header stays in that profile (often m_objColumnInfo) and is what later gets
        /// saved or shown in Select Fields.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Any exception is logged and swallowed, so the grid can be left holding only the
            // columns added before the failure.
            try
            {
                //Clear all the existing columns that present in the Grid View Control
                m_dgvGridView.Columns.Clear();

                //Set the AutoGenerate column property as false
                m_dgvGridView.AutoGenerateColumns = false;

                //Parse the File Info structure of Select Field form to get the information about the selected Columns
                for (int nArrIndex = 0; nArrIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nArrIndex++)
                {
                   
                    //Handling Column Headers for FIMMDA and CCIL Segments
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName))
                    {
                        // For CCIL with instrument name NDSOM the description header becomes
                        // "Descr."; in every other case the profile's own display name is kept.
                        // This case and the four price/quantity cases below test the
                        // m_strExchangeName and m_strInstrumentName fields, not the combo box
                        // texts that the nTradedVolume case reads.
                        case "InstrumentDescription":
                            if ((m_strExchangeName == "CCIL"))
                            {
                                if (m_strInstrumentName == "NDSOM")
                                {
                                    f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Descr.");
                                }
                            }
                            // The header text comes from m_btDisplayName after any rename above.
                            // The column name is then reused as the key for the width, alignment
                            // and binding lookups that follow.
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            // Cell and header alignment both come from the same m_Alignment value,
                            // so header text lines up with its data.
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            if (!m_bIsSortingAllowed)
                            {
                                // Indexing by nArrIndex reaches the column just added only because
                                // Columns.Clear ran first and each iteration adds exactly one
                                // column, so a column's position equals the loop index.
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            break;

                        // Under CCIL with instrument name "NDS CALL MONEY", buy-side columns are
                        // relabelled as borrowing (BorrowQty, BorrowRate) and sell-side columns as
                        // lending (LendRate, LendQty).
                        case "nBestBuyQty":
                            if ((m_strExchangeName == "CCIL"))
                            {
                                if (m_strInstrumentName == "NDS CALL MONEY")
                                {
                                    f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("BorrowQty");
                                }
                            }
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            if (!m_bIsSortingAllowed)
                            {
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            break;

                        // Same CCIL call money rename as the quantity case above, here giving the
                        // buy price header the text "BorrowRate".
                        case "nBestBuyPrice":
                            if ((m_strExchangeName == "CCIL"))
                            {
                                if (m_strInstrumentName == "NDS CALL MONEY")
                                {
                                    f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("BorrowRate");
                                }
                            }
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            if (!m_bIsSortingAllowed)
                            {
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            break;

                        // Sell price becomes "LendRate" for CCIL call money; the column binds to
                        // nBestSellPrice whatever the header says.
                        case "nBestSellPrice":
                            if ((m_strExchangeName == "CCIL"))
                            {
                                if (m_strInstrumentName == "NDS CALL MONEY")
                                {
                                    f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("LendRate");
                                }
                            }
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            if (!m_bIsSortingAllowed)
                            {
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;

                        // Sell quantity becomes "LendQty" under the same CCIL call money
                        // condition.
                        case "nBestSellQty":
                            if ((m_strExchangeName == "CCIL"))
                            {
                                if (m_strInstrumentName == "NDS CALL MONEY")
                                {
                                    f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("LendQty");
                                }
                            }
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            if (!m_bIsSortingAllowed)
                            {
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;

                        // Last traded price is shown as "LTR" for CCIL call money; other segments
                        // keep the profile header.
                        case "nLastTradedPrice":
                            if ((m_strExchangeName == "CCIL"))
                            {
                                if (m_strInstrumentName == "NDS CALL MONEY")
                                {
                                    f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("LTR");
                                }
                            }
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            if (!m_bIsSortingAllowed)
                            {
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;

                        // The traded volume header depends on the combo box selections. FIMMDA
                        // with CORPORATE BONDS, or CCIL with any type except CROMS, gives
                        // "TTA(Crs)". NSE with CORPORATE BONDS gives "TTA(Lacs)". For example,
                        // CCIL with NDSOM matches the first test and gets "TTA(Crs)". The two
                        // tests need different exchanges, so at most one rename applies, and any
                        // other pair keeps the profile header.
                        case "nTradedVolume":
                            if ((m_TPComboBoxExchange.Text == "FIMMDA" && m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS") || (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text != "CROMS"))
                            {
                                f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("TTA(Crs)");
                            }
                            if (m_TPComboBoxExchange.Text == "NSE"&& m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS" )
                            {
                                f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName = Encoding.ASCII.GetBytes("TTA(Lacs)");
                            }
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            if (!m_bIsSortingAllowed)
                            {
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            break;

                        // Columns with no segment-specific header are added with the display name
                        // from the profile unchanged.
                        default:
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nArrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nArrIndex].m_Alignment;

                            // Sort mode is only ever turned off here. When sorting is allowed,
                            // each column keeps whatever default sort mode the grid gave it.
                            if (!m_bIsSortingAllowed)
                            {
                                m_dgvGridView.Columns[nArrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            break;
                    }
                }

              
                //Hide the column "Key" as this is just to uniquely identify an entry and is not needed to be displayed
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    // These helper columns are hidden when the profile itself includes them; the
                    // apply handler hides them again after binding.
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                // SymbolForChart and SeriesForChart are hidden the same way as Key whenever the
                // profile lists them.
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exc.Message,enumLogSource.GUIUsers);
            }
        }

        /// <summary>
        /// Opens the Select Fields dialog with two profiles: the grid's current layout and the
        /// default profile for this form. The current layout is read from the live grid, not from
        /// m_objColumnInfo, so widths or columns changed on screen are shown. A new dialog and a
        /// new event subscription are created on each click, and the dialog is disposed once
        /// ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objFileInfoStructure = new CUIColumnInfo();

                //Call this method to Fill the existing File Info Structure with the latest info about the columns visible in Grid View control
                FillColumnProfile(m_dgvGridView, ref objFileInfoStructure);

                //Store the latest Column Profile in a class level variable
                m_objColumnInfo = objFileInfoStructure;

                //Call the Return Default File Info Structure to Fill the default file info structure with the standard column profile
                CUIColumnInfo objDefaultFileInfoStructure = new CUIColumnInfo();

                // The form's Name is the key that selects which default column profile is loaded.
                ReturnDefaultProfile(ref objDefaultFileInfoStructure, this.Name);

                //Create Select Field Form
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultFileInfoStructure, m_objColumnInfo);

                //Hook in the function to receive the new file Info Structure
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                // TopMost keeps the dialog above other top-most terminal windows while it is
                // modal.
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // Dispose runs only after the modal dialog has closed, and the field still
                // references the disposed dialog afterwards.
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", exc.Message, enumLogSource.GUIUsers);
            }
        }
        /// <summary>
        /// Saves the layout as it is on screen at this moment. It reads the grid into a fresh
        /// profile, stores it in m_objColumnInfo and writes it as XML under the form's Name. The
        /// success message appears only if both steps finish without an exception; a failure is
        /// logged and the user sees no message.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objFileInfoStructure = new CUIColumnInfo();

                //Call this method to Fill the existing File Info Structure with the latest info about the columns visible in Grid View control
                FillColumnProfile(m_dgvGridView, ref objFileInfoStructure);

                //Store the latest Column Profile in a class level variable
                m_objColumnInfo = objFileInfoStructure;

                //Call the Write Information to Xml Method
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                // CTopMostMessageBox keeps the confirmation in front, since this form's dialogs
                // are also set TopMost.
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", exc.Message, enumLogSource.GUIUsers);
            }
        }

        /// <summary>
        /// Applies a profile chosen in Select Fields. The order matters. The grid is unbound first,
        /// then the columns are rebuilt with auto-generation off, then the grid is rebound so the
        /// new columns pick up data through their DataPropertyName. If m_objDataSet has no tables
        /// the grid stays unbound with empty columns until some other code binds it.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Removing the data source before Columns.Clear keeps the bound grid from reacting
                // to its columns disappearing while the rebuild runs.
                m_dgvGridView.DataSource = null;

                //Store the new profile information received from the Select Fields Window to a class level variable
                m_objColumnInfo = f_objColumnInfo;

                //Update the column profile in the Grid View Control
                UpdateColumnProfileInGridView(m_objColumnInfo);

                //Check whether DataSet Contains atleast one table

                if (m_objDataSet.Tables.Count > 0)
                {
                    //Set the data source of the Grid View  control
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                    //Hide the column "Key" as this is just to uniquely identify an entry and is not needed to be displayed
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }

                    SetZeroToBlank();

                }

            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed; if the failure happens after DataSource was
                // cleared, the grid can be left unbound.
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", exc.Message, enumLogSource.GUIUsers);
            }
        }

        private void SetZeroToBlank()
        {
        }
        /// <summary>
        /// Builds a breadcrumb-style header for the export from the title and the current filters,
        /// then exports the grid. For example, exchange CCIL and type NDSOM with an instrument name
        /// and the price radio button checked gives title + "&gt;&gt;Exchange:CCIL &gt;&gt;
        /// Instrument Type:NDSOM&gt;&gt; Instrument Name:&lt;name&gt; &gt;&gt; ByPrice " followed
        /// by the last update time. Combo boxes with empty text add nothing.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                String strLabel = m_strTitle + ">>";

                if (m_TPComboBoxExchange.Text != "")
                {
                    strLabel = strLabel + "Exchange:" + this.m_TPComboBoxExchange.Text + " >> ";
                }

                if (m_TPComboBoxInstrumentType.Text != "")
                {
                    strLabel = strLabel + "Instrument Type:" + this.m_TPComboBoxInstrumentType.Text;

                }


                // Instrument name, book indicator and price/yield mode are added only for CCIL
                // NDSOM. The mode is added only while its panel is visible; if neither radio
                // button is checked, nothing is added.
                if (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM")
                {
                      
                    if (m_TPComboInstrumentName.Text != "")
                    {
                        strLabel = strLabel + ">> Instrument Name:" + this.m_TPComboInstrumentName.Text;
                    }

                    if (m_TPComboBookIndicator.Text != "")
                    {
                        strLabel = strLabel + ">> Book Indicator:" + this.m_TPComboBookIndicator.Text;
                    }
                    if ((m_PanelCCILPriceYield.Visible))
                    {
                        if (m_RadioButtonByPrice.Checked)
                        {
                            strLabel += " >> ByPrice ";
                        }
                        else if (m_RadioButtonByYield.Checked)
                        {
                            strLabel += " >> ByYield ";
                        }
                    }
                  }

                // For CCIL CROMS the REPO indicator combo text is appended when it is not empty.
                if (m_TPComboBoxExchange.Text == "CCIL" )
                {

                    if (m_TPComboBoxInstrumentType.Text == "CROMS")
                    {
                        if (m_ComboCCILREPO.Text != "")
                        {
                            strLabel = strLabel + ">> REPO Indicator:" + this.m_ComboCCILREPO.Text;
                        }
                    }
                }


                // For NSE WDM, the issuer and sector filters are added only while their panel is
                // visible. Each filter is skipped if its combo has no items or empty text, and the
                // text is trimmed before it is added.
                if ((m_TPComboBoxExchange.Text == "NSE" && m_TPComboBoxInstrumentType.Text == "WDM"))
                {
                    if ((m_PanelNSEWDM.Visible))
                    {
                        if ((m_TPComboBoxIssuerName.Items.Count > 0))
                        {
                            if ((m_TPComboBoxIssuerName.Text != ""))
                            {
                                strLabel = strLabel + " >> Issuer Name :" + (m_TPComboBoxIssuerName.Text).Trim();
                            }
                        }
                        if ((m_TPComboBoxIssuerType.Items.Count > 0))
                        {
                            if ((m_TPComboBoxIssuerType.Text != ""))
                            {
                                strLabel = strLabel + " >> Issuer Type :" + (m_TPComboBoxIssuerType.Text).Trim();
                            }
                        }

                        if ((m_TPSectorComboBox.Items.Count > 0))
                        {
                            if ((m_TPSectorComboBox.Text != ""))
                            {
                                strLabel = strLabel + " >> Sector :" + (m_TPSectorComboBox.Text).Trim();
                            }
                        }
                    }

                }

                // The last update time is appended directly, with no separator before it.
                strLabel += m_strLastUpdateTime;
                // The grid, this form, the title and the composed label are passed on, and the
                // last argument is an empty string.
                OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, strLabel, "");
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", exc.Message, enumLogSource.GUIUsers);
            }
        }

        /// <summary>
        /// Opens the colour and font dialog, seeded with this form's current settings from
        /// FillSettingStructure. The dialog is owned by this form and modal. New settings come back
        /// through the IntializeNewVisualSettings event into
        /// m_objVisualSettings_SetNewVisualSettings. A new dialog and subscription are created on
        /// each click, and this handler does not dispose the dialog.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                //If the value present in m_dgvGridView is not null
                if (m_dgvGridView != null)
                {
                    //Function to set the color and font setting
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(this.FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", exc.Message, enumLogSource.GUIUsers);
            }

        }
        /// <summary>
        /// Applies a visual settings structure to the grid, the title text box and its panel. Row
        /// colours alternate between the even and odd colours, and both row styles share one fore
        /// colour. The grid background takes the even colour so that empty space matches the first
        /// row.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {

                //setting the font data
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                // Because these are default cell styles, they affect every row that has no style
                // set on the row or cell itself.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // A new Font is built from the name, size and style in the settings and replaces
                // the grid font.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                // Label Setting
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty != true)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    // Default Color New Change 
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;

                }

                //if Text Back Color is not empty
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty != true)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    // Default Color New Change
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                ////if Label Font data is null
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    // Default Font New Chang
                    Font objFront1 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)(Convert.ToInt32("1")));
                    m_TxtBoxLabel.Font = objFront1;
                }
                else
                {
                    //if Label Font Data is not null
                    Font objFront = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objFront;
                }
                // Header Colors
                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty != true)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty != true)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The panel height is set to the text box height after the font change, so a
                // larger label font is not clipped and a smaller one leaves no gap.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception exc)
            {
                // Settings assigned before an exception stay in effect; the failure is only
                // logged.
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", exc.Message, enumLogSource.GUIUsers);
            }

        }
    }
}
