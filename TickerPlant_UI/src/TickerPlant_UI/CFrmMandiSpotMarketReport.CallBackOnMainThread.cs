/*
 * Merges each batch of mandi spot price data that arrives in m_objDataSet into the persistent
 * report table m_objReportDataSet, then rebinds the grid to a distinct projection of that table
 * and keeps an export copy in m_objDataSetForExcel. While l_arrWorkSpace holds entries, a batch is
 * a restore pass: every incoming row refreshes the report row with the same six key values, and
 * the list is then emptied. Later batches go through the single-row path, which updates or inserts
 * only the first incoming row. After that path the grid rows are serialised into m_strWorkspace.
 * Fonts and visual settings are then reapplied, and the last update time from the batch's second
 * table is shown in the form title, with GetSelectedReportRowIndex tying grid selections back to
 * report positions.
 */
#region Name Space(s)
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Text.RegularExpressions;
#endregion Name Space(s)

namespace TickerPlant_UI
{
    public partial class CFrmMandiSpotMarketReport : frmUIBaseAsync
    {
        #region Overridden Implementation

        #region CallBackOnMainThread
        /// <summary>
        /// Touches the grid, combo boxes and form title directly, so it has to run on the thread
        /// that owns the form. Every step sits inside the lock and the try. A batch either runs to
        /// the end or stops at the first exception, which keeps the table edits already made and
        /// returns without rethrowing.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // The lock on the incoming data set is held for the whole merge, so other code
                // that locks the same object cannot change the batch while its rows are read. The
                // report and export sets are not locked separately.
                lock (m_objDataSet)
                {
                    // A batch with no tables does nothing: no merge, no grid rebind, no workspace
                    // string, no font or title update.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Snapshot of the raw batch for export. Each merge branch below replaces
                        // m_objDataSetForExcel with report data when it completes.
                        m_objDataSetForExcel.Clear();
                        // DataSet.Copy duplicates schema and rows, so this export set no longer
                        // depends on m_objDataSet once the lock is released.
                        m_objDataSetForExcel = m_objDataSet.Copy();

                        // A non-empty l_arrWorkSpace selects the restore pass, which only
                        // refreshes rows already in the report table and never adds any.
                        // m_objReportDataSet must already hold a table here, because Tables[0] is
                        // read without the clone guard used on the other path.
                        if (l_arrWorkSpace.Count > 0)
                        {
                            // A restore batch whose first table has no rows skips the loop but
                            // still resets the export copy and clears l_arrWorkSpace below.
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {

                                // Every incoming row is matched on its own; rows with no report
                                // counterpart are skipped silently.
                                for (int nRows = 0; nRows < m_objDataSet.Tables[0].Rows.Count; nRows++)
                                {
                                    // The six values mandi source, Category, commodity, Variety,
                                    // mandi name and State form the row key. Single quotes are
                                    // doubled because DataTable.Select takes quoted string
                                    // literals, so a value like Kisan's becomes 'Kisan''s' in the
                                    // filter. [Mandi Name] is bracketed because that column name
                                    // contains a space.
                                    DataRow[] drData = m_objReportDataSet.Tables[0].Select("sMandiSourceName = '" + m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString().Replace("'", "''") + "'" +
                                                                                          " AND Category = '" + m_objDataSet.Tables[0].Rows[nRows]["Category"].ToString().Replace("'", "''") + "'" +
                                                                                          " AND CommodityName = '" + m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_COMMODITY_NAME].ToString().Replace("'", "''") + "'" +
                                                                                          " AND  Variety ='" + m_objDataSet.Tables[0].Rows[nRows]["Variety"].ToString().Replace("'", "''") + "'" +
                                                                                          " AND  [Mandi Name] ='" + m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_NAME].ToString().Replace("'", "''") + "'" +
                                                                                           " AND State ='" + m_objDataSet.Tables[0].Rows[nRows]["State"].ToString().Replace("'", "''") + "'");
                                    // Take Care of Mandi spot Src, Category, Date, Commodity, Variety, Mandi, State
                                    if (drData.Length > 0)
                                    {
                                        // Select returns rows, not positions, so the first match
                                        // is turned back into an index for the assignments below.
                                        // Any further rows with the same key are left untouched.
                                        int nIndex = m_objReportDataSet.Tables[0].Rows.IndexOf(drData[0]);

                                        // Each value field follows one rule. A non-empty value is
                                        // written as its string form. An empty one is written as
                                        // DBNull rather than an empty string, and DBNull.ToString
                                        // is also empty, so DBNull in the batch stays DBNull.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_MIN_PRICE].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MIN_PRICE] = m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_MIN_PRICE].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MIN_PRICE] = DBNull.Value;

                                        // A batch that omits the maximum price blanks the stored
                                        // one; the earlier value is not kept as a fallback.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_MAX_PRICE].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MAX_PRICE] = m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_MAX_PRICE].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MAX_PRICE] = DBNull.Value;

                                        // The previous min and max prices come from the batch as
                                        // sent. They are not derived from the current prices that
                                        // this pass is replacing in the report row.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE] = m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE] = DBNull.Value;

                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE] = m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE] = DBNull.Value;

                                        // Prev. Arrivals, Price and the open, close, high and low
                                        // fields below use the same copy-or-DBNull rule. None of
                                        // them is compared with the stored value, so the latest
                                        // batch always wins.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["Prev. Arrivals"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Prev. Arrivals"] = m_objDataSet.Tables[0].Rows[nRows]["Prev. Arrivals"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Prev. Arrivals"] = DBNull.Value;

                                        // If Price is empty in the batch, the column is blanked
                                        // rather than keeping the last known price.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["Price"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Price"] = m_objDataSet.Tables[0].Rows[nRows]["Price"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Price"] = DBNull.Value;

                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["nClosePrice"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nClosePrice"] = m_objDataSet.Tables[0].Rows[nRows]["nClosePrice"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nClosePrice"] = DBNull.Value;

                                        // Open, high and low are copied independently; nothing
                                        // here checks that low is below high or that open lies
                                        // between them.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["nOpenPrice"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nOpenPrice"] = m_objDataSet.Tables[0].Rows[nRows]["nOpenPrice"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nOpenPrice"] = DBNull.Value;

                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["nHighPrice"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nHighPrice"] = m_objDataSet.Tables[0].Rows[nRows]["nHighPrice"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nHighPrice"] = DBNull.Value;

                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["nLowPrice"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nLowPrice"] = m_objDataSet.Tables[0].Rows[nRows]["nLowPrice"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["nLowPrice"] = DBNull.Value;
                                        
                                        // Arrivals is copied only when its text contains at least
                                        // one digit. For example, "12.5" or "300" is stored, while
                                        // "NR", "-" or an empty value becomes an empty string.
                                        // Unlike the other value fields, it is set to string.Empty
                                        // here, not DBNull.
                                        if (Regex.IsMatch(m_objDataSet.Tables[0].Rows[nRows]["Arrivals"].ToString(), @"\d"))
                                        {
                                            if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["Arrivals"].ToString()))
                                                m_objReportDataSet.Tables[0].Rows[nIndex]["Arrivals"] = m_objDataSet.Tables[0].Rows[nRows]["Arrivals"].ToString();
                                            else
                                                m_objReportDataSet.Tables[0].Rows[nIndex]["Arrivals"] = string.Empty;                                            
                                        }
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Arrivals"] = string.Empty;

