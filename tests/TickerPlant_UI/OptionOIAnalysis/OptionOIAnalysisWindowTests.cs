/*
 * Both tests run once for each OI analysis window type and drive it in the same way. Event
 * handlers are attached by reflection. The web service event is stubbed to return the canned table
 * from Reply. Private handlers are invoked by name through FormFields.Call. The first test reads
 * the grid back through Row; the second records the keys passed to the unsubscribe event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.OptionOIAnalysis
{
    // The option OI analysis windows (046: Ticker Intelligence > Option OI Analysis > OI, and > Change In OI, which builds
    // the same table and shows it through the same profile). Apply asks the data web service for the chosen symbol's
    // expiries and the window lists, for each, the strikes with the highest and second highest call and put open
    // interest (a zero strike blank), in the columns of its built-in profile.
    public class OptionOIAnalysisWindowTests
    {
        /// <summary>
        /// Builds one table named "OI" with two rows whose cells are all text. The column names are
        /// the window's own column constants plus "sSymbol", and the given expiry is written into
        /// both rows.
        /// </summary>
        private static DataSet Reply(double f_dExpiry)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("OI");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NFTCODE, frmUIBase.TERMINAL_COLUMN_SINSTRUMENT_NAME, "sSymbol",
                frmUIBase.TERMINAL_COLUMN_NEXPIRYDATE, frmUIBase.TERMINAL_COLUMN_COMMODITY_SPOT_PRICE, frmUIBase.TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE,
                frmUIBase.TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE, frmUIBase.TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE,
                frmUIBase.TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE, frmUIBase.TERMINAL_COLUMN_CE_KEY, frmUIBase.TERMINAL_COLUMN_PE_KEY })
                objRows.Columns.Add(strColumn);
            // This NIFTY row's second highest PE strike is "0", which the first test expects to
            // see as a blank cell.
            objRows.Rows.Add("35001", "OPTIDX", "NIFTY", f_dExpiry.ToString(), "24150", "25000", "24500", "23500", "0", "4|2|35001|CE", "4|2|35001|PE");
            // This BANKNIFTY row carries its zero in the second highest CE column instead, so a
            // blank is checked on both the call side and the put side.
            objRows.Rows.Add("35002", "OPTIDX", "BANKNIFTY", f_dExpiry.ToString(), "52100", "53000", "0", "51000", "50500", "4|2|35002|CE", "4|2|35002|PE");
            return objReply;
        }

        [Theory]
        [InlineData(typeof(CFrmOptionOIAnalysis))]
        [InlineData(typeof(CFrmOptionChgInOIAnalysis))]
        public void ListsTheHighestOpenInterestStrikesOfEachRowInItsProfileColumns(Type f_objWindowType)
        {
            WindowDriver.SetVisualDefaults();
            // This one value feeds both the canned reply and the expected date text, so the date
            // cell check does not depend on what the number stands for.
            double dExpiry = 1450000000;
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (frmUIBase objForm = (frmUIBase)Activator.CreateInstance(f_objWindowType))
            {
                // 046's broadcast handlers (subscribe, unsubscribe, the touchlines of each row's contracts): attached as it
                // attaches them, doing nothing here.
                foreach (System.Reflection.EventInfo objEvent in f_objWindowType.GetEvents())
                {
                    // Every event whose name starts with this prefix gets a handler with an empty
                    // body. The handler is built from the delegate's Invoke parameters, so one
                    // loop fits every signature without writing each one out.
                    if (objEvent.Name.StartsWith("m_eventOption"))
                    {
                        System.Reflection.ParameterInfo[] arrParameters = objEvent.EventHandlerType.GetMethod("Invoke").GetParameters();
                        // Expression.Lambda over Expression.Empty takes one parameter per Invoke
                        // parameter type. Compile then gives a delegate of the event's own handler
                        // type, which AddEventHandler needs.
                        objEvent.AddEventHandler(objForm, System.Linq.Expressions.Expression.Lambda(objEvent.EventHandlerType, System.Linq.Expressions.Expression.Empty(),
                            Array.ConvertAll(arrParameters, objParameter => System.Linq.Expressions.Expression.Parameter(objParameter.ParameterType))).Compile());
                    }
                }
                // The window receives its data through the ref DataSet. Each call logs the request
                // and hands back a fresh two-row reply.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(dExpiry);
                };
                objForm.Show();
                Application.DoEvents();

                // No symbol chosen: the user is told, nothing is asked.
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    // The click handler runs with a null sender. MessageBoxCatcher collects the
                    // message text so the box does not block the test.
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Please Select Symbol" }, objCatcher.Texts.ToArray());
                }
                // An empty request list shows that the symbol check runs before any request
                // reaches the service.
                Assert.Empty(objRequests);

                // Calls the request step directly with exchange, symbol, instrument and expiry,
                // which bypasses the window's pickers.
                FormFields.Call(objForm, "FormAndProcessRequest", "NSE", "NIFTY", "OPTIDX", 1450000000);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The grid is polled until both rows appear, not checked right after the call.
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 2);

                Assert.Single(objRequests);
                // The window sends exactly one request, and it carries the OI analysis message
                // code.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_OPTION_OI_ANALYSIS, objRequests[0].l_nMsgCode);
                List<string> lstShown = new List<string>();
                // Of the eleven reply columns only six headers are visible. FTCode, instrument,
                // spot and both key columns stay hidden.
                foreach (DataGridViewColumn objColumn in dgvGrid.Columns)
                    if (objColumn.Visible)
                        lstShown.Add(objColumn.HeaderText);
                Assert.Equal(new[] { "Symbol", "Expiry Date", "CE Highest OI Strike", "CE Second Highest OI Strike", "PE Highest OI Strike",
                    "PE Second Highest OI Strike" }, lstShown.ToArray());
                string strExpiry = CCommonFunctions.ConvertToDateTime(dExpiry, "4");
                // The "0" strike in the reply comes out as an empty string in the grid.
                Assert.Equal(new[] { "NIFTY", strExpiry, "25000", "24500", "23500", "" }, Row(dgvGrid, 0));
                Assert.Equal(new[] { "BANKNIFTY", strExpiry, "53000", "", "51000", "50500" }, Row(dgvGrid, 1));

                // Another output chosen before any row's broadcast came: the rows stay as served.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxOutput").SelectedIndex = 1;
                // Changing the output selection to index 1 leaves the served cell values as they
                // were.
                Assert.Equal(new[] { "NIFTY", strExpiry, "25000", "24500", "23500", "" }, Row(dgvGrid, 0));
            }
        }

        // Stands for 046's unsubscribe handler: keeps the keys each call releases.
        private sealed class Released
        {
            /// <summary>
            /// Holds one entry for each time the unsubscribe event is raised. Each entry holds the
            /// keys passed in that call.
            /// </summary>
            public readonly List<string[]> Calls = new List<string[]>();
            public void Record(System.Collections.ArrayList f_objKeys, short f_nType)
            {
                // ArrayList.ToArray(typeof(string)) throws InvalidCastException if any key is not
                // a string.
                Calls.Add((string[])f_objKeys.ToArray(typeof(string)));
            }
        }

        [Theory]
        [InlineData(typeof(CFrmOptionOIAnalysis))]
        [InlineData(typeof(CFrmOptionChgInOIAnalysis))]
        public void DeletingARowReleasesTheContractsItsAddSubscribed(Type f_objWindowType)
        {
            WindowDriver.SetVisualDefaults();
            Released objReleased = new Released();
            using (frmUIBase objForm = (frmUIBase)Activator.CreateInstance(f_objWindowType))
            {
                foreach (System.Reflection.EventInfo objEvent in f_objWindowType.GetEvents())
                {
                    // Only the unsubscribe event is bound to Record, through an instance-bound
                    // Delegate.CreateDelegate. This works only while Record's parameters match the
                    // event's handler type.
                    if (objEvent.Name == "m_eventOptionchainDelcast")
                    {
                        objEvent.AddEventHandler(objForm, Delegate.CreateDelegate(objEvent.EventHandlerType, objReleased, "Record"));
                    }
                    else if (objEvent.Name.StartsWith("m_eventOption"))
                    {
                        System.Reflection.ParameterInfo[] arrParameters = objEvent.EventHandlerType.GetMethod("Invoke").GetParameters();
                        objEvent.AddEventHandler(objForm, System.Linq.Expressions.Expression.Lambda(objEvent.EventHandlerType, System.Linq.Expressions.Expression.Empty(),
                            Array.ConvertAll(arrParameters, objParameter => System.Linq.Expressions.Expression.Parameter(objParameter.ParameterType))).Compile());
                    }
                }
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply(1450000000);
                };
                objForm.Show();
                Application.DoEvents();

                FormFields.Call(objForm, "FormAndProcessRequest", "NSE", "NIFTY", "OPTIDX", 1450000000);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 2);

                // The add subscribed the first row's put and call; Delete on that row releases both.
                dgvGrid.CurrentCell = dgvGrid.Rows[0].Cells["sSymbol"];
                // The current cell is set on row 0 first, so the Delete key handler acts on that
                // row.
                FormFields.Call(objForm, "m_dgvGridView_KeyDown", dgvGrid, new KeyEventArgs(Keys.Delete));
                Assert.Single(objReleased.Calls);
                // The one release call carries two keys, the call and the put of the deleted row.
                Assert.Equal(2, objReleased.Calls[0].Length);
                // IsNewRow excludes the grid's blank add row from the count, so exactly one served
                // row must remain.
                Assert.Single(dgvGrid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
            }
        }

        /// <summary>
        /// Reads a row's visible cells in column order. Convert.ToString turns a null cell into "",
        /// so blank strikes compare as empty strings.
        /// </summary>
        private static string[] Row(DataGridView f_dgvGrid, int f_nRow)
        {
            List<string> lstCells = new List<string>();
            foreach (DataGridViewColumn objColumn in f_dgvGrid.Columns)
                if (objColumn.Visible)
                    lstCells.Add(Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[objColumn.Index].Value));
            return lstCells.ToArray();
        }
    }
}
