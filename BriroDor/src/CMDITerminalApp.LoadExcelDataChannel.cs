/*
 * Sets up the form's Excel data channel when the RTD or DDE Excel utility is enabled, and
 * otherwise creates only a reduced set of lookup tables. A new queue and sync-events pair is
 * handed to both a Consumer, which runs on its own thread, and a CopyData pump attached to this
 * form's window and listening on the "MyDataStream" channel. Every lookup table used by the Excel
 * paths is created fresh here. Once the consumer thread is running, a start-up message may be sent
 * on the channel, depending on the RTD, export and DDE flags.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Resources;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 on both paths. Calling it again replaces every table, and when a utility is
        /// enabled it also builds another queue, consumer thread and pump.
        /// </summary>
        private short loadExcelDataChannel()
        {
            if (CUIFunctions.UseTPExcelRTDUtil || CUIFunctions.UseTPExcelDDEUtil)
            {
                //Instanitate Queue and Syncevents class
                m_queueMainExcelDepository = new Queue<COPYDATASTRUCT>();
                m_syncEventsMainExcel = new SyncEvents();
                // When both flags are set, the DDE constructor below runs last and replaces this
                // consumer. The thread then runs the variant that also receives this form.
                if (CUIFunctions.UseTPExcelRTDUtil)
                {
                    m_objConsumer = new Consumer(m_queueMainExcelDepository, m_syncEventsMainExcel);
                }
                if (CUIFunctions.UseTPExcelDDEUtil)
                {
                    m_objConsumer = new Consumer(m_queueMainExcelDepository, m_syncEventsMainExcel, this);
                }
                // The thread is only created here. It is started after the pump and its handler
                // are wired up.
                consumerThread = new System.Threading.Thread(new ThreadStart(m_objConsumer.ThreadRun));

                m_objExcelRequestCollection = new System.Collections.Hashtable();
                m_objExcelFormulaCollection = new System.Collections.Hashtable();
                m_objHashForExpiryDatesExcel = new System.Collections.Hashtable();
                m_objExcelICEKeyRequestCollection = new System.Collections.Hashtable();
                m_objOpenInterestkey = new System.Collections.Hashtable();
                m_objOpenInterestTouchlinekey = new System.Collections.Hashtable();

                m_objFWRCBCastKeysHashTable = new System.Collections.Hashtable();
                m_objFWRCSpotBCastKeysHasSentHashTable = new System.Collections.Hashtable();
                m_objFWRCFWDBCastKeysHasSentHashTable = new System.Collections.Hashtable();
                m_objFWRCDataTableHashTable = new System.Collections.Hashtable();
                m_objFWRCSymbolandDateHashTable = new System.Collections.Hashtable();
                m_objDailyMinuteHashTable = new System.Collections.Hashtable();
                m_objOPRCHashTable = new System.Collections.Hashtable();
                m_objOPRCEQHashTable = new System.Collections.Hashtable();

                // for usd inr
                m_objFWRCUSDINRMonthWiseSymbolandDateHashTable = new System.Collections.Hashtable();
                m_objFWRCUSDINRMonthWiseDataTableHashTable = new System.Collections.Hashtable();

                m_objFWRCHolidayListHashTable = new System.Collections.Hashtable();
                m_objFWRCDateTimeListHashTable = new System.Collections.Hashtable();
                m_objFWRCCalculatedDataTableHashTable = new System.Collections.Hashtable();
                m_objFWRCForwardDataTableHashTable = new System.Collections.Hashtable();
                m_objFWRCBrokenDatesHashTable = new System.Collections.Hashtable();
                m_objFWRCForwardsBrokenDatesHashTable = new System.Collections.Hashtable();

                m_objIsReqOnlineHashTable = new System.Collections.Hashtable();
                m_objExpiredScripsHashTable = new System.Collections.Hashtable();
                m_objDailyMinuteColumnHashTable = new System.Collections.Hashtable();

                m_objTickDataOpenInterestHashTable = new Hashtable();

                m_objSingleTonThread = SingleTonThread.GetObjSingleTonThread();

                m_objMasterPumpForExcel = new CopyData(m_queueMainExcelDepository, m_syncEventsMainExcel);
                // Reading Handle makes WinForms create the form's window handle if it does not
                // exist yet.
                m_objMasterPumpForExcel.AssignHandle(this.Handle);

                m_objMasterPumpForExcel.Channels.Add("MyDataStream");
                // The handler is attached before the consumer thread starts and before any message
                // is sent on the channel.
                m_objMasterPumpForExcel.DataReceived += new DataReceivedEventHandler(m_objMasterPumpForExcel_DataReceived);

                // The thread is started before the start-up message below, so the consumer is
                // already running when the channel announces the app.
                consumerThread.Start();

                // The DDE server interface is set up only when both utilities are enabled, not for
                // DDE alone.
                if (CUIFunctions.UseTPExcelDDEUtil && CUIFunctions.UseTPExcelRTDUtil)
                {
                    InitialiseDDEServerInterface();
                }

                if (CUIFunctions.UseTPExcelRTDUtil)
                {
                    // With RTD on, "AppUP" is sent when exporting via RTD; otherwise "AppUPDDE" is
                    // sent if DDE is also on. With RTD on and neither of those set, or with DDE
                    // alone, nothing is sent.
                    if (CUIFunctions.ExportToExcelRTD)
                    {
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send("AppUP", null);
                    }
                    else if (CUIFunctions.UseTPExcelDDEUtil)
                    {
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send("AppUPDDE", null);
                    }
                }
            }
            else
            {
                // Without either utility, no queue, consumer thread or pump is created. Only these
                // tables are rebuilt, so tables such as m_objExcelFormulaCollection keep whatever
                // value they had before.
                m_objExcelRequestCollection = new System.Collections.Hashtable();
                m_objHashForExpiryDatesExcel = new System.Collections.Hashtable();
                m_objFWRCBrokenDatesHashTable = new System.Collections.Hashtable();
                m_objFWRCForwardsBrokenDatesHashTable = new System.Collections.Hashtable();
                m_objFWRCDataTableHashTable = new System.Collections.Hashtable();
                m_objFWRCSymbolandDateHashTable = new System.Collections.Hashtable();
                // for usd inr
                m_objFWRCUSDINRMonthWiseSymbolandDateHashTable = new System.Collections.Hashtable();
                m_objIsReqOnlineHashTable = new System.Collections.Hashtable();
                m_objExpiredScripsHashTable = new System.Collections.Hashtable();
                m_objDailyMinuteHashTable = new System.Collections.Hashtable();
                m_objOPRCHashTable = new System.Collections.Hashtable();
                m_objOPRCEQHashTable = new System.Collections.Hashtable();
            }
            return 0;
        }
    }
}
