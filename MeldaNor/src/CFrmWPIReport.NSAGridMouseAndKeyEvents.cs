/*
 * Handles mouse and column events for the NSA grid on the report form. Column width changes are
 * written into one of several column profiles, chosen by the current report type and, for RBI
 * reports, by the RBI sub-report. A right-click refreshes the context menu, selects the cell under
 * the pointer and sets the seasonal flags. SetDisplayIndex rebuilds the shared multi profile from
 * the TDLI grid. Each handler except MouseUp logs exceptions through CErrorLog instead of letting
 * them reach the UI.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Xml.XPath;
using System.Xml.Xsl;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        private void m_dgvGridViewNSA_ColumnWidthChanged(Object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The branches are tested in order, and the first match wins. A report type with
                // no branch of its own falls to the final else and updates m_objColumnInfoMulti.
                if (m_strReportType == "Indian government's finances")
                {
                    // The slot is chosen by DisplayIndex, not Index. After a user drags column 0
                    // to the third position, its width is stored in slot 2. Any exception from
                    // this lookup is caught and logged, and the width is not recorded.
                    m_objColumnInfoGOICalculatedGrid.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Gross Domestic Products(GDP)" || m_strReportType == "Foreign Tourist Arrivals & Earnings")
                {
                    m_objColumnInfoGDPCalculatedGrid.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Indian Foreign Merchandise Trade")
                {
                    m_objColumnInfoIFMTCalculatedGrid.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Foreign Direct Investment(FDI) - Yearly")
                {
                    m_objColumnInfoFDIIntlBestPractices.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && m_strCurrencyRateRBI == "External Commercial Borrowings")
                {
                    m_objColumnInfoDefaultRBI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Reserve Bank of India(RBI)" && m_strCurrencyRateRBI == "REER & NEER – 36 Currency based")
                {
                    // This stores into the same profile as the final else, so this branch and the
                    // fallback behave alike.
                    m_objColumnInfoMulti.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Import of Edible Oils - SEA")
                {
                    m_objColumnInfoEdibleOilImportCalculatedGrid.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Export of Oilmeals - SEA")
                {
                    m_objColumnInfoEdibleOilExportCalculatedGrid.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "Telecom Subscribers in India")
                {
                    m_objColumnInfoTelecomSubscribersCalculatedGrid.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else if (m_strReportType == "India Exports of Gems & Jewellery")
                {
                    m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
                else
                {
                    m_objColumnInfoMulti.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                }
            }
            catch(Exception error)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_ColumnWidthChanged()", error.Message, CConstants.EnumLogLevel.ERROR);
            }
        }

        private void m_dgvGridViewNSA_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_KeyDown()", error.Message, CConstants.EnumLogLevel.ERROR);
            }
        }        

        private void m_dgvGridViewNSA_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Calls the menu's opening logic directly, with null sender and args, before
                    // the selection changes.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hti = m_dgvGridViewNSA.HitTest(e.X, e.Y);
                    // An index of -1 means the click landed on a header or an empty area, and no
                    // cell is selected then.
                    if (hti.RowIndex >= 0 && hti.ColumnIndex >= 0)
                    {
                        // The clicked cell is selected alongside any existing selection. Nothing
                        // here clears other selected cells.
                        m_dgvGridViewNSA[hti.ColumnIndex, hti.RowIndex].Selected = true;
                    }
                    // After a right-click on this grid, m_bIsSeasonally is false and
                    // m_bIsNotSeasonally is true.
                    m_bIsSeasonally = false;
                    m_bIsNotSeasonally = true;
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_MouseDown()", error.Message, CConstants.EnumLogLevel.ERROR);
            }
        }

        private void m_dgvGridViewNSA_MouseUp(Object sender, MouseEventArgs e)
        {
            // The form is raised only while m_bFlag is set. Nothing in this method changes that
            // flag, and exceptions here are not caught.
            if (m_bFlag)
            {
                this.BringToFront();
            }
        }
        private void SetDisplayIndex()
        {
            try
            {
                CUIColumnInfo columnInfoFrmBase = new CUIColumnInfo();
                m_objColumnInfo = m_objColumnInfoMulti;
                // The profile is read from m_dgvGridViewTDLI, not from the NSA grid.
                base.FillColumnProfile(m_dgvGridViewTDLI, ref columnInfoFrmBase);
                m_objColumnInfoMulti = columnInfoFrmBase;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog(m_strFormName, "SetDisplayIndex()", error.Message, CConstants.EnumLogLevel.ERROR);
            }
        }        
    }
}
