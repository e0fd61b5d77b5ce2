/*
 * Runs as an Excel add-in that links worksheet cells to a separate terminal process through a
 * message channel bound to a hidden window. The constructor opens that channel and OnConnection
 * stores Excel's application object, which every later worksheet access depends on. When
 * Application_SheetChange sees a single cell holding symbol text, it records the cell's position
 * under the upper-cased text and sends a request. m_objDataCopyingClass_DataReceived later matches
 * the reply by the same key, fills every recorded cell with values or RTD formulas, and removes
 * the key. Cell text that ends with the add-in's key is instead unpacked into formulas by
 * DoDropAction.
 */
#define TRACE
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using Extensibility;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;

#endregion

namespace NorbeRa
{
    #region Read me for Add-in installation and setup information.

    // WHEN RUN, THE ADD-IN WIZARD PREPARED THE REGISTRY FOR THE ADD-IN.
    //
    // When a finished .DLL is registered using Regasm with the /codebase command-line option, it is placed into the 
    // registry and runs as described in this Wizard generated code:
    // 
    // HKCU
    //    Software
    //       Microsoft
    //          Office
    //              Excel
    //                 Addins
    //                    NorbeRa.Connect
    // (Default)    REG_SZ    Friendly name of the Add-In

    #endregion

    /// <summary>
    /// Object representing the Add-in portion of Excel
    /// </summary>
    [ProgIdAttribute("NorbeRa.Connect"),
    GuidAttribute("EC5D1E39-33CA-4C79-B8DC-B6CEDDA35F2A")]
    public partial class Connect : Extensibility.IDTExtensibility2
    {
        #region Class Variables and Properties

        /// <summary>
        /// Panel whose SymbolSearchTextBox gets the focus whenever the quick watch form reference
        /// is dropped on close, disconnect or shutdown.
        /// </summary>
        public CLorvaDexPanelSymblSearch m_objLorvaDexPanelSymblSearch = new CLorvaDexPanelSymblSearch();

        private CopyData m_objDataCopyingClass;
        private MessageWindow m_objMessageWindow;
        private IntPtr windowHandle;
        /// <summary>
        /// Pending requests, keyed by the upper-cased cell text that was sent. Each value is an
        /// ArrayList of "sheetIndex|row|column" strings, so the same text typed in several cells
        /// before a reply arrives yields one entry listing all of those cells.
        /// Application_SheetChange adds to it and m_objDataCopyingClass_DataReceived consumes and
        /// removes the entry.
        /// </summary>
        private Hashtable m_objSearchSymbolHashTable;
        /// <summary>
        /// Scratch list, only used to build a new hashtable entry; the hashtable keeps its own
        /// reference afterwards.
        /// </summary>
        private ArrayList m_objSearchSymbolArrList;
        private CExcelMenu m_objExcelMenu;
        private CExcelMenuHandler m_objExcelMenuHandler;
        /// <summary>
        /// Process id returned by CCommonFunctions.InitializeExcelApplication, refreshed on each
        /// GetExcelInstance request.
        /// </summary>
        private UInt32 m_nProcessID;

        // TSSD-REG
        private string _myUniqueKey = "fe1031bf-094a-4ee1-8483-6c3b27398a47";

        /// <summary>
        /// Untyped copies of what Excel passes to OnConnection; only the typed
        /// m_objExcelApplication below is read by this class.
        /// </summary>
        private object applicationObject;
        private object addInInstance;

        /// <summary>
        /// Null until OnConnection runs. Sheet changes, replies and GetExcelInstance all read it,
        /// so they need the connection to have happened first.
        /// </summary>
        private Excel.Application m_objExcelApplication;

        #endregion
        #region Constructor

