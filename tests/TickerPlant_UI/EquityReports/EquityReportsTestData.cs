/*
 * Sets up the shared inputs that the report window tests hand each window, and drives the WinForms
 * message loop while the tests wait. LogOnWith replaces the static privilege hash in CUIFunctions,
 * so the last call before a window is created decides what that window sees. Columns builds a
 * field-chooser profile. Reply builds a web service reply with the row table at index 0 and the
 * stamp table at index 1. PumpUntil and Pump run queued window messages on the test thread, and
 * Cell reads a grid cell as text.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;

namespace Tests.SolveLia.EquityReports
{
    // What the main program (046) hands the report windows: the user's privileges after log-on, the column
    // profile the field chooser gives back, and the data web service's reply (rows, then the reply's time stamps).
    internal static class EquityReportsTestData
    {
        // The log-on response's allowed (segment, instrument type) pairs, loaded into the store as 046 does.
        public static void LogOnWith(params int[] f_arrSegmentInstrument)
        {
            tagInfoFeedUserPrivilageResponseInfo st = new tagInfoFeedUserPrivilageResponseInfo();
            // The array has a fixed 500 slots, so more than 500 pairs would throw. LogOnWith(4, 1,
            // 3, 1) fills slot 0 with (4, 1) and slot 1 with (3, 1), giving nNoOfRecord = 2. An
            // odd trailing number is dropped by the integer division.
            st.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            for (int i = 0; i < f_arrSegmentInstrument.Length / 2; i++)
            {
                st.SegmentAllowed[i] = new tagInfoFeedSegmentAllowed { SegmentId = f_arrSegmentInstrument[2 * i], InstrumentType = f_arrSegmentInstrument[2 * i + 1] };
            }
            st.nNoOfRecord = f_arrSegmentInstrument.Length / 2;
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            objPrivileges.LoadUserPrivileges(st);
            // The privileges are read back into a new Hashtable, which replaces whatever an
            // earlier test left in the static field.
            Hashtable objHash = new Hashtable();
            objPrivileges.GetUserPrivileges(ref objHash);
            CUIFunctions.m_objUserPrivilegesHash = objHash;
        }

        // (name, display name) pairs, in order.
        public static CUIColumnInfo Columns(params string[] f_arrNames)
        {
            CUIColumnInfo objInfo = new CUIColumnInfo();
            for (int i = 0; i < f_arrNames.Length / 2; i++)
            {
                // Encoding.ASCII turns any non-ASCII character into '?'. Every column gets the
                // same width of 100.
                objInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(f_arrNames[2 * i]);
                objInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(f_arrNames[2 * i + 1]);
                objInfo.m_objColumnAttr[i].m_nWidth = 100;
            }
            objInfo.ColumnProperites.m_nNoOfSelectedColumns = f_arrNames.Length / 2;
            return objInfo;
        }

        // A reply: the columns, then the rows; a second table with the newest change and the server time.
        public static DataSet Reply(long f_nMaxTimeStamp, string[] f_arrColumns, params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            // Columns are added by name only, so every column is typed as string. Each row's
            // string array becomes that row's values in column order, and a row longer than the
            // column list throws.
            DataTable objRows = objDataSet.Tables.Add("Rows");
            foreach (string strColumn in f_arrColumns)
                objRows.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objStamps = objDataSet.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Columns.Add("nMsgTimeStamp");
            // The time stamp is stored as text. The server time is a fixed string that the tests
            // later expect to see formatted in the window.
            objStamps.Rows.Add(f_nMaxTimeStamp.ToString(), "2026-12-11 15:30:00");
            return objDataSet;
        }

        public static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            // DoEvents lets timers, invokes and data binding run on this thread. The 20 ms sleep
            // keeps the loop from spinning, and the loop stops after 10 s.
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more after the loop, so a condition that turns true at
            // the deadline still passes. The message carries the caller's lambda text through
            // CallerArgumentExpression.
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        /// <summary>
        /// Runs the loop for a fixed time with no exit condition, for checks that something did not
        /// happen.
        /// </summary>
        public static void Pump(int f_nMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(f_nMilliseconds);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static string Cell(DataGridView f_dgvGrid, int f_nRow, string f_strColumn)
        {
            // Convert.ToString gives "" for both null and DBNull, so an empty cell compares equal
            // to "". An unknown column name throws.
            return Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[f_strColumn].Value);
        }
    }
}