                                        // Percent change and NetChange are taken as the batch
                                        // sends them; this method never recomputes them from old
                                        // and new prices.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE] = m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE] = DBNull.Value;

                                        // NetChange uses the same empty-to-DBNull rule as the
                                        // price columns.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["NetChange"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["NetChange"] = m_objDataSet.Tables[0].Rows[nRows]["NetChange"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["NetChange"] = DBNull.Value;

                                        // Date, description and comments are copied without the
                                        // empty check, so an empty or DBNull source value
                                        // overwrites the report cell with an empty string.
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Date"] = m_objDataSet.Tables[0].Rows[nRows]["Date"].ToString();
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["sDescription"] = m_objDataSet.Tables[0].Rows[nRows]["sDescription"].ToString();
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_COMMENTS] = m_objDataSet.Tables[0].Rows[nRows][TERMINAL_COLUMN_MANDI_COMMENTS].ToString();
                                        
                                        // sSymbol is copied as plain text on this pass even when
                                        // empty, whereas the single-row update path stores DBNull
                                        // for an empty symbol.
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["sSymbol"] = m_objDataSet.Tables[0].Rows[nRows]["sSymbol"].ToString();

                                        // Units keeps the copy-or-DBNull rule like the price
                                        // fields.
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[nRows]["Units"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Units"] = m_objDataSet.Tables[0].Rows[nRows]["Units"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Units"] = DBNull.Value;

                                    }
                                }
                            }
                            // After the restore pass the export set becomes a full copy of the
                            // report table, with all its columns, not the distinct projection used
                            // on the single-row path. Neither the grid DataSource nor
                            // m_strWorkspace is rebuilt on this path.
                            m_objDataSetForExcel = m_objReportDataSet.Copy();
                            // Emptying the list ends restore mode. The next batch, and the
                            // last-update check further down in this same call, see a zero count.
                            l_arrWorkSpace.Clear();
                        }
                        else
                        {
                            // Outside restore mode only row 0 of the batch is merged; any further
                            // rows in Tables[0] are not read.
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                // Clone Structure if there is no table
                                if (m_objReportDataSet.Tables.Count == 0)
                                {
                                    // Clone copies columns and constraints but no rows. The first
                                    // time data arrives, this gives an empty report table with the
                                    // batch's schema, so the Select below has a table to run on.
                                    m_objReportDataSet = m_objDataSet.Clone();
                                }

                                // Same six-key lookup as in the restore pass, built from row 0 of
                                // the batch.
                                DataRow[] result = m_objReportDataSet.Tables[0].Select("sMandiSourceName = '" + m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString().Replace("'", "''") + "'" +
                                                                                          " AND Category = '" + m_objDataSet.Tables[0].Rows[0]["Category"].ToString().Replace("'", "''") + "'" +
                                                                                          " AND CommodityName = '" + m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_COMMODITY_NAME].ToString().Replace("'", "''") + "'" +
                                                                                          " AND  Variety ='" + m_objDataSet.Tables[0].Rows[0]["Variety"].ToString().Replace("'", "''") + "'" +
                                                                                          " AND  [Mandi Name] ='" + m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_NAME].ToString().Replace("'", "''") + "'" +
                                                                                           " AND State ='" + m_objDataSet.Tables[0].Rows[0]["State"].ToString().Replace("'", "''") + "'");

                                // No report row has this key yet, so a new row is built from the
                                // batch and inserted. Otherwise the existing row is refreshed in
                                // place in the else branch.
                                if (result.Length == 0)
                                {
                                    // Clone Structure if there is no table
                                    if (m_objReportDataSet.Tables.Count == 0)
                                    {
                                        m_objReportDataSet = m_objDataSet.Clone();
                                    }

                                    // NewRow only creates a detached row with the report schema.
                                    // It joins the table at one of the InsertAt calls below.
                                    DataRow drNew = m_objReportDataSet.Tables[0].NewRow();

                                    // Key and text columns are copied as plain strings, without
                                    // the empty-to-DBNull rule applied to the value columns.
                                    drNew["Category"] = m_objDataSet.Tables[0].Rows[0]["Category"].ToString();
                                    drNew["Date"] = m_objDataSet.Tables[0].Rows[0]["Date"].ToString();
                                    drNew["sDescription"] = m_objDataSet.Tables[0].Rows[0]["sDescription"].ToString();
                                    drNew[TERMINAL_COLUMN_COMMODITY_NAME] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_COMMODITY_NAME].ToString();
                                    drNew["Variety"] = m_objDataSet.Tables[0].Rows[0]["Variety"].ToString();
                                    drNew["State"] = m_objDataSet.Tables[0].Rows[0]["State"].ToString();
                                    drNew[TERMINAL_COLUMN_MANDI_NAME] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_NAME].ToString();
                                    drNew[TERMINAL_COLUMN_MANDI_SOURCE_NAME] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString();
                                    drNew[TERMINAL_COLUMN_MANDI_COMMENTS] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_COMMENTS].ToString();
                                    drNew["sSymbol"] = m_objDataSet.Tables[0].Rows[0]["sSymbol"].ToString();

                                    // Value columns use the copy-or-DBNull rule, so a price
                                    // missing from the batch shows as an empty cell in the new
                                    // row.
                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MIN_PRICE].ToString()))
                                        drNew[TERMINAL_COLUMN_MANDI_MIN_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MIN_PRICE].ToString();
                                    else
                                        drNew[TERMINAL_COLUMN_MANDI_MIN_PRICE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MAX_PRICE].ToString()))
                                        drNew[TERMINAL_COLUMN_MANDI_MAX_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MAX_PRICE].ToString();
                                    else
                                        drNew[TERMINAL_COLUMN_MANDI_MAX_PRICE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE].ToString()))
                                        drNew[TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE].ToString();
                                    else
                                        drNew[TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE] = DBNull.Value;


                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Prev. Arrivals"].ToString()))
                                        drNew["Prev. Arrivals"] = m_objDataSet.Tables[0].Rows[0]["Prev. Arrivals"].ToString();
                                    else
                                        drNew["Prev. Arrivals"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE].ToString()))
                                        drNew[TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE].ToString();
                                    else
                                        drNew[TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Price"].ToString()))
                                        drNew["Price"] = m_objDataSet.Tables[0].Rows[0]["Price"].ToString();
                                    else
                                        drNew["Price"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nClosePrice"].ToString()))
                                        drNew["nClosePrice"] = m_objDataSet.Tables[0].Rows[0]["nClosePrice"].ToString();
                                    else
                                        drNew["nClosePrice"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nOpenPrice"].ToString()))
                                        drNew["nOpenPrice"] = m_objDataSet.Tables[0].Rows[0]["nOpenPrice"].ToString();
                                    else
                                        drNew["nOpenPrice"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nHighPrice"].ToString()))
                                        drNew["nHighPrice"] = m_objDataSet.Tables[0].Rows[0]["nHighPrice"].ToString();
                                    else
                                        drNew["nHighPrice"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nLowPrice"].ToString()))
                                        drNew["nLowPrice"] = m_objDataSet.Tables[0].Rows[0]["nLowPrice"].ToString();
                                    else
                                        drNew["nLowPrice"] = DBNull.Value;

                                    // For a new row, Arrivals without any digit is stored as an
                                    // empty string, as in the restore pass. The update path
                                    // further down stores DBNull instead.
                                    if (Regex.IsMatch(m_objDataSet.Tables[0].Rows[0]["Arrivals"].ToString(), @"\d"))
                                    {
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Arrivals"].ToString()))
                                            drNew["Arrivals"] = m_objDataSet.Tables[0].Rows[0]["Arrivals"].ToString();
                                        else
                                            drNew["Arrivals"] = string.Empty;
                                    }
                                    else
                                        drNew["Arrivals"] = string.Empty;


                                    // Units, percent change and NetChange are set only on the new
                                    // row; they are not part of the key used to detect duplicates.
                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Units"].ToString()))
                                        drNew["Units"] = m_objDataSet.Tables[0].Rows[0]["Units"].ToString();
                                    else
                                        drNew["Units"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE].ToString()))
                                        drNew[TERMINAL_COLUMN_MANDI_PERCENT_CHANGE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE].ToString();
                                    else
                                        drNew[TERMINAL_COLUMN_MANDI_PERCENT_CHANGE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["NetChange"].ToString()))
                                        drNew["NetChange"] = m_objDataSet.Tables[0].Rows[0]["NetChange"].ToString();
                                    else
                                        drNew["NetChange"] = DBNull.Value;
                                    drNew["Date"] = m_objDataSet.Tables[0].Rows[0]["Date"].ToString();
                                    // The description is looked up from the six key values of the
                                    // new row. When the lookup returns at least one row, the first
                                    // cell of its first row replaces the sDescription copied from
                                    // the batch.
                                    DataTable dt = m_objGeneralFeedDataInfo.GetMandiSourceScripInfo(drNew["Category"].ToString(),
                                                                                                    drNew[TERMINAL_COLUMN_COMMODITY_NAME].ToString(),
                                                                                                    drNew["Variety"].ToString(),
                                                                                                    drNew["State"].ToString(),
                                                                                                    drNew[TERMINAL_COLUMN_MANDI_NAME].ToString(),
                                                                                                    drNew[TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString());


                                    // A null result, or a result without rows, leaves the batch's
                                    // own description in place.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        drNew["sDescription"] = dt.Rows[0][0].ToString();
                                    }

                                    // With exactly one selected grid row, the new row goes to the
                                    // report position of the selected row, and that row and
                                    // everything below it move down by one. For example, if the
                                    // selected grid row matches report row 3, the new row becomes
                                    // row 3 and the old one moves to 4. With an empty grid, or
                                    // with no or several selected rows, the new row goes to the
                                    // top.
                                    if (m_dgvGridView.Rows.Count > 0)
                                    {
                                        if (m_dgvGridView.SelectedRows.Count == 1)
                                        {
                                            m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, GetSelectedReportRowIndex());
                                        }
                                        else
                                        {
                                            // Several selected rows are treated the same as no
                                            // selection: the new row is inserted at index 0.
                                            m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, 0);
                                        }
                                    }
                                    else
                                    {
                                        m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, 0);
                                    }

                                }
                                else
                                {
                                    // Take Care of Mandi spot Src, Category, Date, Commodity, Variety, Mandi, State
                                    int nIndex = m_objReportDataSet.Tables[0].Rows.IndexOf(result[0]);

                                    // The existing row keeps its key columns. Only the value
                                    // columns, Arrivals, Units, symbol, comments, date and
                                    // description are refreshed.
                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MIN_PRICE].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MIN_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MIN_PRICE].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MIN_PRICE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MAX_PRICE].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MAX_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_MAX_PRICE].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_MAX_PRICE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Prev. Arrivals"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Prev. Arrivals"] = m_objDataSet.Tables[0].Rows[0]["Prev. Arrivals"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Prev. Arrivals"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nOpenPrice"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nOpenPrice"] = m_objDataSet.Tables[0].Rows[0]["nOpenPrice"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nOpenPrice"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nHighPrice"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nHighPrice"] = m_objDataSet.Tables[0].Rows[0]["nHighPrice"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nHighPrice"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nLowPrice"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nLowPrice"] = m_objDataSet.Tables[0].Rows[0]["nLowPrice"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nLowPrice"] = DBNull.Value;
                                    
                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["nClosePrice"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nClosePrice"] = m_objDataSet.Tables[0].Rows[0]["nClosePrice"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["nClosePrice"] = DBNull.Value;

                                    // On this update path, Arrivals without a digit is written as
                                    // DBNull. The restore pass and the new-row path write an empty
                                    // string, so code reading this column can meet either form.
                                    if (Regex.IsMatch(m_objDataSet.Tables[0].Rows[0]["Arrivals"].ToString(), @"\d"))
                                    {
                                        if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Arrivals"].ToString()))
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Arrivals"] = m_objDataSet.Tables[0].Rows[0]["Arrivals"].ToString();
                                        else
                                            m_objReportDataSet.Tables[0].Rows[nIndex]["Arrivals"] = DBNull.Value;
                                    }
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Arrivals"] = DBNull.Value;

                                    // Units, sSymbol, NetChange, percent change and Price all
                                    // follow the copy-or-DBNull rule here, so a batch missing any
                                    // of them blanks that cell in the existing row.
                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Units"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Units"] = m_objDataSet.Tables[0].Rows[0]["Units"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Units"] = DBNull.Value;

                                    // sSymbol is stored as DBNull when empty on this path, unlike
                                    // the restore pass, which copies it as text.
                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["sSymbol"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["sSymbol"] = m_objDataSet.Tables[0].Rows[0]["sSymbol"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["sSymbol"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["NetChange"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["NetChange"] = m_objDataSet.Tables[0].Rows[0]["NetChange"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["NetChange"] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_PERCENT_CHANGE] = DBNull.Value;

                                    if (!string.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["Price"].ToString()))
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Price"] = m_objDataSet.Tables[0].Rows[0]["Price"].ToString();
                                    else
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["Price"] = DBNull.Value;

                                    // Comments and Date are overwritten unconditionally, so an
                                    // empty value in the batch clears them.
                                    m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_COMMENTS] = m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_MANDI_COMMENTS].ToString();
                                    m_objReportDataSet.Tables[0].Rows[nIndex]["Date"] = m_objDataSet.Tables[0].Rows[0]["Date"].ToString();
                                    // The description is looked up again from the key stored in
                                    // the report row. sDescription sent in the batch is never
                                    // copied on this path.
                                    DataTable dt = m_objGeneralFeedDataInfo.GetMandiSourceScripInfo(m_objReportDataSet.Tables[0].Rows[nIndex]["Category"].ToString(),
                                                                                                     m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_COMMODITY_NAME].ToString(),
                                                                                                     m_objReportDataSet.Tables[0].Rows[nIndex]["Variety"].ToString(),
                                                                                                     m_objReportDataSet.Tables[0].Rows[nIndex]["State"].ToString(),
                                                                                                     m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_NAME].ToString(),
                                                                                                     m_objReportDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString());

                                    // Without a lookup row, the description already stored in the
                                    // report row is kept.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        m_objReportDataSet.Tables[0].Rows[nIndex]["sDescription"] = dt.Rows[0][0].ToString();
                                    }
                                }

                                // ToTable(true, ...) keeps one row per distinct combination of all
                                // listed columns, and only these columns reach the grid. Report
                                // rows that differ only in a column not listed here collapse into
                                // one grid row. The comments column is not listed, so it appears
                                // neither in the grid nor in the export copy built from this
                                // projection.
                                dtDistinctRows = m_objReportDataSet.Tables[0].DefaultView.ToTable(true, new string[]
                                                                                                        {"Category", 
                                                                                                         TERMINAL_COLUMN_COMMODITY_NAME,
                                                                                                         "Variety", 
                                                                                                         TERMINAL_COLUMN_MANDI_NAME,
                                                                                                         TERMINAL_COLUMN_MANDI_SOURCE_NAME,
                                                                                                         "Date", 
                                                                                                         "State", 
                                                                                                         TERMINAL_COLUMN_MANDI_MIN_PRICE, 
                                                                                                         TERMINAL_COLUMN_MANDI_MAX_PRICE,
                                                                                                         TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE,
                                                                                                         TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE,
                                                                                                         "Prev. Arrivals",
                                                                                                         "Price",
                                                                                                         "nClosePrice",
                                                                                                         "nOpenPrice",
                                                                                                         "nHighPrice",
                                                                                                         "nLowPrice",
                                                                                                         "Arrivals",
                                                                                                         TERMINAL_COLUMN_MANDI_PERCENT_CHANGE,
                                                                                                         "NetChange",
                                                                                                         "sDescription",
                                                                                                         "sSymbol",
                                                                                                         "Units"});

                                // From here on the grid shows dtDistinctRows, so grid row indexes
                                // count rows of the projection, not rows of m_objReportDataSet.
                                // The insert positions taken from SelectedRows elsewhere in this
                                // method are looked up in the report table by the key of the
                                // selected grid row.
                                m_dgvGridView.DataSource = dtDistinctRows;
                                // A table can belong to only one DataSet. dtDistinctRows is a
                                // fresh table from ToTable, so it can be added to this new set.
                                // Copy then gives the export a separate set that later changes to
                                // the grid table do not reach.
                                DataSet dt_tmp = new DataSet();
                                dt_tmp.Tables.Add(dtDistinctRows);
                                m_objDataSetForExcel = dt_tmp.Copy();
                            }
                            else if (l_arrWorkSpace.Count == 0)
                            {
                                // Clone Structure if there is no table
                                if (m_objReportDataSet.Tables.Count == 0)
                                {
                                    m_objReportDataSet = m_objDataSet.Clone();
                                }

                                // Reached when the batch has a table with no rows. The row is then
                                // keyed on the current combo box selections instead of batch data,
                                // so the chosen item shows in the report with empty values.
                                DataRow drNew = m_objReportDataSet.Tables[0].NewRow();

                                // Only the six key columns and the description are filled. Every
                                // price, date and symbol column is left unset.
                                drNew["Category"] = m_ComboBoxCategory.Text;
                                drNew[TERMINAL_COLUMN_COMMODITY_NAME] = m_ComboBoxCommodity.Text;
                                drNew["Variety"] = m_ComboBoxVariety.Text;
                                drNew["State"] = m_ComboBoxState.Text;
                                drNew[TERMINAL_COLUMN_MANDI_NAME] = m_ComboBoxMandi.Text;
                                drNew[TERMINAL_COLUMN_MANDI_SOURCE_NAME] = m_ComboBoxMandiSource.Text;

                                // The lookup uses the raw combo box texts, which are the same
                                // values just written to the key columns.
                                DataTable dt = m_objGeneralFeedDataInfo.GetMandiSourceScripInfo(m_ComboBoxCategory.Text,
                                                                                                m_ComboBoxCommodity.Text,
                                                                                                m_ComboBoxVariety.Text,
                                                                                                m_ComboBoxState.Text,
                                                                                                 m_ComboBoxMandi.Text,
                                                                                                 m_ComboBoxMandiSource.Text);

                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    drNew["sDescription"] = dt.Rows[0][0].ToString();
                                }

                                if (m_objReportDataSet.Tables.Count == 0)
                                {
                                    m_objReportDataSet = m_objDataSet.Clone();
                                }

                                // if no rows in that table to avoid index out of bound 
                                if (m_objReportDataSet.Tables[0].Rows.Count > 0)
                                {
                                        // Prevents adding the same selection twice: the row is
                                        // inserted only when no report row already has this
                                        // six-key combination. Quotes in the combo texts are
                                        // doubled as in the other filters.
                                        DataRow[] data = m_objReportDataSet.Tables[0].Select("sMandiSourceName = '" + m_ComboBoxMandiSource.Text.Replace("'", "''") + "'" +
                                                                                  " AND [Mandi Name] = '" + m_ComboBoxMandi.Text.Replace("'", "''") + "'" +
                                                                                  " AND Category = '" + m_ComboBoxCategory.Text.Replace("'", "''") + "'" +
                                                                                  " AND CommodityName = '" + m_ComboBoxCommodity.Text.Replace("'", "''") + "'" +
                                                                                  " AND  Variety ='" + m_ComboBoxVariety.Text.Replace("'", "''") + "'" +
                                                                                  " AND State ='" + m_ComboBoxState.Text.Replace("'", "''") + "'");
                                        // When a match exists, the report is left unchanged, but
                                        // the projection, grid and export copy are still rebuilt
                                        // below.
                                        if (data.Length == 0)
                                        {
                                            if (m_dgvGridView.Rows.Count > 0)
                                            {
                                                if (m_dgvGridView.SelectedRows.Count == 1)
                                                {
                                                    // The selected grid row is resolved to a report
                                                    // index by key, so the placeholder lands directly
                                                    // above the selected item.
                                                    m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, GetSelectedReportRowIndex());
                                                }
                                                else
                                                {
                                                    m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, 0);
                                                }
                                            }
                                            else
                                            {
                                                m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, 0);
                                            }

                                        }
                                        // Same distinct projection as the first list, except that
                                        // Price sits before the previous-price columns here. The
                                        // column order of this table therefore differs from the
                                        // list used when the batch had rows.
                                        dtDistinctRows = m_objReportDataSet.Tables[0].DefaultView.ToTable(true, new string[]
                                                                                                            {"Category", 
                                                                                                             TERMINAL_COLUMN_COMMODITY_NAME,
                                                                                                             "Variety", 
                                                                                                             TERMINAL_COLUMN_MANDI_NAME,
                                                                                                             TERMINAL_COLUMN_MANDI_SOURCE_NAME,
                                                                                                             "Date", 
                                                                                                             "State", 
                                                                                                             TERMINAL_COLUMN_MANDI_MIN_PRICE, 
                                                                                                             TERMINAL_COLUMN_MANDI_MAX_PRICE, 
                                                                                                             "Price",
                                                                                                             TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE,
                                                                                                             TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE,
                                                                                                             "Prev. Arrivals",
                                                                                                             "nClosePrice",
                                                                                                             "nOpenPrice",
                                                                                                             "nHighPrice",
                                                                                                             "nLowPrice",
                                                                                                             "Arrivals",
                                                                                                             TERMINAL_COLUMN_MANDI_PERCENT_CHANGE,
                                                                                                             "NetChange",
                                                                                                             "sDescription",
                                                                                                             "sSymbol",
                                                                                                             "Units"});
                                    
                                    // The grid is rebound even when the selection already existed,
                                    // so a repeated request still refreshes the display and the
                                    // export copy.
                                    m_dgvGridView.DataSource = dtDistinctRows;
                                    DataSet dt_tmp = new DataSet();
                                    dt_tmp.Tables.Add(dtDistinctRows);
                                    m_objDataSetForExcel = dt_tmp.Copy();
                                }
                                else
                                {
                                    // The report table is empty, so no duplicate check is needed.
                                    // If a grid row is still selected, GetSelectedReportRowIndex
                                    // finds no match in the empty table and returns 0, so the row
                                    // lands at the top either way.
                                    if (m_dgvGridView.Rows.Count > 0)
                                    {
                                        if (m_dgvGridView.SelectedRows.Count == 1)
                                        {
                                            m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, GetSelectedReportRowIndex());
                                        }
                                        else
                                        {
                                            m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, 0);
                                        }
                                    }
                                    else
                                    {
                                        m_objReportDataSet.Tables[0].Rows.InsertAt(drNew, 0);
                                    }

                                    // Third copy of the projection. Here nClosePrice follows Price
                                    // directly, so its column order differs again from the other
                                    // two lists.
                                    dtDistinctRows = m_objReportDataSet.Tables[0].DefaultView.ToTable(true, new string[]
                                                                                                            {"Category", 
                                                                                                             TERMINAL_COLUMN_COMMODITY_NAME,
                                                                                                             "Variety", 
                                                                                                             TERMINAL_COLUMN_MANDI_NAME,
                                                                                                             TERMINAL_COLUMN_MANDI_SOURCE_NAME,
                                                                                                             "Date", 
                                                                                                             "State", 
                                                                                                             TERMINAL_COLUMN_MANDI_MIN_PRICE, 
                                                                                                             TERMINAL_COLUMN_MANDI_MAX_PRICE, 
                                                                                                             "Price", 
                                                                                                             "nClosePrice",
                                                                                                             TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE,
                                                                                                             TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE,
                                                                                                             "Prev. Arrivals",
                                                                                                             "nOpenPrice",
                                                                                                             "nHighPrice",
                                                                                                             "nLowPrice",
                                                                                                             "Arrivals",
                                                                                                             TERMINAL_COLUMN_MANDI_PERCENT_CHANGE,
                                                                                                             "NetChange",
                                                                                                             "sDescription",
                                                                                                             "sSymbol",
                                                                                                             "Units"});

                                    m_dgvGridView.DataSource = dtDistinctRows;
                                    DataSet dts = new DataSet();
                                    dts.Tables.Add(dtDistinctRows);
                                    m_objDataSetForExcel = dts.Copy();
                                }
                            }
                            // m_strWorkspace is rebuilt from the grid after each single-row batch,
                            // so it mirrors the rows just bound. With no grid rows it stays empty.
                            m_strWorkspace = string.Empty;
                            // Rows are walked from the last grid row to the first, so the string
                            // lists them bottom-up. For example, with grid rows A then B, B's
                            // block is written first and A's block is appended after it.
                            for (int nRows = m_dgvGridView.Rows.Count; nRows > 0; nRows--)
                            {
                                // The first block written is prefixed with "~". Every block starts
                                // with "|" and ends with "|~", giving "~|...|~|...|~" for two
                                // rows.
                                if (nRows == m_dgvGridView.Rows.Count)
                                {
                                    // Each block is a run of number=value pairs separated by "|":
                                    // a fixed pair with value 2, then the Category, commodity,
                                    // Variety, State, mandi name and mandi source cells of that
                                    // grid row. A null cell value adds nothing between its
                                    // delimiters.
                                    m_strWorkspace = "~" + "|" + 1129 + "=2" + "|" + 10048
                                                               + "='" + m_dgvGridView.Rows[nRows - 1].Cells["Category"].Value + "'" +
                                                         "|" + 10049
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells[TERMINAL_COLUMN_COMMODITY_NAME].Value + "'" +
                                                         "|" + 10050
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells["Variety"].Value + "'" +
                                                         "|" + 10051
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells["State"].Value + "'" +
                                                         "|" + 10052
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells[TERMINAL_COLUMN_MANDI_NAME].Value + "'" +
                                                         "|" + 10053
                                                              + "=" + m_dgvGridView.Rows[nRows - 1].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Value + "'" + "|~";
                                }
                                else
                                {
                                    // Later blocks use the same pair layout without the leading
                                    // "~", so the string for any number of rows is still delimited
                                    // by "~".
                                    m_strWorkspace += "|" + 1129 + "=2" + "|" + 10048
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells["Category"].Value + "'" +
                                                         "|" + 10049
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells[TERMINAL_COLUMN_COMMODITY_NAME].Value + "'" +
                                                         "|" + 10050
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells["Variety"].Value + "'" +
                                                         "|" + 10051
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells["State"].Value + "'" +
                                                         "|" + 10052
                                                              + "='" + m_dgvGridView.Rows[nRows - 1].Cells[TERMINAL_COLUMN_MANDI_NAME].Value + "'" +
                                                         "|" + 10053
                                                              + "=" + m_dgvGridView.Rows[nRows - 1].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Value + "'" + "|~";
                                }
                            }
                        }

                        // Convert.ToInt32 rounds the grid's float font size to the nearest whole
                        // number, so a size of 8.25 becomes 8. The fonts rebuilt below use that
                        // whole size.
                        m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                        // With visual settings present, the default cell font takes its face name
                        // from m_objVisualSettingWorkSpace but keeps the rounded size and the
                        // grid's own style. Otherwise only the size is normalised.
                        if (VisualSettings != null)
                        {
                           
                            m_dgvGridView.DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                            
                        }
                        else
                        {
                            m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                        }
                        // The source-name column is drawn underlined by adding Underline to the
                        // grid's style flags, so Bold becomes Bold plus Underline.
                        FontStyle fntStyle = m_dgvGridView.Font.Style | System.Drawing.FontStyle.Underline;
                        // On every batch, each cell in the source-name column gets its own Font
                        // object, one per grid row.
                        for (int nCount = 0; nCount < m_dgvGridView.Rows.Count; nCount++)
                        {
                            if (VisualSettings == null)
                            {
                                // Without visual settings, the underline font reuses the grid's
                                // face name and the rounded size. It therefore matches the default
                                // cell font except for the underline.
                                m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Style.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, fntStyle);
                            }
                            else
                            {
                                // With visual settings, the underline font uses the settings' own
                                // size and style, not the rounded grid size applied to the default
                                // cell font.
                                m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_MANDI_SOURCE_NAME].Style.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, m_objVisualSettingWorkSpace.m_nFontStyle | System.Drawing.FontStyle.Underline);
                                
                            }
                        }
                        // SetVisualSetting runs after the per-cell fonts are set, so whatever it
                        // applies to the grid comes last.
                        if (VisualSettings != null)
                        {
                            CVisualSettingStructure m_objTempVisualSetting = m_objVisualSettingWorkSpace;
                            SetVisualSetting(m_objTempVisualSetting);
                        }
                        // The last-update fields are read only when the batch has rows in
                        // Tables[0] and a second table with at least one row.
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                // Both merge paths leave l_arrWorkSpace empty by this point, the
                                // restore pass by clearing it. This test therefore passes after
                                // either path unless the list is refilled in between.
                                if (m_objDataSet.Tables.Count > 1 && l_arrWorkSpace.Count == 0)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        // If the batch has no timestamp column,
                                        // m_strLastUpdateTime keeps its earlier value, so the
                                        // title keeps showing it. An empty timestamp clears the
                                        // value.
                                        if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                            // The timestamp text is parsed with Convert.ToDateTime
                                            // and reformatted as day, full month name, year, hours
                                            // and minutes. It is then given the LUT prefix with
                                            // leading spaces so it can be appended straight to the
                                            // title.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime; 
                                            }
                                            else
                                            {
                                                // With an empty suffix, the title shows only the
                                                // fixed report name.
                                                m_strLastUpdateTime = string.Empty;
                                            }
                                        }
                                            // MaxTimeStamp is read only when the column exists and
                                            // holds a non-null, non-empty value. It is stored as
                                            // an integer in m_nLastUpdateTime and is not shown in
                                            // the title.
                                            if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != DBNull.Value && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                                            {
                                                m_nLastUpdateTime = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                            }
                                        }
                                }

                            }

                        }
                        else
                        {
                            m_dgvGridView.DataSource = null;
                        }
                            // When IsTitleVisible, the title is rewritten for each batch that has
                            // tables. m_strLastUpdateTime can still hold text from an earlier
                            // batch if this one carried no timestamp.
                            if (IsTitleVisible)
                            {
                                this.Text = "Commodity - Mandi Spot Report" + m_strLastUpdateTime;
                            }
                        

                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion CallBackOnMainThread

        /// <summary>
        /// Maps the single selected grid row back to a position in m_objReportDataSet by a linear
        /// scan that compares the six key columns as strings; the first report row with equal keys
        /// wins. Callers invoke it only when exactly one row is selected, because SelectedRows[0]
        /// is read unchecked.
        /// </summary>
        private int GetSelectedReportRowIndex()
        {
            // A grid bound to a DataTable shows its rows through a DataView, so each bound item is
            // a DataRowView whose columns can be read by name like a DataRow.
            DataRowView drvSelected = (DataRowView)m_dgvGridView.SelectedRows[0].DataBoundItem;
            for (int nRow = 0; nRow < m_objReportDataSet.Tables[0].Rows.Count; nRow++)
            {
                DataRow drReport = m_objReportDataSet.Tables[0].Rows[nRow];
                // Values are compared through ToString, so DBNull in one row and an empty string
                // in the other count as equal keys.
                if (drReport["Category"].ToString() == drvSelected["Category"].ToString() &&
                    drReport[TERMINAL_COLUMN_COMMODITY_NAME].ToString() == drvSelected[TERMINAL_COLUMN_COMMODITY_NAME].ToString() &&
                    drReport["Variety"].ToString() == drvSelected["Variety"].ToString() &&
                    drReport["State"].ToString() == drvSelected["State"].ToString() &&
                    drReport[TERMINAL_COLUMN_MANDI_NAME].ToString() == drvSelected[TERMINAL_COLUMN_MANDI_NAME].ToString() &&
                    drReport[TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString() == drvSelected[TERMINAL_COLUMN_MANDI_SOURCE_NAME].ToString())
                {
                    return nRow;
                }
            }
            // When no report row carries the selected key, 0 is returned. The caller's InsertAt
            // then puts the new row at the top, the same as with no selection.
            return 0;
        }

        #endregion Overridden Implementation
    }
}
