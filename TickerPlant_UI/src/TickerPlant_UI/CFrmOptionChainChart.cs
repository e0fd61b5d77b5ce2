/*
 * Draws a bar chart of call and put values per strike price for one symbol and expiry, using
 * volume, open interest or percent change in open interest as chosen in a drop-down. On load it
 * fills the drop-down and sends a request through the async base class. ProcessFunctionAsync runs
 * on a worker thread and fills m_objDataSet; CallBackOnMainThread then runs on the UI thread,
 * copies the chosen measure into two two-column tables (one for calls, one for puts) and calls
 * SetGraph to draw them. Apply rebuilds those tables from the data already received, with no new
 * request, while Refresh sends the request again. Strike prices are raw integers and are scaled
 * per segment before they become row keys and axis labels.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;
using ZedGraph;

namespace TickerPlant_UI
{
    /// <summary>
    /// 
    /// Chart for Option Chain Showing Differnt Parameters - Volume,OI,%Change in OI
    /// per Strike Price for the selected Expiry.
    /// 
    /// </summary>
    public partial class CFrmOptionChainChart : frmUIBaseAsync
    {
        /// <summary>
        /// Each of these texts is compared with m_TPComboBoxList.Text to choose which response
        /// tables feed the chart. FillListComboBox adds only the volume, OI and
        /// percent-change-in-OI texts, so the percent-change-in-volume text never matches a list
        /// entry and has no branch below.
        /// </summary>
        private const string LORVADEX_LIST_VOL = "Volume";
        private const string LORVADEX_LIST_CHANGE_VOL = "% Change in Volume";
        private const string LORVADEX_LIST_OI = "OI";
        private const string LORVADEX_LIST_CHANGE_OI = "% Change in OI";

       #region Class variables
        /// <summary>
        /// Stays false until Refresh sets it. While it is false, each callback adds the "Strike
        /// Price" and call/put columns to the two chart tables, so it also tells the callback
        /// whether those columns still need creating.
        /// </summary>
        bool            m_FirstTime = false;
        /// <summary>
        /// Holds the response tables. RaiseBaseEvent fills it on the worker thread and the
        /// UI-thread methods read it, so both sides lock on it. The code reads six tables by
        /// position: put and call volume, put and call OI, put and call percent change in OI, in
        /// that order.
        /// </summary>
        DataSet         m_objDataSet = new DataSet();
        /// <summary>
        /// Built on the UI thread by FormAndProcessRequest and read by ProcessFunctionAsync on the
        /// worker thread, so it must be fully filled before StartAsyncProcess runs.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        #endregion
        
       #region Class Variables
        /// <summary>
        /// The constructor sets these from its arguments. FillFilterCriteria puts segment, FT code,
        /// instrument, expiry and strikes into the request, and SetGraph uses the symbol as the
        /// chart title.
        /// </summary>
        string m_strInstrument = "";
        int m_nExpiry;
        string m_strSymbol = "";
        string m_strStrikePrice = "";
        int m_nFTCode = 0;
        int m_nSegmentId = 0;
        /// <summary>
        /// The raw strike list keeps every entry as passed in, repeats included. SetGraph reads the
        /// axis labels from it, while the joined string m_strStrikePrice keeps only unique values
        /// and drives the table rows.
        /// </summary>
        ArrayList m_strArrayKey = new ArrayList();
        ArrayList m_strArrayStrikePrice = new ArrayList();
        
        /// <summary>
        /// The chart source tables. Each has a string "Strike Price" column and one string value
        /// column ("call" or "put"). The first callback creates the columns, Apply and the callback
        /// refill the rows, and SetGraph reads column 0 as the strike and column 1 as the bar
        /// height.
        /// </summary>
        DataTable l_objDataTableCall = new DataTable();
        DataTable l_objDataTablePut = new DataTable();
        #endregion

        #region Cons & Dest
        /// <summary>
        /// Form Constructor
        /// </summary>
        public CFrmOptionChainChart(ArrayList f_strArrayKey,ArrayList f_strArrayStrikePrice,int f_nExpiryDate,string f_strInstrument,string f_strSymbol,int f_nFTCode,int f_nSegmentId)
        {
            // InitializeComponent runs before anything else so the combo box and chart control
            // exist before the Load handler touches them.
            InitializeComponent();

            m_strArrayKey = f_strArrayKey;
            m_strInstrument = f_strInstrument;
            m_nExpiry = f_nExpiryDate;
            m_strSymbol = f_strSymbol;
            m_nFTCode = f_nFTCode;
            m_strArrayStrikePrice = f_strArrayStrikePrice;
            m_nSegmentId = f_nSegmentId;

            // A strike is appended only when it is not already one of the joined entries, so
            // repeats in the list are dropped. For example, 1500, 1600, 1500, 500 gives
            // "1500~1600~500".
            for (int l_nIndex = 0; l_nIndex < m_strArrayStrikePrice.Count; l_nIndex++)
            {
                if (!("~" + m_strStrikePrice).Contains("~" + m_strArrayStrikePrice[l_nIndex] + "~"))
                {
                    m_strStrikePrice += m_strArrayStrikePrice[l_nIndex] + "~";
                }
            }
            // Each kept strike was appended with a trailing "~", so the last one is trimmed off.
            // For example "1500~1600~" becomes "1500~1600", and an empty strike list leaves the
            // string empty.
            m_strStrikePrice = m_strStrikePrice.TrimEnd(new char[] { '~' });

        }
        #endregion

        #region Form controls events
        /// <summary>
        /// This function send Option Chain 
        /// Request On Form Load
        /// </summary>
        private void CFrmOptionChainChart_Load(object sender, EventArgs e)
        {
            // The list must be filled first. Setting SelectedIndex 0 makes the combo text
            // "Volume", which the callback reads to choose the volume branch when the first
            // response arrives.
            FillListComboBox();
            FormAndProcessRequest();
        }


        /// <summary>
        /// This is common function to form request and send to web server
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Instrument type and segment are set only for the commodity, NSEL and NBFO segments:
            // commodity gives 2, NSEL and NBFO give 1, and any other segment gives 0. For another
            // segment, l_nSegmentId keeps whatever value the struct already held, which is 0 on
            // the first request.
            String l_strFilter = "";
            int l_nInstrumentType = 0;

            if (m_nSegmentId == (int)SEGMENT.eCOMMODITY)
            {
                l_nInstrumentType = 2;
            }
            else if (m_nSegmentId == (int)SEGMENT.eNSEL)
            {
                l_nInstrumentType = 1;
            }
            else if (m_nSegmentId == (int)SEGMENT.eNBFO)
            {
                l_nInstrumentType = 1;
            }
            // User id and key are sent as null. The message code marks this request as the option
            // chain chart request.
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_OPTION_CHAIN_CHART);
            if (m_nSegmentId == (int)SEGMENT.eCOMMODITY)
            {
                m_stRequestStructure.l_nSegmentId = (int)SEGMENT.eCOMMODITY;
            }
            else if (m_nSegmentId == (int)SEGMENT.eNSEL)
            {
                m_stRequestStructure.l_nSegmentId = (int)SEGMENT.eNSEL;
            }
            else if (m_nSegmentId == (int)SEGMENT.eNBFO)
            {
                m_stRequestStructure.l_nSegmentId = (int)SEGMENT.eNBFO;
            }
            // This is the field the worker thread sends, so every part must be set here before
            // ProcessWebRequest starts the async call.
            m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
           
            //Fill Filter Criteria
            FillFilterCriteria(ref l_strFilter);

            //Encode Filter Criteria String
            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);

            //Process web request.
            ProcessWebRequest(this, m_stRequestStructure);    
        }

        /// <summary>
        /// This function starts the asynchronous request process.
        /// </summary>
        /// <param name="f_objWindow">Form object for binding this object to UI</param>
        /// <param name="f_stInfoFeedRequestStructure">Request structure to be sent to web server</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // The arguments are not read here; the worker thread takes the request from
            // m_stRequestStructure. Any exception thrown while starting is caught and dropped, so
            // the chart simply keeps its current contents.
            try
            {
                //Start Async Thread.
                StartAsyncProcess();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Fill filter criteria 
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // Builds a pipe-delimited list of code=value pairs that starts and ends with '|', for
            // example "|S=seg|F=ft|I=instrument|E=expiry|P=1500~1600|", where each letter stands
            // for the numeric filter code from WebServiceConstant. On success it returns 0 and
            // sets f_strFilter. On an exception it returns -1 and leaves f_strFilter as passed in.
            string l_strFilterCriteria = "";
            short l_nReturnValue = 0;
            try
            {
                l_strFilterCriteria = "";

                l_strFilterCriteria = '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_SEGMENT_TYPE) + "=" + m_nSegmentId + '|'.ToString() +
                                      Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_FTCODE) + "=" + m_nFTCode + '|'.ToString() +
                                      Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE) + "=" + m_strInstrument + '|'.ToString() +
                                      Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_DERIVATIVE_CALL_PUT_EXPIRY) + "=" + m_nExpiry + '|'.ToString() +
                                      Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_STRIKE_PRICE) + "=" + m_strStrikePrice + '|'.ToString();

                f_strFilter = l_strFilterCriteria;
                l_nReturnValue = 0;
            }
            catch (Exception)
            {
                l_nReturnValue = -1;
            }
            return l_nReturnValue;
        }

        /// <summary>
        /// Apply Button Click
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            // Apply works only on the tables already received. Before the first response the
            // dataset has no tables, this block is skipped, and SetGraph redraws whatever the
            // chart tables hold.
            if (m_objDataSet.Tables.Count != 0)
            {
                // Clearing removes the old rows so that row l_nIndex below is always the strike
                // added in the same pass. The columns and primary keys stay in place.
                l_objDataTableCall.Clear();
                l_objDataTablePut.Clear();

                //We can Join data Tables if we want coulmns from different tables

                DataTable l_objDataTablePutVolume = new DataTable("Strike Price Put");
                // Each local is replaced at once by the response table at that position, so these
                // are references to the dataset tables and not new empty tables.
                l_objDataTablePutVolume = ((DataTable)m_objDataSet.Tables[0]);

                DataTable l_objDataTableCallVolume = new DataTable("Strike Price Call");
                l_objDataTableCallVolume = ((DataTable)m_objDataSet.Tables[1]);

                DataTable l_objDataTablePutOI = new DataTable("Strike Price Put");
                l_objDataTablePutOI = ((DataTable)m_objDataSet.Tables[2]);

                DataTable l_objDataTableCallOI = new DataTable("Strike Price Call");
                l_objDataTableCallOI = ((DataTable)m_objDataSet.Tables[3]);

                DataTable l_objDataTablePercentChangeOIPut = new DataTable("%OIChge Put");
                l_objDataTablePercentChangeOIPut = (((DataTable)m_objDataSet.Tables[4]));

                DataTable l_objDataTablePercentChangeOICall = new DataTable("%OIChge Call");
                l_objDataTablePercentChangeOICall = (((DataTable)m_objDataSet.Tables[5]));

                // Only the table pair for the chosen measure is keyed and read. If the combo text
                // matches none of the three branches, both chart tables stay empty after the Clear
                // above.
                if (m_TPComboBoxList.Text == LORVADEX_LIST_VOL)
                {
                    // Primary keys make Rows.Find work by strike text. The chart tables are keyed
                    // on "Strike Price", and the response tables on "Strike Price Put" or "Strike
                    // Price Call".
                    l_objDataTableCall.PrimaryKey = new DataColumn[] { l_objDataTableCall.Columns["Strike Price"] };
                    l_objDataTablePut.PrimaryKey = new DataColumn[] { l_objDataTablePut.Columns["Strike Price"] };
                    l_objDataTablePutVolume.PrimaryKey = new DataColumn[] { l_objDataTablePutVolume.Columns["Strike Price Put"] };
                    l_objDataTableCallVolume.PrimaryKey = new DataColumn[] { l_objDataTableCallVolume.Columns["Strike Price Call"] };


                    String[] l_strStrikePrice = m_strStrikePrice.Split(new char[] { '~' });

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        // Commodity and NBFO strikes are divided by 100 and NSEL strikes by 10000.
                        // For example, raw 150000 becomes 1500 for commodity or 15 for NSEL. Any
                        // other segment leaves the strike at 0.
                        double l_dStrikePrice = 0;
                        if (m_nSegmentId == (int)SEGMENT.eCOMMODITY || m_nSegmentId == (int)SEGMENT.eNBFO)
                        {
                            l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 100.0;
                        }
                        else if (m_nSegmentId == (int)SEGMENT.eNSEL)
                        {
                            l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 10000.0;
                        }
                        
                        //Set Put Strike Price
                        DataRow l_objDataRowPut = l_objDataTablePut.NewRow();
                        // The key is the double's default string form, such as "1500" or "15.5". A
                        // response row is matched below only if its strike text is written exactly
                        // the same way.
                        l_objDataRowPut["Strike Price"] = l_dStrikePrice.ToString();
                        l_objDataTablePut.Rows.Add(l_objDataRowPut);
                        // The table was cleared, so the row just added sits at index l_nIndex. Its
                        // value starts at 0, so a strike with no matching response row is drawn as
                        // a zero-height bar.
                        l_objDataTablePut.Rows[l_nIndex]["put"] = 0;

                        //Set Call Strike Price
                        DataRow l_objDataRowCall = l_objDataTableCall.NewRow();
                        l_objDataRowCall["Strike Price"] = l_dStrikePrice.ToString();
                        l_objDataTableCall.Rows.Add(l_objDataRowCall);
                        l_objDataTableCall.Rows[l_nIndex]["call"] = 0;
                    }

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        // Finds the chart row again by its own strike text, which always succeeds
                        // here. ItemArray length is 2 for these two-column tables, so the
                        // following check passes.
                        DataRow l_objDataRowPut = l_objDataTablePut.Rows.Find(l_objDataTablePut.Rows[l_nIndex]["Strike Price"].ToString());
                        if (l_objDataRowPut.ItemArray.Length > 1)
                        {
                            // Looks up the same strike text in the put volume response table. A
                            // null result leaves the default 0 in place.
                            DataRow l_objTempDataRowPut = l_objDataTablePutVolume.Rows.Find(l_objDataRowPut["Strike Price"].ToString());
                            if ((l_objTempDataRowPut != null) && (l_objTempDataRowPut.ItemArray.Length > 1))
                            {
                                l_objDataRowPut["put"] = l_objTempDataRowPut["put"];
                            }
                        }
                    }

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        // This repeats the put pass for calls, copying the "call" column of the
                        // call volume table into the matching chart row.
                        DataRow l_objDataRowCall = l_objDataTableCall.Rows.Find(l_objDataTableCall.Rows[l_nIndex]["Strike Price"].ToString());
                        if (l_objDataRowCall.ItemArray.Length > 1)
                        {
                            DataRow l_objTempDataRowCall = l_objDataTableCallVolume.Rows.Find(l_objDataRowCall["Strike Price"].ToString());
                            if ((l_objTempDataRowCall != null) && (l_objTempDataRowCall.ItemArray.Length > 1))
                            {
                                l_objDataRowCall["call"] = l_objTempDataRowCall["call"];
                            }
                        }
                    }

                }
                else if (m_TPComboBoxList.Text == LORVADEX_LIST_OI)
                {
                    // The OI branch follows the volume branch step for step, except that values
                    // come from the put and call OI tables (positions 2 and 3).
                    l_objDataTableCall.PrimaryKey = new DataColumn[] { l_objDataTableCall.Columns["Strike Price"] };
                    l_objDataTablePut.PrimaryKey = new DataColumn[] { l_objDataTablePut.Columns["Strike Price"] };
                    l_objDataTablePutOI.PrimaryKey = new DataColumn[] { l_objDataTablePutOI.Columns["Strike Price Put"] };
                    l_objDataTableCallOI.PrimaryKey = new DataColumn[] { l_objDataTableCallOI.Columns["Strike Price Call"] };


                    // These are the same unique strikes scaled the same way, so the OI chart has
                    // the same rows as the volume chart.
                    String[] l_strStrikePrice = m_strStrikePrice.Split(new char[] { '~' });

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        double l_dStrikePrice = 0;
                        if (m_nSegmentId == (int)SEGMENT.eCOMMODITY || m_nSegmentId == (int)SEGMENT.eNBFO)
                        {
                            l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 100.0;
                        }
                        else if (m_nSegmentId == (int)SEGMENT.eNSEL)
                        {
                            l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 10000.0;
                        }

                        //Set Put Strike Price
                        DataRow l_objDataRowPut = l_objDataTablePut.NewRow();
                        l_objDataRowPut["Strike Price"] = l_dStrikePrice.ToString();
                        l_objDataTablePut.Rows.Add(l_objDataRowPut);
                        l_objDataTablePut.Rows[l_nIndex]["put"] = 0;

                        //Set Call Strike Price.
                        DataRow l_objDataRowCall = l_objDataTableCall.NewRow();
                        l_objDataRowCall["Strike Price"] = l_dStrikePrice.ToString();
                        l_objDataTableCall.Rows.Add(l_objDataRowCall);
                        l_objDataTableCall.Rows[l_nIndex]["call"] = 0;
                    }


                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        // As in the volume branch, a strike with no row in the OI response table
                        // keeps 0.
                        DataRow l_objDataRowPut = l_objDataTablePut.Rows.Find(l_objDataTablePut.Rows[l_nIndex]["Strike Price"].ToString());
                        if (l_objDataRowPut.ItemArray.Length > 1)
                        {
                            DataRow l_objTempDataRowPut = l_objDataTablePutOI.Rows.Find(l_objDataRowPut["Strike Price"].ToString());
                            if ((l_objTempDataRowPut != null) && (l_objTempDataRowPut.ItemArray.Length > 1))
                            {
                                l_objDataRowPut["put"] = l_objTempDataRowPut["put"];
                            }
                        }
                    }

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        DataRow l_objDataRowCall = l_objDataTableCall.Rows.Find(l_objDataTableCall.Rows[l_nIndex]["Strike Price"].ToString());
                        if (l_objDataRowCall.ItemArray.Length > 1)
                        {
                            DataRow l_objTempDataRowCall = l_objDataTableCallOI.Rows.Find(l_objDataRowCall["Strike Price"].ToString());
                            if ((l_objTempDataRowCall != null) && (l_objTempDataRowCall.ItemArray.Length > 1))
                            {
                                l_objDataRowCall["call"] = l_objTempDataRowCall["call"];
                            }
                        }
                    }
                }
                else if (m_TPComboBoxList.Text == LORVADEX_LIST_CHANGE_OI)
                {
                    // The percent-change branch reads tables 4 and 5. Their value columns are
                    // "%OIChge Put" and "%OIChge Call", not "put"/"call" as in the other four
                    // tables.
                    l_objDataTableCall.PrimaryKey = new DataColumn[] { l_objDataTableCall.Columns["Strike Price"] };
                    l_objDataTablePut.PrimaryKey = new DataColumn[] { l_objDataTablePut.Columns["Strike Price"] };
                    l_objDataTablePercentChangeOIPut.PrimaryKey = new DataColumn[] { l_objDataTablePercentChangeOIPut.Columns["Strike Price Put"] };
                    l_objDataTablePercentChangeOICall.PrimaryKey = new DataColumn[] { l_objDataTablePercentChangeOICall.Columns["Strike Price Call"] };


                    // The rows are built as in the other branches. Only the source tables and
                    // value column names differ.
                    String[] l_strStrikePrice = m_strStrikePrice.Split(new char[] { '~' });

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        double l_dStrikePrice = 0;
                        if (m_nSegmentId == (int)SEGMENT.eCOMMODITY || m_nSegmentId == (int)SEGMENT.eNBFO)
                        {
                            l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 100.0;
                        }
                        else if (m_nSegmentId == (int)SEGMENT.eNSEL)
                        {
                            l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 10000.0;
                        }
                        //Set Put Strike Price
                        DataRow l_objDataRowPut = l_objDataTablePut.NewRow();
                        l_objDataRowPut["Strike Price"] = l_dStrikePrice.ToString();
                        l_objDataTablePut.Rows.Add(l_objDataRowPut);
                        l_objDataTablePut.Rows[l_nIndex]["put"] = 0;

                        //Set Call Strike Price
                        DataRow l_objDataRowCall = l_objDataTableCall.NewRow();
                        l_objDataRowCall["Strike Price"] = l_dStrikePrice.ToString();
                        l_objDataTableCall.Rows.Add(l_objDataRowCall);
                        l_objDataTableCall.Rows[l_nIndex]["call"] = 0;
                    }

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {

                        DataRow l_objDataRowPut = l_objDataTablePut.Rows.Find(l_objDataTablePut.Rows[l_nIndex]["Strike Price"].ToString());
                        if (l_objDataRowPut.ItemArray.Length > 1)
                        {
                            DataRow l_objTempDataRowPut = l_objDataTablePercentChangeOIPut.Rows.Find(l_objDataRowPut["Strike Price"].ToString());
                            if ((l_objTempDataRowPut != null) && (l_objTempDataRowPut.ItemArray.Length > 1))
                            {
                                l_objDataRowPut["put"] = l_objTempDataRowPut["%OIChge Put"];
                            }
                        }
                    }

                    for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                    {
                        DataRow l_objDataRowCall = l_objDataTableCall.Rows.Find(l_objDataTableCall.Rows[l_nIndex]["Strike Price"].ToString());
                        if (l_objDataRowCall.ItemArray.Length > 1)
                        {
                            DataRow l_objTempDataRowCall = l_objDataTablePercentChangeOICall.Rows.Find(l_objDataRowCall["Strike Price"].ToString());
                            if ((l_objTempDataRowCall != null) && (l_objTempDataRowCall.ItemArray.Length > 1))
                            {
                                // The call percentage goes into the string "call" column in the
                                // same way.
                                l_objDataRowCall["call"] = l_objTempDataRowCall["%OIChge Call"];
                            }
                        }
                    }
                }
            }
            // Runs even when no tables were received, so the chart is redrawn from the current
            // chart tables and the current combo text.
            SetGraph();
        }

        #endregion

        #region Commom Methods
        /// <summary>
        /// This function will fill default values in List Comobo.
        /// </summary>
        private void FillListComboBox()
        {
            try
            {
                // The three texts are added in this order, so index 0, the volume measure, is the
                // default. Any exception is caught and dropped, which leaves the list as far as it
                // got.
                m_TPComboBoxList.Items.Clear();
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_VOL);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_OI);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_CHANGE_OI);
                m_TPComboBoxList.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Set Graph for Data Table Call and Data Table Put
        /// </summary>
        private void SetGraph()
        {
            // Axis labels come from the first half of the raw strike list (Count/2 entries),
            // scaled per segment like the table rows. For example, a commodity list 1500, 1600,
            // 1500, 1600 gives labels "15" and "16". Labels come from this list, while the bars
            // come from the chart tables.
            ArrayList l_objStrikePriceArray = new ArrayList();
            string[] l_strArray = new string[m_strArrayStrikePrice.Count/2];

            for (int l_nStrikePriceIndex= 0; l_nStrikePriceIndex < m_strArrayStrikePrice.Count/2; l_nStrikePriceIndex++)
            {
                double l_nTemp = Convert.ToDouble(m_strArrayStrikePrice[l_nStrikePriceIndex]);
                if (m_nSegmentId == (int)SEGMENT.eCOMMODITY || m_nSegmentId == (int)SEGMENT.eNBFO)
                {
                    l_nTemp = l_nTemp / 100.0;
                }
                else if (m_nSegmentId == (int)SEGMENT.eNSEL)
                {
                    l_nTemp = l_nTemp / 10000.0;
                }
                l_objStrikePriceArray.Add(l_nTemp);
            }

            // Copies each scaled strike's default string form into the label array. The array was
            // sized to Count/2, which matches the number of entries added above.
            for (int l_nStrikePriceIndex = 0; l_nStrikePriceIndex < l_objStrikePriceArray.Count; l_nStrikePriceIndex++)
            {
                l_strArray[l_nStrikePriceIndex] = (string)(l_objStrikePriceArray.ToArray().GetValue(l_nStrikePriceIndex).ToString());
            }

            // Assign Data in Graph
            GraphPane l_objZedGraph = m_zedGraphControl.GraphPane;
            // Old curves are removed first so each redraw shows only the current call and put
            // bars, not bars added on top of earlier ones.
            m_zedGraphControl.GraphPane.CurveList.Clear();
            l_objZedGraph.Title.Text = (string)(m_strSymbol);
            l_objZedGraph.XAxis.Title.Text = "Strike Price";
            // The Y axis title is whichever measure is selected in the combo box when the graph is
            // drawn.
            l_objZedGraph.YAxis.Title.Text = (string)(m_TPComboBoxList.Text);

            // On a text axis, points are placed at ordinal positions 1, 2, 3 and so on, and
            // labelled from TextLabels in order, so label i names the i-th bar pair whatever the X
            // values are.
            l_objZedGraph.XAxis.Type = AxisType.Text;
            l_objZedGraph.XAxis.Scale.TextLabels = (string[])l_strArray;

            // Hovering shows each bar's value instead of cursor coordinates. The format chosen
            // below decides how many decimals appear.
            m_zedGraphControl.IsShowCursorValues = false;
            m_zedGraphControl.IsShowPointValues = true;

            //Percent Change in OI shown in Decimal.
            if (m_TPComboBoxList.Text == LORVADEX_LIST_CHANGE_OI)
            {
                // Percent change shows two decimals, for example 12.345 as "12.35". Volume and OI
                // show as whole numbers.
                m_zedGraphControl.PointValueFormat = "0.00";
            }
            else
            {
                m_zedGraphControl.PointValueFormat = "0";
            }

            //Graph Background Color
            Color backColor = Color.WhiteSmoke;
            // Background inside of the panes:
            m_zedGraphControl.GraphPane.Fill.Color = backColor;
            // Background inside of the axis rectangle, i.e. the plot area:
            m_zedGraphControl.GraphPane.Chart.Fill.Color = backColor;
            // Set the Fill type for the Chart Fill to Solid.
            m_zedGraphControl.GraphPane.Chart.Fill.Type = FillType.Solid;

            PointPairList list1 = new PointPairList();
               
            // One call bar per strike row, as the put curve below.
            double[] l_dStrikePrice1 = new double[l_objDataTableCall.Rows.Count];
            double[] l_dOIDtiffCall = new double[l_objDataTableCall.Rows.Count];
            
            for (int l_nCountindex = 0; l_nCountindex < l_objDataTableCall.Rows.Count; l_nCountindex++)
            {
                l_dStrikePrice1[l_nCountindex] = Convert.ToDouble(l_objDataTableCall.Rows[l_nCountindex][0]);
                l_dOIDtiffCall[l_nCountindex] = Convert.ToDouble(l_objDataTableCall.Rows[l_nCountindex][1]);
            }

            // The call bars are added before the put bars, so at each strike the green call bar
            // comes first, followed by the red put bar.
            l_objZedGraph.AddBar("call", l_dStrikePrice1, l_dOIDtiffCall, Color.Green);

            PointPairList list2 = new PointPairList();
            for (int l_nCountindex = 0; l_nCountindex < l_objDataTablePut.Rows.Count; l_nCountindex++)
            {
                // The put curve uses the same strike and value columns, built through a
                // PointPairList instead of arrays.
                list2.Add(Convert.ToDouble(l_objDataTablePut.Rows[l_nCountindex][0]), Convert.ToDouble(l_objDataTablePut.Rows[l_nCountindex][1]));
            }
            
            l_objZedGraph.AddBar("put", list2, Color.Red);

            //  Step to be display
            l_objZedGraph.XAxis.Scale.MinorStep = 0;
            // A major step of 1 with no minor step gives one tick and one label per strike
            // position on the text axis.
            l_objZedGraph.XAxis.Scale.MajorStep = 1;

            //Set font Size
            l_objZedGraph.XAxis.Scale.FontSpec.Size = 10;


            // Calculate the Axis Scale Range
            m_zedGraphControl.GraphPane.YAxis.Scale.Mag = 0;
            // Y Mag 0 shows values unscaled, with no power-of-ten factor in the axis labels.
            m_zedGraphControl.GraphPane.XAxis.Scale.Mag = 5;
            // Mouse zoom is turned off, so the view always stays at the range computed by
            // AxisChange.
            m_zedGraphControl.ZoomButtons = MouseButtons.None;
            m_zedGraphControl.ZoomStepFraction = 0;
            // AxisChange recalculates the axis ranges from the new curves, and Invalidate then
            // repaints the control with them.
            m_zedGraphControl.AxisChange();
            m_zedGraphControl.Invalidate();
        }
        #endregion

        #region Virtual functions executed by TPAsyncProcessCallingClass thread - To be over ridden
        /// <summary>
        /// This function raises the base request event asynchronously.
        /// When response received handling is done on UI thread,
        /// so make no changes to UI in this function.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Runs on the worker thread. RaiseBaseEvent takes the dataset by ref and fills it with
            // the response. The lock keeps CallBackOnMainThread and Apply from reading the tables
            // while they change.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// This function is called on main thread after asynchronous call to web
        /// server is finished. The received data set is used to update
        /// UI level structures.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Any exception in here, for example a missing response table or a non-numeric value,
            // is caught and dropped. The chart then keeps whatever was drawn before.
            try
            {
                // This callback runs on the UI thread, so reading the combo box and drawing the
                // chart here is allowed.
                lock (m_objDataSet)
                {
                    // The two chart tables are created with no columns, so the first response adds
                    // them. Adding them again would throw DuplicateNameException, which Refresh
                    // avoids by setting m_FirstTime before sending the next request.
                    if (!m_FirstTime)
                    {
                        l_objDataTableCall.Columns.Add("Strike Price", typeof(string));
                        l_objDataTableCall.Columns.Add("call", typeof(string));

                        l_objDataTablePut.Columns.Add("Strike Price", typeof(string));
                        l_objDataTablePut.Columns.Add("put", typeof(string));

                        // The tables have no rows yet, so this commits only the new schema.
                        l_objDataTableCall.AcceptChanges();
                        l_objDataTablePut.AcceptChanges();

                    }

                    // This block matches Apply. It clears the chart tables, then fills one row per
                    // unique strike from the response tables chosen by the combo text. An empty
                    // dataset skips it and the old rows are drawn again.
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        l_objDataTableCall.Clear();
                        l_objDataTablePut.Clear();

                        //We can Join data Tables if we want coulmns from different tables

                        DataTable l_objDataTablePutVolume = new DataTable("Strike Price Put");
                        // Positions 0 to 5 must hold put volume, call volume, put OI, call OI, put
                        // percent change and call percent change. A response with fewer tables
                        // throws here, and the catch above drops it.
                        l_objDataTablePutVolume = ((DataTable)m_objDataSet.Tables[0]);

                        DataTable l_objDataTableCallVolume = new DataTable("Strike Price Call");
                        l_objDataTableCallVolume = ((DataTable)m_objDataSet.Tables[1]);

                        DataTable l_objDataTablePutOI = new DataTable("Strike Price Put");
                        l_objDataTablePutOI = ((DataTable)m_objDataSet.Tables[2]);

                        DataTable l_objDataTableCallOI = new DataTable("Strike Price Call");
                        l_objDataTableCallOI = ((DataTable)m_objDataSet.Tables[3]);

                        DataTable l_objDataTablePercentChangeOIPut = new DataTable("%OIChge Put");
                        l_objDataTablePercentChangeOIPut = (((DataTable)m_objDataSet.Tables[4]));

                        DataTable l_objDataTablePercentChangeOICall = new DataTable("%OIChge Call");
                        l_objDataTablePercentChangeOICall = (((DataTable)m_objDataSet.Tables[5]));

                        #region VOLUME_LOGIC
                        // The combo text decides which measure is tabled now. Choosing a different
                        // entry later takes effect only after Apply or another response.
                        if (m_TPComboBoxList.Text == LORVADEX_LIST_VOL)
                        {
                            l_objDataTableCall.PrimaryKey = new DataColumn[] { l_objDataTableCall.Columns["Strike Price"] };
                            l_objDataTablePut.PrimaryKey = new DataColumn[] { l_objDataTablePut.Columns["Strike Price"] };
                            l_objDataTablePutVolume.PrimaryKey = new DataColumn[] { l_objDataTablePutVolume.Columns["Strike Price Put"] };
                            l_objDataTableCallVolume.PrimaryKey = new DataColumn[] { l_objDataTableCallVolume.Columns["Strike Price Call"] };


                            // The unique scaled strikes become chart rows, each with a value of 0
                            // until a match is found below.
                            String[] l_strStrikePrice = m_strStrikePrice.Split(new char[] { '~' });

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                double l_dStrikePrice = 0;
                                if (m_nSegmentId == (int)SEGMENT.eCOMMODITY || m_nSegmentId == (int)SEGMENT.eNBFO)
                                {
                                       // Same scaling as in Apply: divided by 100 for commodity
                                       // and NBFO, by 10000 for NSEL, and 0 for any other segment.
                                       l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 100.0;
                                }
                                else if (m_nSegmentId == (int)SEGMENT.eNSEL)
                                {
                                    l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 10000.0;
                                }
                                //Set Put Strike Price
                                DataRow l_objDataRowPut = l_objDataTablePut.NewRow();
                                l_objDataRowPut["Strike Price"] = l_dStrikePrice.ToString();
                                l_objDataTablePut.Rows.Add(l_objDataRowPut);
                                l_objDataTablePut.Rows[l_nIndex]["put"] = 0;

                                //Set Call Strike Price.
                                DataRow l_objDataRowCall = l_objDataTableCall.NewRow();
                                l_objDataRowCall["Strike Price"] = l_dStrikePrice.ToString();
                                l_objDataTableCall.Rows.Add(l_objDataRowCall);
                                l_objDataTableCall.Rows[l_nIndex]["call"] = 0;
                            }

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                // This is the same lookup as in Apply. The row's own strike text
                                // is searched in the put volume table, and a miss leaves 0.
                                DataRow l_objDataRowPut = l_objDataTablePut.Rows.Find(l_objDataTablePut.Rows[l_nIndex]["Strike Price"].ToString());
                                if (l_objDataRowPut.ItemArray.Length > 1)
                                {
                                    DataRow l_objTempDataRowPut = l_objDataTablePutVolume.Rows.Find(l_objDataRowPut["Strike Price"].ToString());
                                    if ((l_objTempDataRowPut != null) && (l_objTempDataRowPut.ItemArray.Length > 1))
                                    {
                                        l_objDataRowPut["put"] = l_objTempDataRowPut["put"];
                                    }
                                }
                            }

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                // Calls are matched in the same way against the call volume
                                // table's "call" column.
                                DataRow l_objDataRowCall = l_objDataTableCall.Rows.Find(l_objDataTableCall.Rows[l_nIndex]["Strike Price"].ToString());
                                if (l_objDataRowCall.ItemArray.Length > 1)
                                {
                                    DataRow l_objTempDataRowCall = l_objDataTableCallVolume.Rows.Find(l_objDataRowCall["Strike Price"].ToString());
                                    if ((l_objTempDataRowCall != null) && (l_objTempDataRowCall.ItemArray.Length > 1))
                                    {
                                        l_objDataRowCall["call"] = l_objTempDataRowCall["call"];
                                    }
                                }
                            }

                        }
                        #endregion

                        #region OI_LOGIC
                        else if (m_TPComboBoxList.Text == LORVADEX_LIST_OI)
                        {
                            // The OI branch keys and reads tables 2 and 3 instead of 0 and 1.
                            l_objDataTableCall.PrimaryKey = new DataColumn[] { l_objDataTableCall.Columns["Strike Price"] };
                            l_objDataTablePut.PrimaryKey = new DataColumn[] { l_objDataTablePut.Columns["Strike Price"] };
                            l_objDataTablePutOI.PrimaryKey = new DataColumn[] { l_objDataTablePutOI.Columns["Strike Price Put"] };
                            l_objDataTableCallOI.PrimaryKey = new DataColumn[] { l_objDataTableCallOI.Columns["Strike Price Call"] };


                            String[] l_strStrikePrice = m_strStrikePrice.Split(new char[] { '~' });

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                double l_dStrikePrice = 0;
                                if (m_nSegmentId == (int)SEGMENT.eCOMMODITY || m_nSegmentId == (int)SEGMENT.eNBFO)
                                {
                                    l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 100.0;
                                }
                                else if (m_nSegmentId == (int)SEGMENT.eNSEL)
                                {
                                    l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 10000.0;
                                }
                                //Set Put Strike Price
                                DataRow l_objDataRowPut = l_objDataTablePut.NewRow();
                                l_objDataRowPut["Strike Price"] = l_dStrikePrice.ToString();
                                l_objDataTablePut.Rows.Add(l_objDataRowPut);
                                l_objDataTablePut.Rows[l_nIndex]["put"] = 0;

                                //Set Call Strike Price.
                                DataRow l_objDataRowCall = l_objDataTableCall.NewRow();
                                l_objDataRowCall["Strike Price"] = l_dStrikePrice.ToString();
                                l_objDataTableCall.Rows.Add(l_objDataRowCall);
                                l_objDataTableCall.Rows[l_nIndex]["call"] = 0;
                            }


                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                // A strike absent from the put OI table keeps its 0.
                                DataRow l_objDataRowPut = l_objDataTablePut.Rows.Find(l_objDataTablePut.Rows[l_nIndex]["Strike Price"].ToString());
                                if (l_objDataRowPut.ItemArray.Length > 1)
                                {
                                    DataRow l_objTempDataRowPut = l_objDataTablePutOI.Rows.Find(l_objDataRowPut["Strike Price"].ToString());
                                    if ((l_objTempDataRowPut != null) && (l_objTempDataRowPut.ItemArray.Length > 1))
                                    {
                                        l_objDataRowPut["put"] = l_objTempDataRowPut["put"];
                                    }
                                }
                            }

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                DataRow l_objDataRowCall = l_objDataTableCall.Rows.Find(l_objDataTableCall.Rows[l_nIndex]["Strike Price"].ToString());
                                if (l_objDataRowCall.ItemArray.Length > 1)
                                {
                                    DataRow l_objTempDataRowCall = l_objDataTableCallOI.Rows.Find(l_objDataRowCall["Strike Price"].ToString());
                                    if ((l_objTempDataRowCall != null) && (l_objTempDataRowCall.ItemArray.Length > 1))
                                    {
                                        l_objDataRowCall["call"] = l_objTempDataRowCall["call"];
                                    }
                                }
                            }
                        }
                        #endregion

                        #region CHANGEOI_LOGIC
                        else if (m_TPComboBoxList.Text == LORVADEX_LIST_CHANGE_OI)
                        {
                            // The percent-change branch keys tables 4 and 5 and later reads their
                            // "%OIChge" columns.
                            l_objDataTableCall.PrimaryKey = new DataColumn[] { l_objDataTableCall.Columns["Strike Price"] };
                            l_objDataTablePut.PrimaryKey = new DataColumn[] { l_objDataTablePut.Columns["Strike Price"] };
                            l_objDataTablePercentChangeOIPut.PrimaryKey = new DataColumn[] { l_objDataTablePercentChangeOIPut.Columns["Strike Price Put"] };
                            l_objDataTablePercentChangeOICall.PrimaryKey = new DataColumn[] { l_objDataTablePercentChangeOICall.Columns["Strike Price Call"] };


                            String[] l_strStrikePrice = m_strStrikePrice.Split(new char[] { '~' });

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                double l_dStrikePrice = 0;
                                if (m_nSegmentId == (int)SEGMENT.eCOMMODITY || m_nSegmentId == (int)SEGMENT.eNBFO)
                                {
                                    l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 100.0;
                                }
                                else if (m_nSegmentId == (int)SEGMENT.eNSEL)
                                {
                                    l_dStrikePrice = Convert.ToDouble(l_strStrikePrice[l_nIndex]) / 10000.0;
                                }

                                //Set Put Strike Price
                                DataRow l_objDataRowPut = l_objDataTablePut.NewRow();
                                l_objDataRowPut["Strike Price"] = l_dStrikePrice.ToString();
                                l_objDataTablePut.Rows.Add(l_objDataRowPut);
                                l_objDataTablePut.Rows[l_nIndex]["put"] = 0;

                                //Set Call Strike Price
                                DataRow l_objDataRowCall = l_objDataTableCall.NewRow();
                                l_objDataRowCall["Strike Price"] = l_dStrikePrice.ToString();
                                l_objDataTableCall.Rows.Add(l_objDataRowCall);
                                l_objDataTableCall.Rows[l_nIndex]["call"] = 0;
                            }

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {

                                // The percent-change value is copied in only when the strike text
                                // matches exactly; otherwise the put stays 0.
                                DataRow l_objDataRowPut = l_objDataTablePut.Rows.Find(l_objDataTablePut.Rows[l_nIndex]["Strike Price"].ToString());
                                if (l_objDataRowPut.ItemArray.Length > 1)
                                {
                                    DataRow l_objTempDataRowPut = l_objDataTablePercentChangeOIPut.Rows.Find(l_objDataRowPut["Strike Price"].ToString());
                                    if ((l_objTempDataRowPut != null) && (l_objTempDataRowPut.ItemArray.Length > 1))
                                    {
                                        l_objDataRowPut["put"] = l_objTempDataRowPut["%OIChge Put"];
                                    }
                                }
                            }

                            for (int l_nIndex = 0; l_nIndex < l_strStrikePrice.Length; l_nIndex++)
                            {
                                DataRow l_objDataRowCall = l_objDataTableCall.Rows.Find(l_objDataTableCall.Rows[l_nIndex]["Strike Price"].ToString());
                                if (l_objDataRowCall.ItemArray.Length > 1)
                                {
                                    DataRow l_objTempDataRowCall = l_objDataTablePercentChangeOICall.Rows.Find(l_objDataRowCall["Strike Price"].ToString());
                                    if ((l_objTempDataRowCall != null) && (l_objTempDataRowCall.ItemArray.Length > 1))
                                    {
                                        l_objDataRowCall["call"] = l_objTempDataRowCall["%OIChge Call"];
                                    }
                                }
                            }
                        }

                        #endregion
                    }

                    // Runs on every callback, even when the response had no tables, so the chart
                    // always reflects the current chart tables.
                    SetGraph();
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Methods to handle default event of refresh Button.
        /// <summary>
        /// This Event will refresh all paramter Again
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            // Marks the columns as already created, so the callback for this new request does not
            // add them a second time. The request reuses the same symbol, expiry and strikes from
            // construction.
            m_FirstTime = true;
            FormAndProcessRequest();
        }
        #endregion
    }

}