        /// <summary>
        /// Implements the constructor for the Add-in object
        /// Place your initialization code within this method
        /// </summary>
        public Connect()
        {
            // The order matters. The hidden window must exist before its handle can be taken, and
            // the channel is bound to that handle and given its "MyDataStream" channel before it
            // is published through CGlobal and the master path request goes out. Any exception is
            // logged and leaves the object partly set up.
            try
            {
                CGlobal.m_objConnectConnect = this;
                m_objMessageWindow = new MessageWindow();
                m_objMessageWindow.Visible = false;
                // This handle is both where the channel listens and the reply address that
                // Application_SheetChange puts in front of each request.
                windowHandle = m_objMessageWindow.Handle;
                m_objDataCopyingClass = new CopyData();
                m_objDataCopyingClass.DataReceived += m_objDataCopyingClass_DataReceived;
                RTDServerMain.GetExcelInstance += RTDServerMain_GetExcelInstance;
                RTDServerMain.CloseWindow += RTDServerMain_CloseWindow;

                m_objDataCopyingClass.AssignHandle(windowHandle);
                m_objDataCopyingClass.Channels.Add("MyDataStream");
                CGlobal.m_objDataCopyingClass = m_objDataCopyingClass;
                m_objSearchSymbolHashTable = new Hashtable();
                CGlobal.m_objMessageWindow = m_objMessageWindow;
                CGlobal.SendMasterPathRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("Connect.cs", "Connect() ", ex.Message, 1);
            }
        }
        /// <summary>
        /// Raised by the RTD server when the quick watch form closes. It moves focus back to the
        /// symbol search box and drops the form reference; the form itself is not closed here. When
        /// the call comes from another thread, the work is marshalled to the form's own thread with
        /// Invoke.
        /// </summary>
        private void RTDServerMain_CloseWindow(int value)
        {
            try
            {
                if (m_objExcelMenuHandler != null && m_objExcelMenuHandler.m_FrmQW != null)
                {
                    if (m_objExcelMenuHandler.m_FrmQW.InvokeRequired)
                    {
                        MethodInvoker method = delegate()
                        {
                            m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus(); // TSSD-REG
                            m_objExcelMenuHandler.m_FrmQW = null;
                        };
                        m_objExcelMenuHandler.m_FrmQW.Invoke(method);
                    }
                    else
                    {
                        m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus(); // TSSD-REG
                        m_objExcelMenuHandler.m_FrmQW = null;
                    }
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("Connect.cs", "RTDServerMain_CloseWindow()", " " + ex.Message, 1);
            }
        }
        /// <summary>
        /// Hands the RTD server the Excel application stored by OnConnection through the ref
        /// argument, or null if OnConnection has not run yet.
        /// </summary>
        void RTDServerMain_GetExcelInstance(object sender, ref Excel.Application f_objExcelApplication)
        {  
            m_nProcessID = CCommonFunctions.InitializeExcelApplication();
            f_objExcelApplication = m_objExcelApplication;
        }

        #endregion
        /// <summary>
        /// Empty handlers attached to the hidden RegAsm process's redirected output and error
        /// streams; each line read is discarded.
        /// </summary>
        private void process_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
        }

