/*
 * Saves the arbitrage watch's list rows to a portfolio file and handles the list's column and
 * context-menu behaviour. SavePortfolio asks for a name through a modal CFrmProfileDetails dialog
 * when no usable name is set, and the dialog's event handler below passes the entered name back
 * through m_strProfileName. It then builds one or more pipe-separated text rows per list item,
 * with a layout chosen by m_strSelectedConfiguration, and passes them to
 * CUIFunctions.SaveProfileData. A successful save clears m_bPortfolioChanged, which the
 * context-menu handler reads to enable the Save item. m_bAutoFitChanged, set from the size-to-fit
 * menu item, chooses which autofit SizeToFit applies, and both keep CUIFunctions.AllowSizeColumn
 * equal to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using System.Drawing.Printing;
using System.IO;
using Microsoft.Win32;
using System.Xml.XPath;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Returns 0 when the file is written or when the user cancels (dialog closed without
        /// saving, or overwrite declined), and -1 when no name came back from the dialog or
        /// SaveProfileData reports -1.
        /// </summary>
        public Int16 SavePortfolio()
        {
            // Holds the names of existing portfolio files, without extension, for the name dialog
            // and the overwrite check below; it stays empty when PortfolioName is already usable.
            ArrayList objMarketWatchData = new ArrayList();
            // An empty, null or '#'-prefixed name counts as not yet saved; the null test must come
            // before StartsWith because || stops at the first true operand.
            if (PortfolioName == "" || PortfolioName == null || PortfolioName.StartsWith("#"))
            {
                String[] strFileList;
                String strFileName;
                string[] strFinalSplitFilesanimalFarm;
                if (Directory.Exists(m_strPortFolioFolderPath))
                {
                    strFileList = Directory.GetFiles(m_strPortFolioFolderPath);
                    foreach (String file in strFileList)
                    {
                        strFinalSplitFilesanimalFarm = null;
                        strFileName = "";
                        // Keeps the last path segment and then the text before its first '.', so
                        // "...\Gold.Spot.pf" yields "Gold"; a file whose name starts with '.'
                        // yields "" and is skipped at the check below.
                        string[] strSplitArray = file.Split('\\');
                        string strFinalSplitArray = strSplitArray[strSplitArray.Length - 1];
                        strFinalSplitFilesanimalFarm = strFinalSplitArray.Split('.');
                        strFileName = strFinalSplitFilesanimalFarm[0];
                        if (strFileName != "")
                        {
                            objMarketWatchData.Add(strFileName);
                        }
                    }
                }
                
                // Portfolio was not Loaded, display portfolio save box          
                m_objFrmProfileDetails = new CFrmProfileDetails(objMarketWatchData, "");
                // Both handlers are attached before ShowDialog because that call blocks until the
                // dialog closes; the name only reaches m_strProfileName through this event.
                m_objFrmProfileDetails.m_eventSaveProfileName += new CFrmProfileDetails.m_objSaveProfileName(m_objFrmProfileDetails_m_eventSaveProfileName);
                m_objFrmProfileDetails.FormClosed += new FormClosedEventHandler(m_objFrmProfileDetails_FormClosed);
                m_objFrmProfileDetails.TopMost = true;
                m_objFrmProfileDetails.ShowDialog();
                // The flag is read before Dispose so the dialog's result is still available.
                bool bProfileSaved = m_objFrmProfileDetails.m_bProfileSaved;
                m_objFrmProfileDetails.Dispose();
                if (bProfileSaved == false)
                    return 0;

                // If the event never delivered a name, the save is abandoned with -1 and
                // PortfolioName keeps its previous value.
                if (m_strProfileName == "")
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "SavePortfolio()", "Error while Loading Portfolio.", CProgLogMessageTypes.GENERAL_FUNCTION_EVENT);
                    // Here Error Log Needs to Be Written Because PortFolio Name is The Global Name Being changed Here
                    return -1;
                }
                PortfolioName = m_strProfileName;
            }
            // using PortFolio Name  the user save 
            String strFile = m_strPortFolioFolderPath + "\\" + PortfolioName.ToString() + ".pf";
            // The folder is created here so the write below can succeed when it does not exist
            // yet.
            if (!Directory.Exists(m_strPortFolioFolderPath))
            {
                Directory.CreateDirectory(m_strPortFolioFolderPath);
            }
            ArrayList objPortfolioitems = new ArrayList();
            // Configuration names are compared exactly and case-sensitively; any other value falls
            // through to the last branch, which writes item names unchanged.
            if (m_strSelectedConfiguration == "MCX FAO/MCX FAO")
            {
                // its MCX FAO/MCX FAO
                for (int i = 0; i < m_ListViewControl.Items.Count; i++)
                {
                    // Each row is the instrument type number, '|', 1, '|', then the item name,
                    // e.g. "<MCX_FUTCOM value>|1|<name>".
                    string[] rowitems = new string[5];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.MCX_FUTCOM);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(1);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = m_ListViewControl.Items[i].Name;
                    string s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);
                }
            }
            else if (m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
            {
                // its NCDEX FAO/NCDEX FAO
                for (int i = 0; i < m_ListViewControl.Items.Count; i++)
                {
                    string[] rowitems = new string[5];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.NCX_FUTCOM);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(1);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = m_ListViewControl.Items[i].Name;
                    string s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);
                }
            }
            else if ((m_strSelectedConfiguration == "MCX FAO/NCDEX FAO") || (m_strSelectedConfiguration == "NCDEX FAO/MCX FAO"))
            {
                // Each list item produces two rows: an MCX row built from the parsed name and an
                // NCDEX row holding the raw name.
                for (int i = 0; i < m_ListViewControl.Items.Count; i++)
                {
                    int intInstrType = 0;
                    int intUnderVal = 0;
                    string strSymbol = "";
                    String SelectedExpiryName = m_ListViewControl.Items[i].Name;
                    // An item name without '|' leaves type 0, symbol "" and underlying 0, and both
                    // rows are still written with those defaults.
                    if (SelectedExpiryName.Contains("|"))
                    {
                        String[] strValues = SelectedExpiryName.Split('|');
                        intInstrType = Convert.ToInt32(strValues[0]);
                        strSymbol = strValues[1];

                        if (strSymbol != "")
                        {
                            // The underlying identifier comes from
                            // m_objSymbolAndIdentifierUnderlying; a symbol not in that table keeps
                            // 0.
                            if (m_objSymbolAndIdentifierUnderlying.ContainsKey(strSymbol))
                            {
                                intUnderVal = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[strSymbol]);
                            }
                        }
                    }

                    // Nine elements give five values and four separators; for name "7|GOLD" with
                    // GOLD mapped to 12 this becomes "<MCX_FUTCOM value>|1|7|12|GOLD".
                    string[] rowitems = new string[9];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.MCX_FUTCOM);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(1);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = intInstrType.ToString();
                    rowitems[5] = '|'.ToString();
                    rowitems[6] = intUnderVal.ToString();
                    rowitems[7] = '|'.ToString();
                    rowitems[8] = strSymbol;
                    string s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);

                    rowitems = new string[5];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.NCX_FUTCOM);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(1);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = m_ListViewControl.Items[i].Name;
                    s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);
                }
            }
            else if ((m_strSelectedConfiguration == "MCX-SX/FWD ME") || (m_strSelectedConfiguration == "FWD ME/MCX-SX"))
            {
                //its MCX-SX/FWDME or its FWDME/MCX-SX
                for (int i = 0; i < m_ListViewControl.Items.Count; i++)
                {
                    int intInstrType = 0;
                    int intUnderVal = 0;
                    string strSymbol = "";
                    int IntMCXSESymbolExpiry = 0;
                    int intIsLocallyProcessed = 0;
                    String SelectedExpiryName = m_ListViewControl.Items[i].Name;
                    if (SelectedExpiryName.Contains("|"))
                    {
                        String[] strValues = SelectedExpiryName.Split('|');
                        intInstrType = Convert.ToInt32(strValues[0]);
                        strSymbol = strValues[1];

                        // The first six characters of the symbol serve as the key for the
                        // underlying lookup.
                        String strSymbolunderlying = strSymbol.Substring(0, 6);
                        if (strSymbolunderlying != "")
                        {
                            if (m_objSymbolAndIdentifierUnderlying.ContainsKey(strSymbolunderlying))
                            {
                                intUnderVal = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[strSymbolunderlying]);
                            }
                        }
                    }
                    // FindMCXSEExpiryFromSymbol fills IntMCXSESymbolExpiry through the ref
                    // parameter; it is also called with "" when the name had no '|'.
                    FindMCXSEExpiryFromSymbol(strSymbol, ref IntMCXSESymbolExpiry);
                    // Thirteen elements hold seven values and six separators: type, 1, instrument
                    // type, underlying, "XX", expiry, locally-processed flag (always 0 here).
                    string[] rowitems = new string[13];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.MSE_FUTCUR);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(1);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = intInstrType.ToString();
                    rowitems[5] = '|'.ToString();
                    rowitems[6] = intUnderVal.ToString();
                    rowitems[7] = '|'.ToString();
                    rowitems[8] = "XX"; // Its Not A Loaclly Processed Instrument On the Passive Line
                    rowitems[9] = '|'.ToString();
                    rowitems[10] = IntMCXSESymbolExpiry.ToString();
                    rowitems[11] = '|'.ToString();
                    rowitems[12] = intIsLocallyProcessed.ToString();
                    string s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);

                    //Now Inserting in the Forward Market for Fwd Pricing
                    rowitems = new string[7];
                    // The second row for the forward market carries 2 in the field where the first
                    // row carries 1, followed by the instrument type and full symbol.
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.FUTCMX_DATA);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(2);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = intInstrType.ToString();
                    rowitems[5] = '|'.ToString();
                    rowitems[6] = strSymbol;
                    s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);
                }
            }
            else if ((m_strSelectedConfiguration == "FWD ME/NSE-CUR") || (m_strSelectedConfiguration == "NSE-CUR/FWD ME"))
            {
                //its FWDME / NSE-CURF or NSE-CURF/FWDME
                for (int i = 0; i < m_ListViewControl.Items.Count; i++)
                {
                    // In this branch the number before '|' in the item name goes into the
                    // underlying-value field rather than an instrument-type field.
                    int intNSECURSymbolUnderVal = 0;
                    string strNSECURSymbol = "";
                    string strNSECURSymbolExpiry = "FUTCUR";
                    int intNSECURExpiryIndex = 0;
                    int intIsNSECURSymbolLocallyProcessed = 0;

                    String SelectedExpiryName = m_ListViewControl.Items[i].Name;
                    if (SelectedExpiryName.Contains("|"))
                    {
                        String[] strValues = SelectedExpiryName.Split('|');
                        intNSECURSymbolUnderVal = Convert.ToInt32(strValues[0]);
                        strNSECURSymbol = strValues[1];
                    }
                    // FindNCXExpiryFromSymbol writes the expiry index into intNSECURExpiryIndex
                    // through the ref parameter; it stays 0 if that call leaves it unchanged.
                    FindNCXExpiryFromSymbol(strNSECURSymbol, ref intNSECURExpiryIndex);
                    string[] rowitems = new string[13];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.NSECUR_FUTCUR);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(1);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = intNSECURSymbolUnderVal.ToString();
                    rowitems[5] = '|'.ToString();
                    rowitems[6] = strNSECURSymbolExpiry;
                    rowitems[7] = '|'.ToString();
                    rowitems[8] = intNSECURExpiryIndex.ToString();
                    rowitems[9] = '|'.ToString();
                    rowitems[10] = intIsNSECURSymbolLocallyProcessed.ToString();
                    rowitems[11] = '|'.ToString();
                    rowitems[12] = "XX"; // Its Not A Loaclly Processed Instrument On the Passive Line
                    string s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);

                    //Now Inserting in the Forward Market for Pricing
                    rowitems = new string[7];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.FUTCMX_DATA);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(2);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = intNSECURSymbolUnderVal.ToString();
                    rowitems[5] = '|'.ToString();
                    rowitems[6] = strNSECURSymbol;
                    s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);
                }
            }
            else if ((m_strSelectedConfiguration == "MCX-SX/NSE-CUR") || (m_strSelectedConfiguration == "NSE-CUR/MCX-SX"))
            {
                //its MCX-SX/NSE-CUR or its NSE-CUR/MCX-SX
                for (int i = 0; i < m_ListViewControl.Items.Count; i++)
                {
                    int intNSECURSymbolUnderVal = 0;
                    string strNSECURSymbolUnderlying = "";
                    int intMCXSXSymbolUnderVal = 0;
                    string strNSECURSymbolExpiry = "FUTCUR";
                    int IntDateTimestamp = 0;
                    int intIndependentStatusValidTill = 0;
                    int intIsNSECURSymbolLocallyProcessed = 0;
                    DateTime IntMCXSESymbolDate;
                    DateTime _originalDate;
                    TimeSpan _epochTimeSpan;
                    String SelectedExpiryName = m_ListViewControl.Items[i].Name;
                    if (SelectedExpiryName.Contains("|"))
                    {
                        String[] strValues = SelectedExpiryName.Split('|');
                        intNSECURSymbolUnderVal = Convert.ToInt32(strValues[0]);
                        string SymbolDetails = strValues[1];
                        // The symbol part holds a six-character underlying, one character that is
                        // skipped, and from index 7 a date text that Convert.ToDateTime parses
                        // with the current culture.
                        strNSECURSymbolUnderlying = SymbolDetails.Substring(0, 6);
                        IntMCXSESymbolDate = Convert.ToDateTime(SymbolDetails.Substring(7));
                        _originalDate = new DateTime(1970, 1, 1);
                        _epochTimeSpan = IntMCXSESymbolDate - _originalDate;
                        // The date becomes whole seconds since the 1970 origin, rounded by
                        // Convert.ToInt32; a date one day after that origin gives 86400.
                        IntDateTimestamp = Convert.ToInt32(_epochTimeSpan.TotalSeconds);
                        _epochTimeSpan = IntMCXSESymbolDate - _originalDate;
                        intIndependentStatusValidTill = Convert.ToInt32(_epochTimeSpan.TotalSeconds);

                        String strSymbolunderlying = strNSECURSymbolUnderlying.Substring(0, 6);
                        if (strSymbolunderlying != "")
                        {
                            if (m_objSymbolAndIdentifierUnderlying.ContainsKey(strSymbolunderlying))
                            {
                                intMCXSXSymbolUnderVal = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[strSymbolunderlying]);
                            }
                        }
                    }
                    string[] rowitems = new string[13];
                    rowitems[0] = Convert.ToString((int)INSTRUMENT_TYPE.NSECUR_FUTCUR);
                    rowitems[1] = '|'.ToString();
                    rowitems[2] = Convert.ToString(1);
                    rowitems[3] = '|'.ToString();
                    rowitems[4] = intNSECURSymbolUnderVal.ToString();
                    rowitems[5] = '|'.ToString();
                    rowitems[6] = strNSECURSymbolExpiry;
                    rowitems[7] = '|'.ToString();
                    rowitems[8] = IntDateTimestamp.ToString();
                    rowitems[9] = '|'.ToString();
                    rowitems[10] = intIsNSECURSymbolLocallyProcessed.ToString();
                    rowitems[11] = '|'.ToString();
                    rowitems[12] = "XX"; // Its Not A Loaclly Processed Instrument On the Passive Line
                    string s = string.Concat(rowitems);
                    objPortfolioitems.Add(s);

                    // An object array is used because element 6 is an int; string.Concat(object[])
                    // turns every element into text with ToString.
                    object[] rowitems36 = new object[13];
                    rowitems36[0] = Convert.ToString((int)INSTRUMENT_TYPE.MSE_FUTCUR);
                    rowitems36[1] = '|'.ToString();
                    rowitems36[2] = Convert.ToString(1);
                    rowitems36[3] = '|'.ToString();
                    rowitems36[4] = intNSECURSymbolUnderVal.ToString();
                    rowitems36[5] = '|'.ToString();
                    rowitems36[6] = intMCXSXSymbolUnderVal;
                    rowitems36[7] = '|'.ToString();
                    rowitems36[8] = "XX"; // Its Not A Loaclly Processed Instrument On the Passive Line
                    rowitems36[9] = '|'.ToString();
                    rowitems36[10] = intIndependentStatusValidTill.ToString();
                    rowitems36[11] = '|'.ToString();
                    rowitems36[12] = intIsNSECURSymbolLocallyProcessed.ToString();
                    s = string.Concat(rowitems36);
                    objPortfolioitems.Add(s);
                }
            }
            else
            {
                // Its NormalCompare Case
                for (int i = 0; i < m_ListViewControl.Items.Count; i++)
                {
                    // Unrecognised configurations write each item's Name as it stands.
                    string s = m_ListViewControl.Items[i].Name;
                    objPortfolioitems.Add(s);
                }
            }
            string strUserEnterTitle = PortfolioName;
            // At the first match the prompt is shown once; Yes leaves the loop and continues to
            // the write, No clears PortfolioName so the next save asks for a name again.
            foreach (string strKey in objMarketWatchData)
            {
                if (strUserEnterTitle == strKey || File.Exists(strFile))
                {
                    DialogResult dres = CTopMostMessageBox.Show("Do You Want to Overwrite Portfolio Profile?", "PortFolio", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dres == DialogResult.No)
                    {
                        PortfolioName = "";
                        return 0;
                    }
                    break;
                }
            }
            // With no rows no file is written, yet the steps after this block still run.
            if (objPortfolioitems.Count > 0)
            {
                // On failure PortfolioName is cleared, so the next call reopens the name dialog.
                if (-1 == CUIFunctions.SaveProfileData(PortfolioName, strFile, ColumnProfile, objPortfolioitems))
                {
                    PortfolioName = "";
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "SavePortfolio()", "CUIFunctions.SaveProfileData() Failed.", CProgLogMessageTypes.GENERAL_FUNCTION_EVENT);
                    return -1;
                }
            }
            // Clearing the flag leaves the Save menu item disabled until another change sets it
            // again.
            m_bPortfolioChanged = false;
            m_objMarketWatchAttribute.PortFolioName = PortfolioName;
            SetMarketWatchTitle(PortfolioName);
            AddInMktWatchComboBox();
            return 0;
        }
        void m_objFrmProfileDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objFrmProfileDetails.Close();
        }
        /// <summary>
        /// Stores the name chosen in the dialog; SavePortfolio reads it after ShowDialog returns.
        /// </summary>
        void m_objFrmProfileDetails_m_eventSaveProfileName(string f_strProfileName)
        {
            m_strProfileName = f_strProfileName;
        }

        void m_ListViewControl_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // Keeps the first column at display position 0: it cannot be dragged away, and no
            // other column can be dropped in its place.
            if (e.Header.Index == 0 || e.NewDisplayIndex == 0)
            {
                e.Cancel = true;
            }
            // The settings-changed flag is set whenever rows exist, whether or not the move above
            // was cancelled.
            if (m_ListViewControl.Items.Count > 0)
            {
                m_objMarketWatchAttribute.ColumnSettingsChanged = true;
            }
        }
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            RECT minmaxinfo;
            // Control.MousePosition is in screen coordinates, so the header rectangle built from
            // RECT is compared against it directly.
            m_ListViewControl.GetColumnHeader(out minmaxinfo);
            Rectangle objRect = new Rectangle(minmaxinfo.left, minmaxinfo.top, minmaxinfo.right - minmaxinfo.left, minmaxinfo.bottom - minmaxinfo.top);
            // A right-click over the column header cancels the context menu.
            if (objRect.Contains(Control.MousePosition))
            {
                e.Cancel = true;
                int xPosition = Control.MousePosition.X - objRect.Left;

                int tempWidth = 0;
                // Column widths are summed in display order until they pass the click offset; with
                // widths 80 and 100 and an offset of 120, the loop stops at the second column.
                foreach (ColumnHeader columnHeader in GetOrderedHeaders(m_ListViewControl))
                {
                    tempWidth += columnHeader.Width;
                    if (tempWidth > xPosition)
                    {
                        break;
                    }
                }
            }
            else
            {
                m_objWindowTitleSize = Size;
                m_objWindowTitleSize = this.Size;
            }
            // Save is offered only when the list has rows and changes are pending.
            if ((m_ListViewControl.Items.Count > 0) && (m_bPortfolioChanged))
            {
                m_ToolstripMenuSavePortfolio.Enabled = true;
            }
            else
            {
                m_ToolstripMenuSavePortfolio.Enabled = false;
            }
        }
        private void m_objMenuItemSizeToFit_CheckedChanged(object sender, EventArgs e)
        {
            // The menu item's checked state is copied into m_bAutoFitChanged and into
            // CUIFunctions.AllowSizeColumn.
            if (m_ToolStripMenuItemSizeTofit.Checked == true)
            {
                m_bAutoFitChanged = true;
            }
            else
            {
                m_bAutoFitChanged = false;
            }
            CUIFunctions.AllowSizeColumn = m_bAutoFitChanged;
        }
        /// <summary>
        /// Always returns 0; after resizing it clears ColumnSettingsChanged, so a resize done here
        /// leaves that flag false.
        /// </summary>
        private Int16 SizeToFit()
        {
            // When size-to-fit is checked, columns are sized to their largest item; otherwise the
            // stored m_objColumnInfo is applied with the form's runtime type name.
            if (m_bAutoFitChanged == true)
            {
                m_ListViewControl.AutofitLargestItem();
            }
            else
            {
                m_ListViewControl.AutofitNormal(m_objColumnInfo, GetType().Name);
            }
            CUIFunctions.AllowSizeColumn = m_bAutoFitChanged;
            m_objMarketWatchAttribute.ColumnSettingsChanged = false;
            return 0;
        }
    }
}
