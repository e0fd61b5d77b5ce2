/*
 * Shared setup for the mutual-fund window tests. StoreMasters fills the static values in
 * CUIFunctions that the forms read. Serve attaches a fake data service that records each request
 * and answers with a DataSet built by a callback. Rankings builds a ranking reply, and PumpUntil
 * runs the message loop until a condition holds. Tests call StoreMasters, then Serve before
 * showing the form, then PumpUntil before asserting on requests or grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;

namespace Tests.SolveLia.MutualFunds
{
    // What the mutual-fund windows are handed: the scheme type and category masters (046 stores them in CUIFunctions
    // at log-on) and the data web service, which answers each request through the window's GetWebServiceDataEvent.
    internal static class MutualFundTestData
    {
        /// <summary>
        /// Writes process-wide static values; each call overwrites them with the same data, so
        /// tests may call it in any order.
        /// </summary>
        public static void StoreMasters()
        {
            // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences).
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            DataSet objTypes = new DataSet();
            DataTable objType = objTypes.Tables.Add("SchemeType");
            objType.Columns.Add("SchemeTypeName");
            objType.Columns.Add("SchemeTypeCode");
            objType.Rows.Add("Open Ended", "1");
            objType.Rows.Add("Close Ended", "2");
            // Scheme type "Open Ended" has code "1", the same value the NAV report reply carries
            // in nSchemeType.
            CUIFunctions.SetSchemeTypeMasterInfo(objTypes);

            DataSet objCategories = new DataSet();
            DataTable objCategory = objCategories.Tables.Add("SchemeCategory");
            objCategory.Columns.Add("SchemeCategoryName");
            objCategory.Columns.Add("SchemeCategoryCode");
            objCategory.Rows.Add("Equity", "10");
            objCategory.Rows.Add("Debt", "20");
            CUIFunctions.SetSchemeCategoryMasterInfo(objCategories);
        }

        // A request as the service sees it.
        public sealed class Request
        {
            public short MsgCode;
            public int SegmentId;
            public int InstrumentType;
            public string Filter;
        }

        // Attaches the service: it records each request and answers with f_objReply(request).
        public static List<Request> Serve(frmUIBase f_objForm, Func<Request, DataSet> f_objReply)
        {
            List<Request> objRequests = new List<Request>();
            // The reply reaches the form only through the ref DataSet parameter, which this
            // handler assigns.
            f_objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                Request objRequest = new Request
                {
                    MsgCode = f_stRequest.l_nMsgCode,
                    SegmentId = f_stRequest.l_nSegmentId,
                    InstrumentType = f_stRequest.l_nInstrumentType,
                    Filter = f_stRequest.l_btFilterCriteria == null ? "" : Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria)
                };
                // The lock stops two concurrent raises of the event from corrupting the list.
                lock (objRequests)
                    objRequests.Add(objRequest);
                // The request is recorded before the callback runs, so it stays in the list even
                // if building the reply throws.
                f_objDataSet = f_objReply(objRequest);
            };
            // The returned list stays live and grows with each request the form makes, which is
            // what callers poll with PumpUntil.
            return objRequests;
        }

        // A ranking reply: the schemes (name, return, NAV date), then the time of the data.
        public static DataSet Rankings(string f_strMaxDateTime, params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Rankings");
            objRows.Columns.Add("SchemeName");
            objRows.Columns.Add("nReturn");
            objRows.Columns.Add("nLastTradedDate");
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow[0], arrRow[1], arrRow[2]);
            DataTable objTime = objDataSet.Tables.Add("Time");
            objTime.Columns.Add("MaxDateTime");
            objTime.Rows.Add(f_strMaxDateTime);
            return objDataSet;
        }

        /// <summary>
        /// Calls DoEvents every 20 ms for up to 10 s so that queued UI work and timers run.
        /// CallerArgumentExpression fills in the condition's source text for the failure message.
        /// The condition is checked once more after the loop, so a success at the deadline still
        /// passes.
        /// </summary>
        public static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }
    }
}