        private void process_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
        }
        /// <summary>
        /// Handles every message arriving on the channel. In a 64-bit process it first checks that
        /// this add-in's versioned COM registration exists and runs RegAsm if it does not. It then
        /// dispatches on the message prefix: "AppUPDDE", "SearchOnSymbol" replies and "MINUTE_DATA"
        /// replies. Text with none of these prefixes is ignored.
        /// </summary>
        private void m_objDataCopyingClass_DataReceived(object sender, DataReceivedEventArgs e)
        {
            #region newmethod
            try
            {
                // IntPtr.Size is 8 only when the process runs as 64-bit, so 32-bit processes skip
                // the registration check entirely.
                if (IntPtr.Size == 8)
                {
                    #region Get Version Of DLL

                    Assembly sourceAssembly = Assembly.GetCallingAssembly();
                    FileVersionInfo sourceMv = FileVersionInfo.GetVersionInfo(sourceAssembly.Location);
                    string sourceVersion = sourceMv.FileVersion;

                    #endregion

                    RegistryKey reg = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\{EC5D1E39-33CA-4C79-B8DC-B6CEDDA35F2A}\\InprocServer32\\" + sourceVersion);

                    if (reg == null)
                    {
                        try
                        {
                            // The process is started and not waited on. The Exited handler below
                            // disposes it once it ends, so this method returns at once.
                            Process myProcess = new Process();
                            string regAsmPath = @"C:\Windows\Microsoft.NET\Framework64\v2.0.50727\RegAsm.exe";
                            string parameter = "/codebase " + '"' + @"C:\Program Files (x86)\TickerPlant\MarketViewTerminal\NorbeRa.dll" + '"';
                            ProcessStartInfo startInfo1 = new ProcessStartInfo(regAsmPath);
                            startInfo1.Arguments = parameter;
                            startInfo1.Verb = "runas";
                            startInfo1.RedirectStandardError = true;
                            startInfo1.RedirectStandardInput = true;
                            startInfo1.RedirectStandardError = true;
                            startInfo1.RedirectStandardOutput = true;
                            startInfo1.UseShellExecute = false;
                            startInfo1.WindowStyle = ProcessWindowStyle.Hidden;
                            startInfo1.CreateNoWindow = true;
                            myProcess.StartInfo = startInfo1;
                            myProcess.StartInfo.Verb = "runas";

                            myProcess.ErrorDataReceived += process_ErrorDataReceived;
                            myProcess.OutputDataReceived += process_OutputDataReceived;
                            // Exited is raised only when EnableRaisingEvents is true, so without
                            // this line the process object would never be disposed.
                            myProcess.EnableRaisingEvents = true;
                            myProcess.Exited += delegate
                            {
                                myProcess.WaitForExit();
                                myProcess.Dispose();
                            };
                            // BeginOutputReadLine and BeginErrorReadLine can only be called after
                            // Start. They pump the redirected streams into the empty handlers
                            // above.
                            myProcess.Start();
                            myProcess.BeginOutputReadLine();
                            myProcess.BeginErrorReadLine();
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog("Connect.cs", "newmethod()", " " + ex.Message, 1);
                        }
                    }
                    else
                    {
                        // The key is only needed for the existence test.
                        reg.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("Connect.cs", "newmethod()", " " + e.Data.ToString(), 1);
            }

            #endregion
            string tempstr = Convert.ToString(e.Data);

            // Writes a fixed DDE formula into A65535 of the first worksheet. Any failure, such as
            // having no workbook open, is silently ignored.
            if (tempstr == "AppUPDDE")
            {
                try
                {
                    ((Excel.Worksheet)(((Excel.Application)(m_objExcelApplication)).Worksheets[1])).get_Range("A65535", System.Type.Missing).Formula = "=LorvadexDDEServer|TPDDEService!'Test'";
                }
                catch (System.Exception)
                {
                }

            }

            else if (tempstr.StartsWith("SearchOnSymbol"))
            {
                try
                {
                    // The reply is laid out as "SearchOnSymbol" + key + ";" + values joined by
                    // ";". For example "SearchOnSymbolabc.nse;10;20;30" gives key "ABC.NSE" and
                    // valArray {"10","20","30"}. Upper-casing the key makes it match the
                    // upper-cased key stored by Application_SheetChange.
                    tempstr = tempstr.Replace("SearchOnSymbol", "");
                    if (tempstr.Contains(";") == true)
                    {
                        string key = tempstr.Substring(0, tempstr.IndexOf(';')).ToUpper();
                        tempstr = tempstr.Substring(tempstr.IndexOf(';') + 1, tempstr.Length - (tempstr.IndexOf(';') + 1));
                        string[] valArray = tempstr.Split(';');
                        // Replies whose key is not pending, because it was never requested or was
                        // already served, are dropped.
                        if (m_objSearchSymbolHashTable.ContainsKey(key))
                        {
                            if (valArray.Length > 0)
                            {
                                ArrayList tempArrList = ((ArrayList)m_objSearchSymbolHashTable[key]);
                                for (int i = 0; i < tempArrList.Count; i++)
                                {
                                    string[] splitstrArr = Convert.ToString(tempArrList[i]).Split('|');
                                    // Each recorded position is "sheet|row|column". The values go
                                    // across that row starting at the recorded cell: with "2|5|3"
                                    // and three values, sheet 2, row 5, columns 3 to 5 are
                                    // written.
                                    Excel.Worksheet objWorkSheet = (Excel.Worksheet)((Excel.Application)(m_objExcelApplication)).Worksheets[Convert.ToInt32(splitstrArr[0])];
                                    Excel.Range destRange = objWorkSheet.get_Range(objWorkSheet.Cells[Convert.ToInt32(splitstrArr[1]), Convert.ToInt32(splitstrArr[2])], objWorkSheet.Cells[Convert.ToInt32(splitstrArr[1]), (Convert.ToInt32(splitstrArr[2]) + valArray.Length) - 1]);
                                    destRange.FormulaArray = valArray;
                                }

                            }
                            // The entry is removed after all of its cells are filled, so editing
                            // the same text again starts a new request instead of being merged
                            // into a finished one.
                            m_objSearchSymbolHashTable.Remove(key);
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("Connect.cs", "m_objDataCopyingClass_DataReceived()", " " + ex.Message, 1);
                }
            }
            else if (tempstr.StartsWith("MINUTE_DATA"))
            {
                try
                {
                    // Here the key is the original cell text, e.g. "ABC.NSE*0,15". Both numbers
                    // come from the part after the first '*' split on ',': the first is
                    // numOfDaysInt (0) and the second is OffsetInt (15).
                    tempstr = tempstr.Replace("MINUTE_DATA", "");
                    if (tempstr.Contains(";") == true)
                    {
                        string key = tempstr.Substring(0, tempstr.IndexOf(';')).ToUpper();
                        string strInt = key.Split('*')[1];
                        int numOfDaysInt = Convert.ToInt32(strInt.Split(',')[0]);
                        string strOffset = key.Split('*')[1];
                        int OffsetInt = Convert.ToInt32(strOffset.Split(',')[1]);
                        tempstr = tempstr.Substring(tempstr.IndexOf(';') + 1, tempstr.Length - (tempstr.IndexOf(';') + 1));
                        // valArray[0] is the symbol that goes into every formula; each later
                        // element is a field name that gets its own column. So "X;Open;Close"
                        // yields two formulas, and FormulaArray has one row of valArray.Length - 1
                        // columns.
                        string[] valArray = tempstr.Split(';');
                        string[,] FormulaArray = new string[1, (valArray.Length - 1)];
                        if (m_objSearchSymbolHashTable.ContainsKey(key))
                        {
                            if (valArray.Length > 0)
                            {
                                ArrayList tempArrList = ((ArrayList)m_objSearchSymbolHashTable[key]);
                                for (int i = 0; i < tempArrList.Count; i++)
                                {
                                    string[] splitstrArr = Convert.ToString(tempArrList[i]).Split('|');
                                    string DataField = "";
                                    bool bIsExistingProperty = false;
                                    Excel.Worksheet objTempWorkSheet = (Excel.Worksheet)((Excel.Application)(m_objExcelApplication)).Worksheets[Convert.ToInt32(splitstrArr[0])];
                                    // CustomProperties is 1-based. If the sheet already has a
                                    // TICKERMINUTEDATA property, its name is reused as the data
                                    // field with the prefix replaced by "T", so
                                    // "TICKERMINUTEDATA42" becomes "T42".
                                    for (int j = 1; j <= objTempWorkSheet.CustomProperties.Count; j++)
                                    {
                                        if (objTempWorkSheet.CustomProperties[j].Name.StartsWith("TICKERMINUTEDATA") == true)
                                        {
                                            DataField = objTempWorkSheet.CustomProperties[j].Name.Replace("TICKERMINUTEDATA", "T");
                                            bIsExistingProperty = true;
                                            break;
                                        }
                                    }

                                    bool bLoop = true;
                                    // With no such property on the sheet, numbers from 0 to 98 are
                                    // drawn at random (Next excludes the upper bound). The first
                                    // name not used on any worksheet is added to this sheet and
                                    // becomes the data field. The loop only ends once a free
                                    // number turns up.
                                    if (bIsExistingProperty == false)
                                    {
                                        Random objRandom = new Random();
                                        while (bLoop == true)
                                        {
                                            bIsExistingProperty = false;
                                            int number = objRandom.Next(0, 99);
                                            string TickerMinuteKey = "TICKERMINUTEDATA" + number;
                                            // Scans every worksheet of the application for a
                                            // property with the candidate name. DataField holds
                                            // the last TICKERMINUTEDATA name seen, and the second
                                            // comparison breaks out of the sheet loop once a clash
                                            // is found.
                                            foreach (Excel.Worksheet objWorkSheet in ((Excel.Application)(m_objExcelApplication)).Worksheets)
                                            {

                                                for (int j = 1; j <= objWorkSheet.CustomProperties.Count; j++)
                                                {
                                                    if (objWorkSheet.CustomProperties[j].Name.StartsWith("TICKERMINUTEDATA") == true)
                                                    {
                                                        DataField = objWorkSheet.CustomProperties[j].Name;
                                                        if (TickerMinuteKey == DataField)
                                                        {
                                                            bIsExistingProperty = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (TickerMinuteKey == DataField)
                                                {
                                                    bIsExistingProperty = true;
                                                    break;
                                                }

                                            }
                                            if (bIsExistingProperty == false)
                                            {
                                                objTempWorkSheet.CustomProperties.Add(TickerMinuteKey, TickerMinuteKey);
                                                DataField = TickerMinuteKey.Replace("TICKERMINUTEDATA", "T");
                                                bLoop = false;
                                            }
                                        }
                                    }
                                    int DateTimeIndex = -1;
                                    // If the offset plus the start row minus 1 is larger than the
                                    // sheet's row count, the offset is replaced by 0 in the
                                    // formulas that follow.
                                    if (objTempWorkSheet.Rows.Count < OffsetInt + Convert.ToInt32(splitstrArr[1]) - 1)
                                    {
                                        OffsetInt = 0;
                                    }

                                    // Each formula's RTD topic packs the data field, start row,
                                    // start column, column count, days, offset, a literal 1, the
                                    // symbol and that column's field name, joined by '#'.
                                    for (int j = 0; j < valArray.Length - 1; j++)
                                    {
                                        // The column whose field name is "S#dtDateTime" is
                                        // remembered so that its whole sheet column can be given a
                                        // date-time format below.
                                        if (valArray[j + 1] == "S#dtDateTime")
                                        {
                                            DateTimeIndex = j;
                                        }
                                        FormulaArray.SetValue("=RTD(\"LorvadexRTDServer\",," + "\"MINUTE_DATA#" + DataField + "#" + splitstrArr[1] + "#" + splitstrArr[2] + "#" + (valArray.Length - 1) + "#" + numOfDaysInt + "#" + OffsetInt + "#1#" + valArray[0] + "#" + valArray[j + 1] + "\")", 0, j);
                                    }
                                    if (DateTimeIndex != -1)
                                    {
                                        Excel.Range destDateRange = objTempWorkSheet.get_Range(objTempWorkSheet.Cells[Convert.ToInt32(splitstrArr[1]), (Convert.ToInt32(splitstrArr[2]) + DateTimeIndex)], objTempWorkSheet.Cells[Convert.ToInt32(splitstrArr[1]), (Convert.ToInt32(splitstrArr[2]) + DateTimeIndex)]);
                                        destDateRange.EntireColumn.NumberFormat = "dd MMM yyyy hh:mm:ss";
                                    }

                                    // The range runs from the recorded column to column +
                                    // valArray.Length - 2, which is exactly the valArray.Length -
                                    // 1 columns that FormulaArray holds.
                                    Excel.Range destRange = objTempWorkSheet.get_Range(objTempWorkSheet.Cells[Convert.ToInt32(splitstrArr[1]), Convert.ToInt32(splitstrArr[2])], objTempWorkSheet.Cells[Convert.ToInt32(splitstrArr[1]), (Convert.ToInt32(splitstrArr[2]) + valArray.Length - 2)]);
                                    destRange.FormulaArray = FormulaArray;


                                }

                            }
                            // As with symbol search, the entry is removed once all of its cells
                            // have been written.
                            m_objSearchSymbolHashTable.Remove(key);
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("Connect.cs", "m_objDataCopyingClass_DataReceived()", " " + ex.Message, 1);
                }
            }

        }

        /// <summary>
        /// Acts only on single-cell changes. Value2 is an object, so a cleared cell converts to an
        /// empty string, which matches none of the tests below.
        /// </summary>
        public void Application_SheetChange(object Sh, Excel.Range Target)
        {
            if (Target.Cells.Count == 1)
            {
                string strTemp = Convert.ToString(Target.Value2);
                // The drag payload test comes first and returns, so payload text is never taken as
                // a symbol request.
                if (strTemp.EndsWith(_myUniqueKey))
                {
                    DoDropAction(strTemp, Target);
                    return;
                }
                # region Symbol Search
                // The text is a symbol search if it ends in ".BSE" or ".NSE" or contains ".BSE#"
                // or ".NSE#", but not if it contains "#.BSE" or "#.NSE". "ABC.NSE" qualifies.
                // "ABC.NSE*0,5" does not, and falls through to the MINUTE_DATA test.
                if (strTemp.ToUpper().EndsWith(".BSE") || strTemp.ToUpper().EndsWith(".NSE") || strTemp.ToUpper().Contains(".BSE#") || strTemp.ToUpper().Contains(".NSE#"))
                {
                    if (strTemp.ToUpper().Contains("#.BSE") == false && strTemp.ToUpper().Contains("#.NSE") == false)
                    {
                        // The sheet index comes from the active sheet, not from the Sh argument.
                        // It is stored with the cell's row and column for the reply handler.
                        Excel.Worksheet ActiveWorksheet = (Excel.Worksheet)((Excel.Application)(m_objExcelApplication)).ActiveSheet;
                        if (!m_objSearchSymbolHashTable.ContainsKey(strTemp.ToUpper()))
                        {
                            m_objSearchSymbolArrList = new ArrayList();
                            m_objSearchSymbolArrList.Add(Convert.ToString(ActiveWorksheet.Index) + "|" + Convert.ToString(Target.Row) + "|" + Convert.ToString(Target.Column));
                            m_objSearchSymbolHashTable.Add(strTemp.ToUpper(), m_objSearchSymbolArrList);
                        }
                        else
                        {
                            ((ArrayList)(m_objSearchSymbolHashTable[strTemp.ToUpper()])).Add(Convert.ToString(ActiveWorksheet.Index) + "|" + Convert.ToString(Target.Row) + "|" + Convert.ToString(Target.Column));
                        }
                        // The request is the window handle as decimal text, then
                        // "~SearchOnSymbol", then the cell text as typed. The reply handler
                        // upper-cases the key it gets back, so it matches the key stored above.
                        m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~SearchOnSymbol" + strTemp);
                        return;
                    }
                }
                # endregion
                # region MINUTE_DATA
                // The text must contain ".BSE*" or ".NSE*", and the part after the first '*' must
                // be exactly two comma-separated integers, the first 0 and the second at least 0.
                // "ABC.NSE*0,15" sends a request; "ABC.NSE*1,15" and "ABC.NSE*0,x" do not. A
                // failed parse leaves -1 in place and is ignored.
                if (strTemp.ToUpper().Contains(".BSE*") || strTemp.ToUpper().Contains(".NSE*"))
                {
                    if (strTemp.ToUpper().Contains("#.BSE") == false && strTemp.ToUpper().Contains("#.NSE") == false)
                    {
                        string strOffset = strTemp.Substring(strTemp.IndexOf('*') + 1, strTemp.Length - (strTemp.IndexOf('*') + 1));

                        if (strOffset.Contains(","))
                        {
                            if (strOffset.Split(',').Length == 2)
                            {
                                int offsetInt = -1;
                                int numOfDaysInt = -1;
                                try
                                {
                                    numOfDaysInt = Convert.ToInt32(strOffset.Split(',')[0]);
                                    offsetInt = Convert.ToInt32(strOffset.Split(',')[1]);
                                }
                                catch (Exception ex) { }
                                if (numOfDaysInt == 0 && offsetInt > -1)
                                {
                                    Excel.Worksheet ActiveWorksheet = (Excel.Worksheet)((Excel.Application)(m_objExcelApplication)).ActiveSheet;
                                    if (!m_objSearchSymbolHashTable.ContainsKey(strTemp.ToUpper()))
                                    {
                                        m_objSearchSymbolArrList = new ArrayList();
                                        m_objSearchSymbolArrList.Add(Convert.ToString(ActiveWorksheet.Index) + "|" + Convert.ToString(Target.Row) + "|" + Convert.ToString(Target.Column));
                                        m_objSearchSymbolHashTable.Add(strTemp.ToUpper(), m_objSearchSymbolArrList);
                                    }
                                    else
                                    {
                                        ((ArrayList)(m_objSearchSymbolHashTable[strTemp.ToUpper()])).Add(Convert.ToString(ActiveWorksheet.Index) + "|" + Convert.ToString(Target.Row) + "|" + Convert.ToString(Target.Column));
                                    }
                                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~MINUTE_DATA" + strTemp);
                                }
                            }
                        }
                    }
                }
                # endregion

            }
        }

        /// <summary>
        /// Unpacks a drag payload into formulas. "||" stands for a double quote, and the formulas
        /// sit between the first "@@" and the last ";", separated by ";". For example
        /// "x@@=F(||a||);=G();KEY" gives {"=F(\"a\")", "=G()"}.
        /// </summary>
        private void DoDropAction(string dragData, Excel.Range Target)
        {
            try
            {
                // The payload text is cleared first so it does not stay in the cell if the formula
                // writing fails.
                Target.Cells.Value2 = "";


                dragData = dragData.Replace("||", "\"");

                string formulaStr = dragData.Substring(dragData.IndexOf("@@") + 2);
                formulaStr = formulaStr.Remove(formulaStr.LastIndexOf(";"));
                string[] formulaArr = formulaStr.Split(';');
                // A single formula goes into the target cell. Its number format depends on the
                // field text inside a DDE server formula, and the order of tests matters. For
                // FWRC1 to FWRC3 with "Date", dd-mmm-yyyy is applied and the method returns.
                // "Date-Time" and "Event Time" are tested before "Time", and "Time" before "Date".
                if (formulaArr.Length == 1)
                {
                    Target.Cells.Formula = formulaArr[0].ToString();
                    string strForm = formulaArr[0].ToString();
                    if (strForm.Contains("LorvadexDDEServer"))
                    {
                        if ((strForm.Contains("FWRC1") || strForm.Contains("FWRC2") || strForm.Contains("FWRC3")))
                        {
                            if (strForm.Contains("Date"))
                            {
                                Target.Cells.NumberFormat = "dd-mmm-yyyy";
                                return;
                            }
                        }
                        if (strForm.Contains("Date-Time") || strForm.Contains("Event Time"))
                        {
                            Target.Cells.NumberFormat = "ddMMMyyyy hh:MM:ss";
                        }
                        else if (strForm.Contains("Time"))
                        {
                            Target.Cells.NumberFormat = "hh:MM:ss";
                        }
                        else if (strForm.Contains("Product Month"))
                        {
                            Target.Cells.NumberFormat = "MMMYYYY";
                        }
                        else if (strForm.Contains("Expiry") || strForm.Contains("Date"))
                        {
                            Target.Cells.NumberFormat = "ddMMMyyyy";
                        }
                    }
                }
                else if (formulaArr.Length > 1)
                {
                    // Several formulas are laid across the target's row starting at column A, not
                    // at the target column. Four formulas dropped on row 7 fill A7:D7.
                    Excel.Worksheet ActiveWorksheet = (Excel.Worksheet)((Excel.Application)(m_objExcelApplication)).ActiveSheet;
                    Excel.Range transposeRange = ((Excel.Worksheet)ActiveWorksheet).get_Range(((Excel.Worksheet)ActiveWorksheet).Cells[Target.Row, 1], ((Excel.Worksheet)ActiveWorksheet).Cells[Target.Row, formulaArr.Length]);

                    string strTemp1 = "";
                    if (formulaArr.Length > 0)
                    {
                        strTemp1 = formulaArr[0];
                    }

                    // Per-column formats are set only when the first formula references the DDE
                    // server. col is 1-based, so it lines up with the columns of transposeRange.
                    // Formatting errors are swallowed so that the formulas are still written.
                    if (strTemp1.Contains("LorvadexDDEServer"))
                    {
                        try
                        {
                            int col = 0;
                            foreach (String s in formulaArr)
                            {
                                col++;
                                if ((s.Contains("FWRC1") || s.Contains("FWRC2")))
                                {
                                    if (s.Contains("Desc."))
                                    {
                                        ((Excel.Range)((Excel.Worksheet)(ActiveWorksheet)).Cells[Target.Cells.Row, col]).NumberFormat = "mmm-yyyy";
                                        continue;
                                    }
                                }
                                if ((s.Contains("FWRC1") || s.Contains("FWRC2")))
                                {
                                    if (s.Contains("Date"))
                                    {
                                        ((Excel.Range)((Excel.Worksheet)(ActiveWorksheet)).Cells[Target.Cells.Row, col]).NumberFormat = "dd-mmm-yyyy";
                                        continue;
                                    }
                                }
                                if (s.Contains("Date-Time"))
                                {
                                    ((Excel.Range)((Excel.Worksheet)(ActiveWorksheet)).Cells[Target.Cells.Row, col]).NumberFormat = "ddMMMyyyy hh:MM:ss";
                                }
                                else if (s.Contains("Time"))
                                {
                                    ((Excel.Range)((Excel.Worksheet)(ActiveWorksheet)).Cells[Target.Cells.Row, col]).NumberFormat = "hh:MM:ss";
                                }
                                else if (s.Contains("Expiry") || s.Contains("Date"))
                                {
                                    ((Excel.Range)((Excel.Worksheet)(ActiveWorksheet)).Cells[Target.Cells.Row, col]).NumberFormat = "ddMMMyyyy";
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }

                    // The formulas are written after the formats, across the whole row range.
                    transposeRange.FormulaArray = formulaArr;



                }
            }
            catch (System.Exception E)
            {
                CErrorLog.WriteLog("Connect", "DoDropAction()", E.Message, 1);
            }
        }
        #region IDTExtensibility2 Members
        /// <summary>
        /// Excel hands over its application object when it loads the add-in. The add-in keeps it (for the RTD
        /// server's GetExcelInstance and the drop actions), puts its menu on the worksheet menu bar and wires the
        /// menu's clicks; the data channel to the terminal was opened by the constructor.
        /// </summary>
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            // The menu has to be created before the handler, which is given both the application
            // and the menu.
            try
            {
                applicationObject = application;
                addInInstance = addInInst;
                m_objExcelApplication = (Excel.Application)application;
                CGlobal.m_objExcelApplication = m_objExcelApplication;

                m_objExcelMenu = new CExcelMenu(m_objExcelApplication);
                m_objExcelMenu.CreateExcelMenu();
                m_objExcelMenuHandler = new CExcelMenuHandler(m_objExcelApplication, m_objExcelMenu);
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog("Connect", "OnConnection()", excep.Message, 1);
            }
        }

        /// <summary>
        /// Does the same as RTDServerMain_CloseWindow: it focuses the search box and drops the
        /// quick watch form reference without closing the form.
        /// </summary>
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref Array custom)
        {
            try
            {
                if (this.m_objExcelMenuHandler != null && m_objExcelMenuHandler.m_FrmQW != null)
                {
                    if (this.m_objExcelMenuHandler.m_FrmQW.InvokeRequired)
                    {
                        MethodInvoker method = delegate()
                        {
                            this.m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus(); // TSSD-REG
                            this.m_objExcelMenuHandler.m_FrmQW = null;
                        };
                        this.m_objExcelMenuHandler.m_FrmQW.Invoke(method);
                    }
                    else
                    {
                        this.m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus(); // TSSD-REG
                        this.m_objExcelMenuHandler.m_FrmQW = null;
                    }
                }
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog("Connect", "OnDisconnection()", excep.Message, 1);
            }
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        /// <summary>
        /// Unlike disconnection, this closes the quick watch form.
        /// CFrmQuickWatch.m_bCloseForcefully is set before Close on both paths. Only the
        /// same-thread path also focuses the search box.
        /// </summary>
        public void OnBeginShutdown(ref Array custom)
        {
            try
            {
                if (this.m_objExcelMenuHandler != null && m_objExcelMenuHandler.m_FrmQW != null)
                {
                    if (this.m_objExcelMenuHandler.m_FrmQW.InvokeRequired)
                    {

                        MethodInvoker method = delegate()
                        {

                            CFrmQuickWatch.m_bCloseForcefully = true;
                            this.m_objExcelMenuHandler.m_FrmQW.Close();
                            this.m_objExcelMenuHandler.m_FrmQW = null;
                        };
                        this.m_objExcelMenuHandler.m_FrmQW.Invoke(method);
                    }
                    else
                    {
                        this.m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus(); // TSSD-REG
                        CFrmQuickWatch.m_bCloseForcefully = true;
                        this.m_objExcelMenuHandler.m_FrmQW.Close();
                        this.m_objExcelMenuHandler.m_FrmQW = null;
                    }
                }
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog("Connect", "OnBeginShutdown()", excep.Message, 1);
            }

        }
        #endregion
    }
}
