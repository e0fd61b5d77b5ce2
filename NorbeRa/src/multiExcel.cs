/*
 * Streams queued text records into one Excel worksheet from a worker thread that the constructor
 * starts for the workbook. The thread is set to STA when the workbook's parent can be reached.
 * processWorkBook waits on this instance's monitor and moves whatever producers placed in
 * m_objQueueOnlineTickDataValues into a private copy. It then hands the batch to the tick path or
 * the market movement path, depending on IsMarketMovement. Both paths parse each record's header
 * into a start row, start column, column count and row limit, trim or insert rows inside that
 * window, write values through Value2, and paste any static text through the clipboard on the
 * thread behind parentContext. DataWorksheet, ExcelColumnCount and IsMarketMovement must be set
 * before records are queued, because the worker is already running.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Windows.Forms;

namespace NorbeRa
{
    /// <summary>
    /// Signature for handlers attached through fireEvent: one string argument and no result.
    /// </summary>
    public delegate void writeTo(String txtVal); // declaring an event delegate1



    /// <summary>
    /// Two monitors are used: the instance itself guards the incoming queue between producers and
    /// the worker, and the static lockobject serializes the tick path's writes on the parent
    /// context across all instances.
    /// </summary>
    class multiExcel
    {
        public Queue<int> m_objdataQueue = new Queue<int>();

        /// <summary>
        /// Worker thread running processWorkBook for as long as the instance lives; only
        /// stopDataThread ends it.
        /// </summary>
        private Thread m_objDataThread;
        private Excel.Workbook m_objdataBook;
        /// <summary>
        /// Backing delegate for fireEvent; handlers are added to and removed from it.
        /// </summary>
        private event writeTo k;  //declaring an event1
        private string m_strname;
        private Excel.Worksheet m_objDataWorksheet;
        /// <summary>
        /// Second dimension of every value array built for writing. A record with more name=value
        /// parts than this makes SetValue throw, and the outer catch then drops the whole batch.
        /// </summary>
        private int l_nColumnCount;
        private bool m_bIsMarketMovement;
        private Excel.Application m_objExcelApplication;

        private string l_strWorkSheetId;
        /// <summary>
        /// Context of the thread that runs the clipboard pastes and the tick path's writes;
        /// clipboard calls need an STA thread such as a Windows Forms UI thread. It is static, so
        /// one context serves every instance.
        /// </summary>
        public static System.Threading.SynchronizationContext parentContext;
        /// <summary>
        /// Target cell for a pending static paste; it is set to null after each paste.
        /// </summary>
        private Excel.Range l_objStaticDataRange;
        /// <summary>
        /// Worksheet custom property values keyed by property name. A key equal to GetUniqueKey's
        /// result supplies a '^'-separated list of column tags.
        /// </summary>
        private Hashtable m_objHashTableCustomProperties = new Hashtable();
        private bool m_bDateTimeIndex;
        public RTDServerMain m_objRTDSever;
        /// <summary>
        /// Window of the latest market movement record: rows below m_nRowStart, m_nColRange columns
        /// from m_nColStart, at most m_nMaxRows rows. m_nMaxRows is also written by the tick path
        /// and read there when sizing buffers and formatting dates.
        /// </summary>
        private int m_nRowStart;
        private int m_nColStart;
        private int m_nColRange;
        private int m_nMaxRows;

        private int m_nonlineflag;

        /// <summary>
        /// Lets the tick path trim one old row only once per instance; it stays true while that
        /// trim keeps throwing, so the trim is retried.
        /// </summary>
        private bool m_IsFirstCall = true;

        /// <summary>
        /// Forwards subscriptions and removals to the private event k.
        /// </summary>
        public event writeTo fireEvent//declaring an event2
        {

            add
            {
                k += value;
            }
            remove
            {
                k -= value;
            }
        }

        public int ExcelColumnCount
        {
            get
            {
                return l_nColumnCount;
            }
            set
            {
                l_nColumnCount = value;
            }
        }

        public bool IsMarketMovement
        {
            get
            {
                return m_bIsMarketMovement;
            }
            set
            {
                m_bIsMarketMovement = value;
            }
        }

        public String WorkBookName
        {
            get
            {
                return m_strname;
            }
            set
            {
                m_strname = value;
            }
        }

        public Excel.Worksheet DataWorksheet
        {
            get
            {
                return m_objDataWorksheet;
            }
            // Copies the sheet's custom properties into the hashtable. A name already present
            // keeps its first value, and the table is never cleared, so entries from a sheet set
            // earlier remain.
            set
            {
                m_objDataWorksheet = value;
                // The custom properties collection is indexed from 1 through Count.
                for (int l_nIndex = 1; l_nIndex <= m_objDataWorksheet.CustomProperties.Count; l_nIndex++)
                {
                    Excel.CustomProperty objCustomProperty = m_objDataWorksheet.CustomProperties[l_nIndex];
                    if (!m_objHashTableCustomProperties.ContainsKey(objCustomProperty.Name))
                    {
                        m_objHashTableCustomProperties.Add(objCustomProperty.Name, objCustomProperty.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Incoming records. Producers must lock this instance, enqueue strings and call
        /// Monitor.Pulse on it to wake the worker.
        /// </summary>
        public Queue m_objQueueOnlineTickDataValues = new Queue();
        public Queue m_objQueueMarketMovementDataValues = new Queue();
        /// <summary>
        /// Batch taken from the incoming queue under the lock; both insert methods dequeue from
        /// this field directly.
        /// </summary>
        private Queue m_objQueueOnlineTickDataValuesCopy = new Queue();

        /// <summary>
        /// Binds the workbook and starts the worker before returning.
        /// </summary>
        public multiExcel(Excel.Workbook wb)
        {
            m_objdataBook = wb;

            //Creates a new thread for each workbook passed to the object.
            m_objDataThread = new Thread(processWorkBook);

            try
            {



                // If the cast fails, the catch also skips SetApartmentState, so the worker starts
                // in the default apartment and m_objExcelApplication stays null. The apartment
                // state has to be set ahead of the Start call.
                m_objExcelApplication = (Excel.Application)m_objdataBook.Parent;

                m_objDataThread.SetApartmentState(System.Threading.ApartmentState.STA);
                ((Microsoft.Office.Interop.Excel.Application)(m_objdataBook.Parent)).Interactive = true;
            }
            catch
            {
            }
            m_objDataThread.Start();


        }

        public void startDataThread()
        {
            m_objDataThread.Start();
        }

        /// <summary>
        /// Aborts the worker thread; any failure of the abort call is logged instead of thrown.
        /// </summary>
        public void stopDataThread()
        {
            try
            {
                WriteLog("StopThread", "stopdataThread", "called StopDataThread for workbookname: " + WorkBookName + "");
                m_objDataThread.Abort();
            }
            catch (Exception ex)
            {
                WriteLog("StopThread", "stopdataThread", "Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
            }
        }


        /// <summary>
        /// Drops the text from the last '#' on, then a trailing "#S" if one is left, and turns the
        /// remaining '#' into '|'. For example, "K#a#b#S#z" becomes "K#a#b#S", then "K#a#b", then
        /// "K|a|b". A key with no '#' makes Remove throw, and the caller's catch takes over.
        /// </summary>
        private String GetUniqueKey(String f_strKey)
        {
            f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#"));
            if (f_strKey.EndsWith("#S"))
            {
                f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#S"));
            }
            f_strKey = f_strKey.Replace("#", "|");
            return f_strKey;
        }

        /// <summary>
        /// Worker loop: it takes each batch under the instance lock, writes it outside the lock,
        /// and pauses 500 ms so that records arriving meanwhile are gathered into the next batch.
        /// </summary>
        public void processWorkBook()
        {
            IMessageFilter messageFilter = null;
            // The filter is registered here on the worker thread, before any Excel call it makes.
            ExcelMessageCallback.CoRegisterMessageFilter(new ExcelMessageCallback(), out messageFilter);
            while (true)
            {
                try
                {
                    // Cloning and clearing under the lock lets producers keep enqueueing while the
                    // slow Excel writes run on the copy with the lock released.
                    lock (this)
                    {
                        //clone queue
                        m_objQueueOnlineTickDataValuesCopy = (Queue)m_objQueueOnlineTickDataValues.Clone();
                        //clear queue
                        m_objQueueOnlineTickDataValues.Clear();

                        // Monitor.Wait releases the lock until a pulse on this instance. If the
                        // queue is still empty on waking, the empty copy is passed on as it is.
                        if (m_objQueueOnlineTickDataValuesCopy.Count < 1)
                        {
                            //Waits to recieve Monitor.Pulse
                            Monitor.Wait(this);

                            //if recieving Monitor.Pulse again clones queue.
                            if (m_objQueueOnlineTickDataValues.Count > 0)
                            {
                                m_objQueueOnlineTickDataValuesCopy = (Queue)m_objQueueOnlineTickDataValues.Clone();
                                m_objQueueOnlineTickDataValues.Clear();
                            }
                        }
                    }

                    //checks if new values are of tickdata or marketmovement data.
                    if (!IsMarketMovement)
                    {
                        insertTickWatchData(m_objQueueOnlineTickDataValuesCopy);
                    }
                    else
                    {
                        insertMarketMovementData(m_objQueueOnlineTickDataValuesCopy);
                    }
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {


                }

            }
        }

        /// <summary>
        /// Writes ticker input data to current workbook.
        /// </summary>
        /// <param name="f_objQueueTickData">Queue containing tickwatch data to insert</param>
        private void insertTickWatchData(Queue f_objQueueTickData)
        {
            try
            {
                // Reads records from the copy field rather than the parameter; when called from
                // processWorkBook both refer to the same queue.
                string l_strUniqueKey = "";

                int l_nRowStart = 0; int l_nColStart = 0; int l_nColRange = 0; int l_nMaxRows = 0;
                int f_nonlineflag = 0;
                object[,] l_objKeyArray;
                Excel.Range range = null;

                int l_nRowcount = m_objQueueOnlineTickDataValuesCopy.Count;
                // The whole batch sizes the buffer, because this batch's limit is only parsed
                // inside the loop; only the rows that fit the limit are written.
                if (m_nMaxRows > 0 && l_nRowcount > m_nMaxRows)
                {
                    l_objKeyArray = new object[l_nRowcount, ExcelColumnCount];
                }
                else
                {
                    l_objKeyArray = new object[l_nRowcount, ExcelColumnCount];
                }
                // The index counts down while records are dequeued oldest first, so the oldest
                // record gets the highest index and the last array row. For records A, B, C: A
                // goes to row 2, B to row 1 and C to row 0, which later places C directly under
                // the start row.
                for (int l_nIndex = l_nRowcount; l_nIndex > 0; l_nIndex--)
                {
                    String l_strDataString = (String)m_objQueueOnlineTickDataValuesCopy.Dequeue();
                    WriteLog("Dequeue" + WorkBookName, "Extract data", l_strDataString);
                    // A record has the form flag@header|part|part..., where the flag before '@'
                    // picks insertion (1) or in-place overwrite (2).
                    String[] l_strDateToProcess = l_strDataString.Split('@');
                    // Only the last dequeued record's flag survives the loop, and it decides the
                    // deletion and insertion done after it.
                    f_nonlineflag = Convert.ToInt32(l_strDateToProcess[0]);
                    l_strDataString = l_strDateToProcess[1];
                    String[] l_strDataStringArray = l_strDataString.Split('|');

                    WriteLog(WorkBookName, "ProcessWorkbook", l_strDataString);
                    // Header fields 2, 3, 4 and 6, split on '#', give the start row, start column,
                    // column count and row limit.
                    String[] l_strSplit = l_strDataStringArray[0].Split('#');

                    Excel.Worksheet l_objWB = m_objDataWorksheet;

                    l_nRowStart = Convert.ToInt32(l_strSplit[2]);
                    l_nColStart = Convert.ToInt32(l_strSplit[3]);
                    l_nColRange = Convert.ToInt32(l_strSplit[4]);
                    // The limit is also kept in m_nMaxRows, which the static branch and the date
                    // format step read.
                    m_nMaxRows = l_nMaxRows = Convert.ToInt32(l_strSplit[6]);
                    range = null;
                    try
                    {
                        // Runs only for the first record of a batch, only while m_IsFirstCall
                        // holds, and only when the sheet uses more than two rows. It deletes one
                        // old row within the column window, shifting cells up.
                        if (l_nIndex == l_nRowcount && l_objWB.UsedRange.Rows.Count > 2 && m_IsFirstCall)
                        {
                            Int32 x = 0;



                            //if user has provided static data as a argument to url.
                            if (l_strDataStringArray.Length > 0 && l_strDataStringArray[1] != "")
                            {
                                x = l_strDataStringArray[1].Split('\n').Length;
                            }


                            if (l_objWB.UsedRange.Rows.Count > x)
                            {
                                range = l_objWB.get_Range(
                                   (Excel.Range)l_objWB.Cells[x, l_nColStart],
                                   (Excel.Range)l_objWB.Cells[x, (l_nColStart + l_nColRange - 1)]);

                            }
                            else
                            {
                                range = l_objWB.get_Range(
                                  (Excel.Range)l_objWB.Cells[l_objWB.UsedRange.Rows.Count, l_nColStart],
                                  (Excel.Range)l_objWB.Cells[l_objWB.UsedRange.Rows.Count, (l_nColStart + l_nColRange - 1)]);



                            }
                            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
                        }

                        // Reached only when the trim did not throw.
                        m_IsFirstCall = false;
                    }
                    catch (Exception ex)
                    {
                    }
                    // Items whose index is above the row limit are skipped, so only the newest
                    // rows that fit are kept. With a limit of 0 no item is skipped.
                    if (l_nMaxRows > 0 && l_nIndex > l_nMaxRows)
                    {
                        continue;
                    }
                    // Static records with flag 1 carry text to paste at the first row below the
                    // start row and fill no array row.
                    if (l_strDataStringArray[0].StartsWith("STATICMINUTE_DATA") && f_nonlineflag == 1)
                    {

                        // Converts the column number to letters in base 26 with no zero digit. For
                        // 28: remainder 2 gives B, quotient 1 gives A, so the result is "AB". For
                        // 26: remainder 0 becomes Z and the quotient drops to 0, so the result is
                        // "Z".
                        int columnNumber = l_nColStart;
                        int dividend = 0;
                        string columnName = String.Empty;
                        do
                        {
                            dividend = columnNumber % 26;
                            columnNumber /= 26;
                            if (dividend == 0)
                            {
                                dividend = 26; columnNumber--;
                            }
                            char c = Convert.ToChar(dividend + 64);
                            columnName = c.ToString() + columnName;
                        } while (columnNumber > 0);


                        // The row number follows the letters; for example, start row 5 and column
                        // 28 give "AB6".
                        columnName = columnName + (l_nRowStart + 1);
                        l_objStaticDataRange = m_objDataWorksheet.get_Range(columnName);
                        if (l_strDataStringArray[1] != "")
                        {
                            l_strStaticDataString = l_strDataStringArray[1];

                            //update l_nRowcount/ l_objKeyArray as function insert tickdata has been changed
                            {
                                // The array loses one row because the static record takes no data
                                // row. Without a limit this fits when the static record is the
                                // first one dequeued, since every later record's array row is then
                                // at most the old count minus two.
                                if (m_nMaxRows > 0 && l_nRowcount > m_nMaxRows)
                                {
                                    l_objKeyArray = new object[m_nMaxRows - 1, ExcelColumnCount];
                                }
                                else
                                {
                                    l_objKeyArray = new object[l_nRowcount - 1, ExcelColumnCount];
                                }
                                l_nRowcount--;
                            }
                        }
                        // The paste runs synchronously on the thread behind parentContext and
                        // under the shared lock, so clipboard use from several workbooks does not
                        // interleave.
                        if (l_strStaticDataString != "" && l_objStaticDataRange != null && parentContext != null)
                        {
                            lock (lockobject)
                            {
                                // use parent context to invoke clipboard action
                                //create delegate to post/send

                                parentContext.Send((obj) =>
                                {
                                Clipboard.SetText(l_strStaticDataString);
                                // perform thread-sensitive task
                                m_objDataWorksheet.Paste(l_objStaticDataRange, false);
                                Clipboard.Clear();
                            }, null);

                                l_objStaticDataRange = null;
                            }
                            // The static text is cleared even when no paste was made; in that case
                            // the target cell stays set.
                            l_strStaticDataString = "";
                        }
                    }
                    else if (l_strDataStringArray[0].StartsWith("MINUTE_DATA"))
                    {
                        // The values are the text after '=' in each name=value part, stored in
                        // column order. Other flags leave the record's array row empty.
                        if (f_nonlineflag == 1 || f_nonlineflag == 2)//Insert Live or initial data through url
                        {
                            // The key of the last such record decides which custom property is
                            // looked up after the loop.
                            l_strUniqueKey = GetUniqueKey(l_strDataStringArray[0]);
                            for (int l_nInnerIndex = 0; l_nInnerIndex < l_strDataStringArray.Length - 1; l_nInnerIndex++)
                            {
                                l_objKeyArray.SetValue(l_strDataStringArray[l_nInnerIndex + 1].Split('=')[1], l_nIndex - 1, l_nInnerIndex);
                            }

                        }
                    }

                }
                range = null;
                String l_strCustomProperty = "";

                // Finds the custom property stored under the unique key; with no match the date
                // column stays unset.
                foreach (string l_strKey in m_objHashTableCustomProperties.Keys)
                {
                    if (l_strKey == l_strUniqueKey)
                    {
                        l_strCustomProperty = Convert.ToString(m_objHashTableCustomProperties[l_strKey]);
                        break;
                    }
                }
                int l_nIndexofDateCol = -1;
                if (l_strCustomProperty != "")
                {

                    // The position of the dtDateTime tag in the list is the date column's offset
                    // from the start column. For example, "a^b^dtDateTime" gives offset 2, the
                    // third column of the window.
                    String[] l_strSplit = l_strCustomProperty.Split('^');
                    for (int l_nIndex = 0; l_nIndex < l_strSplit.Length; l_nIndex++)
                    {
                        if (l_strSplit[l_nIndex] == "dtDateTime")
                        {
                            l_nIndexofDateCol = l_nIndex;
                            break;
                        }
                    }
                }
                // Polls every 100 ms until Excel reports Ready, then hands the writes to the
                // parent context.
                while (1 == 1)
                {
                    if (m_objExcelApplication.Ready)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                lock (lockobject)
                {
                    // use parent context to invoke clipboard action
                    parentContext.Send(new
                                            SendOrPostCallback((object obj) =>
                                            {

                                                // Ready is checked again on the context thread, this
                                                // time without pausing, since Excel may have become
                                                // busy after the first check.
                                                while (1 == 1)
                                                {
                                                    if (m_objExcelApplication.Ready)
                                                    {
                                                        break;
                                                    }
                                                }

                                                try
                                                {
                                                    // Turning Interactive off keeps the user from
                                                    // editing while rows move; if that fails, the
                                                    // failure is ignored and writing goes on.
                                                    m_objExcelApplication.Interactive = false;

                                                }
                                                catch
                                                {
                                                }
                                                // With a limit, and unless the last record was an
                                                // overwrite (flag 2), rows at the bottom of the
                                                // window are removed so that the insertion that
                                                // follows keeps the window at the limit.
                                                if (l_nMaxRows > 0 && f_nonlineflag != 2)
                                                {
                                                    try
                                                    {
                                                        if (l_nRowcount > l_nMaxRows)
                                                        {
                                                            // Capping the count keeps both the deletion and the
                                                            // write within the limit.
                                                            l_nRowcount = l_nMaxRows;
                                                        }
                                                        // Both branches delete the same range: the count of
                                                        // rows ending at start row plus limit. With start
                                                        // row 5, limit 10 and 3 rows, rows 13 to 15 go,
                                                        // leaving rows 6 to 12 of the 10-row window.
                                                        if (m_objDataWorksheet.Application.ActiveCell.Column == 1)
                                                        {
                                                            range = m_objDataWorksheet.get_Range(
                                                                   (Excel.Range)m_objDataWorksheet.Cells[l_nRowStart + l_nMaxRows - (l_nRowcount - 1), l_nColStart],
                                                                   (Excel.Range)m_objDataWorksheet.Cells[l_nRowStart + l_nMaxRows, (l_nColStart + l_nColRange - 1)]);
                                                            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
                                                        }
                                                        else
                                                        {
                                                            range = m_objDataWorksheet.get_Range(
                                                                   (Excel.Range)m_objDataWorksheet.Cells[l_nRowStart + l_nMaxRows - (l_nRowcount - 1), l_nColStart],
                                                                   (Excel.Range)m_objDataWorksheet.Cells[(l_nRowStart + l_nMaxRows), (l_nColStart + l_nColRange - 1)]);
                                                            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        WriteLog("TickwatchInsert", "InsertTickWatchData", " Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "  l_nRowStart: " + l_nRowStart + "  l_nMaxRows: " + l_nMaxRows + "  l_nRowcount: " + l_nRowcount + " l_nColStart: " + l_nColStart + "  l_nColRange: " + l_nColRange + "  ");
                                                    }
                    }
                                                // Flag 1 inserts blank cells for the new rows under
                                                // the start row and shifts older rows down; in the
                                                // example, rows 6 to 8 open and the window is back
                                                // to 10 rows. On failure, Interactive is restored
                                                // and the callback returns without writing.
                                                if (f_nonlineflag == 1)
                                                {
                                                    try
                                                    {
                                                        range = m_objDataWorksheet.get_Range(
                                                             (Excel.Range)m_objDataWorksheet.Cells[l_nRowStart + 1, l_nColStart],
                                                             (Excel.Range)m_objDataWorksheet.Cells[(l_nRowStart + l_nRowcount), (l_nColStart + l_nColRange - 1)]);
                                                        range.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        WriteLog("TickwatchInsert", "InsertTickWatchData", "   Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
                                                        m_objExcelApplication.Interactive = true;
                                                        return;
                                                    }
                                                }
                                                // The date format is applied once per instance, over
                                                // the whole row limit, so rows that move down later
                                                // keep it; with no limit, over the new rows each time.
                                                if (l_nIndexofDateCol != -1 && (!m_bDateTimeIndex || m_nMaxRows == 0))
                                                {

                                                    range = m_objDataWorksheet.get_Range(
                                                        (Excel.Range)m_objDataWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol],
                                                        (Excel.Range)m_objDataWorksheet.Cells[(l_nRowStart + (m_nMaxRows > 0 ? m_nMaxRows : l_nRowcount)), l_nColStart + l_nIndexofDateCol]);
                                                    range.NumberFormat = "dd MMM yyyy hh:mm:ss";
                                                    m_bDateTimeIndex = true;
                                                }
                                                try
                                                {

                                                    // Writes the array to the rows under the start row.
                                                    // For flag 2 nothing was deleted or inserted, so the
                                                    // values overwrite those rows in place.
                                                    m_objDataWorksheet.get_Range(
                                                        (Excel.Range)m_objDataWorksheet.Cells[l_nRowStart + 1, l_nColStart],
                                                        (Excel.Range)m_objDataWorksheet.Cells[(l_nRowStart + l_nRowcount), (l_nColStart + l_nColRange - 1)]).Value2 = l_objKeyArray;

                                                }
                                                catch (Exception ex)
                                                {
                                                    WriteLog("TickwatchInsert", "InsertTickWatchData", "at setting data " + " Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
                                                }




                                                // Restored here on the normal path; the insertion
                                                // failure path restores it before returning.
                                                m_objExcelApplication.Interactive = true;


                                            }), null);
                    // Wakes one thread waiting on the shared lock, if there is one, before the
                    // lock is released.
                    Monitor.Pulse(lockobject);
                }

            }
            catch (Exception ex)
            {
                // Any parse or write error ends the batch here; records already dequeued are not
                // put back.
                WriteLog("TickWatch", "InsertTickWatchData", "Name: " + WorkBookName + "   Message : " + ex.Message + " stacktrace: " + ex.StackTrace + "");
            }
        }

        /// <summary>
        /// Inserts market movement data. Values flagged 1 are written at once; of the other values
        /// only the latest one is kept and written afterwards.
        /// </summary>
        /// <param name="f_objQueueTickData"></param>
        private void insertMarketMovementData(Queue f_objQueueTickData)
        {
            try
            {
                int l_nIsMarketMovement = 0;
                int l_nQueueCount = m_objQueueOnlineTickDataValuesCopy.Count;
                int l_nColLength = 0;
                // Example with flags 2, 2, 1, 2: the second record replaces the first in the hold,
                // is written just before the flag 1 record, and the last record is written after
                // the loop.
                for (int l_nIndex = l_nQueueCount; l_nIndex > 0; l_nIndex--)
                {
                    String l_strDataString = (String)m_objQueueOnlineTickDataValuesCopy.Dequeue();
                    WriteLog("Dequeue" + WorkBookName, "Extract data", l_strDataString);
                    String[] l_strDateToProcess = l_strDataString.Split('@');
                    l_nIsMarketMovement = Convert.ToInt32(l_strDateToProcess[0]);


                    if (l_nIsMarketMovement == 1)
                    {
                        // Flushing the held record first keeps writes in arrival order.
                        if (m_strLatestUpdateTick != string.Empty)
                        {
                            MarketmovementExcelData(m_strLatestUpdateTick);
                            m_strLatestUpdateTick = string.Empty;
                        }
                        MarketmovementExcelData(l_strDataString);

                    }
                    else
                    {
                        m_strLatestUpdateTick = l_strDataString;
                    }
                    l_nColLength++;
                }
                // The record still held is written once at the end of the batch. The field carries
                // over to the next batch only when an exception stops the loop.
                if (m_strLatestUpdateTick != string.Empty)
                {
                    MarketmovementExcelData(m_strLatestUpdateTick);
                    m_strLatestUpdateTick = string.Empty;
                }



            }
            catch (Exception ex)
            {
                WriteLog("MarketMovement", "InsertMarketMovementData", "Message : " + ex.Message + " stacktrace: " + ex.StackTrace + "");
            }
        }
        /// <summary>
        /// Writes one record as a single row at the top of its window. Unlike the tick path, it
        /// keeps the parsed window in fields and calls Excel from the calling thread, using
        /// parentContext only for the clipboard paste.
        /// </summary>
        public void MarketmovementExcelData(String l_strDataString)
        {
            try
            {
                string l_strUniqueKey = "";

                // Single-row buffer; parts beyond ExcelColumnCount make SetValue throw, and the
                // outer catch ends the call.
                object[,] l_objKeyArray = new object[1, ExcelColumnCount];

                String[] l_strDateToProcess = l_strDataString.Split('@');
                int l_nIsMarketMovement = Convert.ToInt32(l_strDateToProcess[0]);
                l_strDataString = l_strDateToProcess[1];

                {
                    String[] l_strDataStringArray = l_strDataString.Split('|');

                    WriteLog(WorkBookName, "ProcessWorkbook", l_strDataString);
                    String[] l_strSplit = l_strDataStringArray[0].Split('#');

                    // Every record overwrites the window fields.
                    m_nRowStart = Convert.ToInt32(l_strSplit[2]);
                    m_nColStart = Convert.ToInt32(l_strSplit[3]);
                    m_nColRange = Convert.ToInt32(l_strSplit[4]);
                    m_nMaxRows = Convert.ToInt32(l_strSplit[6]);
                    // Uses the same column letter conversion as the tick path. When the static
                    // text is non-empty and a context is set, the paste is the record's only
                    // effect and the method returns; this paste does not take the shared lock.
                    if (l_strDataStringArray[0].StartsWith("STATICMINUTE_DATA") && l_nIsMarketMovement == 1)
                    {
                        int columnNumber = m_nColStart;
                        int dividend = 0;
                        string columnName = String.Empty;
                        do
                        {
                            dividend = columnNumber % 26;
                            columnNumber /= 26;
                            if (dividend == 0)
                            {
                                dividend = 26; columnNumber--;
                            }
                            char c = Convert.ToChar(dividend + 64);
                            columnName = c.ToString() + columnName;
                        } while (columnNumber > 0);


                        columnName = columnName + (m_nRowStart + 1);
                        l_strUniqueKey = GetUniqueKey(l_strDataStringArray[0]);
                        l_objStaticDataRange = m_objDataWorksheet.get_Range(columnName);
                        if (l_strDataStringArray[1] != "")
                        {
                            l_strStaticDataString = l_strDataStringArray[1];


                        }
                        if (l_strStaticDataString != "" && l_objStaticDataRange != null && parentContext != null)
                        {

                            // use parent context to invoke clipboard action
                            //create delegate to post/send
                            parentContext.Send((obj) =>
                            {
                                Clipboard.SetText(l_strStaticDataString);
                                // perform thread-sensitive task
                                m_objDataWorksheet.Paste(l_objStaticDataRange, false);
                                Clipboard.Clear();
                            }, null);

                            l_objStaticDataRange = null;
                            l_strStaticDataString = "";
                            return;
                        }
                    }
                    else if (l_strDataStringArray[0].StartsWith("MINUTE_DATA"))
                    {
                        // Flags 1 and 2 fill the buffer; any other flag leaves it empty.
                        if (l_nIsMarketMovement == 1 || l_nIsMarketMovement == 2)
                        {
                            l_strUniqueKey = GetUniqueKey(l_strDataStringArray[0]);
                            for (int l_nInnerIndex = 0; l_nInnerIndex < l_strDataStringArray.Length - 1; l_nInnerIndex++)
                            {
                                l_objKeyArray.SetValue(l_strDataStringArray[l_nInnerIndex + 1].Split('=')[1], 0, l_nInnerIndex);
                            }
                        }
                    }
                }
                Excel.Range range = null;
                String l_strCustomProperty = "";

                foreach (string l_strKey in m_objHashTableCustomProperties.Keys)
                {
                    if (l_strKey == l_strUniqueKey)
                    {
                        l_strCustomProperty = Convert.ToString(m_objHashTableCustomProperties[l_strKey]);
                        break;
                    }
                }
                int l_nIndexofDateCol = -1;
                if (l_strCustomProperty != "")
                {

                    String[] l_strSplit = l_strCustomProperty.Split('^');
                    for (int l_nIndex = 0; l_nIndex < l_strSplit.Length; l_nIndex++)
                    {
                        if (l_strSplit[l_nIndex] == "dtDateTime")
                        {
                            l_nIndexofDateCol = l_nIndex;
                            break;
                        }
                    }
                }
                // Polls every 100 ms until Excel reports Ready.
                while (1 == 1)
                {
                    if (m_objExcelApplication.Ready)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                try
                {
                    m_objExcelApplication.Interactive = false;

                }
                catch
                {
                }
                //delete if rows is greater than max allowed.
                if (m_nMaxRows > 0 && l_nIsMarketMovement != 2)
                {
                    try
                    {

                        // Removes the last window row. With start row 5 and limit 10, row 15 goes
                        // before a new row 6 is inserted, so the window keeps 10 rows.
                        range = m_objDataWorksheet.get_Range(
                            (Excel.Range)m_objDataWorksheet.Cells[(m_nRowStart + m_nMaxRows), (m_nColStart)],
                            (Excel.Range)m_objDataWorksheet.Cells[(m_nRowStart + m_nMaxRows), (m_nColStart + m_nColRange - 1)]);
                        range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

                    }
                    catch
                    {
                    }
                }

                //if insert mode is set to insert, then insert new cells.
                if (l_nIsMarketMovement == 1)
                {
                    try
                    {
                        range = m_objDataWorksheet.get_Range(
                            (Excel.Range)m_objDataWorksheet.Cells[(m_nRowStart + 1), (m_nColStart)],
                            (Excel.Range)m_objDataWorksheet.Cells[(m_nRowStart + 1), (m_nColStart + m_nColRange - 1)]);
                        range.Insert(Excel.XlInsertShiftDirection.xlShiftDown);

                    }
                    catch (Exception ex)
                    {
                        WriteLog(WorkBookName + "_MarketMovementInsert", "MarketMovementExcelData", "WorkBookName: " + WorkBookName + "   Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
                        return;
                    }
                }
                // m_bDateTimeIndex is shared with the tick path, so whichever path formats first
                // stops the other from formatting again; with no limit, the new row is formatted
                // each time.
                if (l_nIndexofDateCol != -1 && (!m_bDateTimeIndex || m_nMaxRows == 0))
                {
                    // Formats the whole window's date column when there is a limit, or only the
                    // new row when there is none.
                    range = m_objDataWorksheet.get_Range(
                        (Excel.Range)m_objDataWorksheet.Cells[m_nRowStart + 1, m_nColStart + l_nIndexofDateCol],
                        (Excel.Range)m_objDataWorksheet.Cells[(m_nRowStart + (m_nMaxRows > 0 ? m_nMaxRows : 1)), m_nColStart + l_nIndexofDateCol]);
                    range.NumberFormat = "dd MMM yyyy hh:mm:ss";
                    m_bDateTimeIndex = true;
                }
                //insert new data
                try
                {

                    // For flag 2 nothing was deleted or inserted, so the first window row is
                    // overwritten in place.
                    m_objDataWorksheet.get_Range(
                       (Excel.Range)m_objDataWorksheet.Cells[(m_nRowStart + 1), (m_nColStart)],
                       (Excel.Range)m_objDataWorksheet.Cells[(m_nRowStart + 1), (m_nColStart + m_nColRange - 1)]).Value2 = l_objKeyArray;

                }
                catch (Exception ex)
                {
                    WriteLog(WorkBookName + "_MarketMovementInsert", "MarketMovementExcelData", "at setting data WorkBookName: " + WorkBookName + "   Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
                }




                // Also reached after a failed write, which is only logged.
                m_objExcelApplication.Interactive = true;

            }

            catch (Exception ex)
            {
                WriteLog("MarketMovementExcelData", "MarketMovementExcelData", "Message : " + ex.Message + " stacktrace: " + ex.StackTrace + "");
            }
        }

        public static void WriteLog(String f_strFileName, String f_strMethodName, String f_strError)
        {

        }
        /// <summary>
        /// Forwards to WriteLog only when writeEnable is true.
        /// </summary>
        public static void WriteLog(String f_strFileName, String f_strMethodName, String f_strError, Boolean writeEnable)
        {
            if (writeEnable == true)
                WriteLog(f_strFileName, f_strMethodName, f_strError);
        }

        /// <summary>
        /// Reports whether Excel is editing. It counts as editing when it is interactive but
        /// refuses a quick Interactive off-and-on toggle. A non-interactive Excel counts as not
        /// editing, and a failure to read the property counts as editing.
        /// </summary>
        public Boolean IsExcelInEditMode()
        {
            try
            {
                if (!m_objExcelApplication.Interactive)
                {
                    return false;
                }
                try
                {
                    m_objExcelApplication.Interactive = false;
                    m_objExcelApplication.Interactive = true;

                }
                catch (Exception ex)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                WriteLog("IsExcelInEditMode", "Excel", "WorkBookName: " + WorkBookName + " Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
            }
            return true;
        }
        /// <summary>
        /// Static, so every instance shares it and tick-path writes are serialized across
        /// workbooks.
        /// </summary>
        private static object lockobject = new object();

        #region target delagates

        /// <summary>
        /// Same clipboard paste as the inline callbacks, in SendOrPostCallback form; the static
        /// text and target cell fields must be set first.
        /// </summary>
        void TargetDelegatePaste(object obj)
        {
            Clipboard.SetText(l_strStaticDataString);
            // perform thread-sensitive task
            m_objDataWorksheet.Paste(l_objStaticDataRange, false);
            Clipboard.Clear();
        }

        /// <summary>
        /// Identical in effect to TargetDelegatePaste.
        /// </summary>
        void TargetDelegate(object obj)
        {
            Clipboard.SetText(l_strStaticDataString);
            // perform thread-sensitive task
            m_objDataWorksheet.Paste(l_objStaticDataRange, false);
            Clipboard.Clear();
        }
        #endregion


        /// <summary>
        /// Static text waiting to be pasted; a static record sets it, and it is cleared after the
        /// paste attempt.
        /// </summary>
        private string l_strStaticDataString = "";
        private static Random r = new Random(1);
        /// <summary>
        /// Market movement record held back by insertMarketMovementData until a flag 1 record
        /// arrives or the batch ends.
        /// </summary>
        private string m_strLatestUpdateTick = string.Empty;


    }
}
