/*
 * Fills the news-source and filter-profile combo boxes, turns calendar dates into the message
 * timestamp format (seconds since midnight on 1 Jan 1980), and routes live news messages into the
 * grid. ProcessMessage sorts each broadcast message by segment, instrument type and message code,
 * copies it into a common data holder, and hands it to a per-source handler. Each handler acts
 * only when the selected NewsSource is its own source or "ALL", checks the active filter profile,
 * and then adds a row through AddNewsInGridView. The methods share form state: NewsSource,
 * FilterName, WorkSpaceNewsSource, m_ArrayListCheck, the news DataSet and its primary-key flag.
 * FillFilterCombo reads NewsSource, which FillNewsSourceCombo may overwrite with a saved workspace
 * value, so the filter list depends on which source that step chose.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZALVORIX;
using CommonFunctions = TickerPlant_Common.CCommonFunctions;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using System.IO;
using Common = TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Global;
using TickerPlant_BSE;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        /// <summary>
        /// Builds the source list and then picks the selection. The list holds "ALL" plus one
        /// display name for each segment code that GetSegmentAllowed returns. The selection comes
        /// from, in order of priority: the workspace value, a predefined-source value, the current
        /// NewsSource, or the first item. Returns 0 on success and -1 on failure.
        /// </summary>
        private short FillNewsSourceCombo()
        {
            CLINKLIST objLinkList = null;
            try
            {
                objLinkList = new CLINKLIST();

                // A -1 from GetSegmentAllowed stops the method before anything is added, so the
                // combo stays as it was, without even "ALL".
                if (-1 == m_objLorvaDexSegmentAllowed.GetSegmentAllowed(objLinkList))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillNewsSourceCombo()", "GetSegmentAllowed() Failed.", (short)SeverityLevel.SeverityException);
                    return -1;
                }
                // "ALL" is added ahead of the source names, so in a combo that starts empty it
                // sits at index 0. The fallbacks below that select Items[0] or SelectedIndex 0
                // therefore select "ALL".
                m_ComboNewsSource.Items.Add("ALL");

                for (int i = 0; i < objLinkList.GetNoOfNodes(); i++)
                {
                    // Each segment code is mapped to a display name, for example "DJ" to
                    // "DowJones" and "TICKERWIRE" to "TickerNews". These display names are the
                    // values NewsSource holds, and the online handlers compare against them. Codes
                    // not listed here are skipped without any entry.
                    switch (objLinkList.GetNode(i).ToString())
                    {
                        case "DJ":
                            m_ComboNewsSource.Items.Add("DowJones");
                            break;
                        case "TICKERWIRE":
                            m_ComboNewsSource.Items.Add("TickerNews");
                            break;
                        case "MONEYLIFE":
                            m_ComboNewsSource.Items.Add("Moneylife");
                            break;
                        case "PTI":
                            m_ComboNewsSource.Items.Add("PTI");
                            break;
                        case "BSE":
                            m_ComboNewsSource.Items.Add("BSE");
                            break;
                        case "AGRIWATCH":
                            // AgriWatch is offered only when the live-menu privilege check returns
                            // exactly 1. Any other return value leaves it out of the list, even
                            // though the segment itself is allowed.
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)e_FunctionIds.eAGRIWATCH_NEWS, (short)e_MenuIds.eMENU_LIVE))
                            {
                                m_ComboNewsSource.Items.Add("AgriWatch");
                            }
                            break;
                        case "CMOTSNEWS":
                            // CMOTS is gated on the eETNOW function id under the display menu, not
                            // on a CMOTS-specific id. It is shown only when that check returns 1.
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)e_FunctionIds.eETNOW, (short)e_MenuIds.eMENU_DISPLAY))
                            {
                                m_ComboNewsSource.Items.Add("CMOTS");
                            }
                            break;
                    }
                }
                if (WorkSpaceNewsSource != null)
                {
                    // Older workspace files stored longer labels, and these are rewritten to the
                    // current display names. For example, both "LorvaDex News" and "LorvaDex"
                    // become "TickerNews". A value not listed passes through unchanged.
                    switch (WorkSpaceNewsSource)
                    {
                        // To handle old workspace configurations
                        case "Dow Jones News":
                            WorkSpaceNewsSource = "DowJones";
                            break;
                        case "LorvaDex News":
                        case "LorvaDex":
                            WorkSpaceNewsSource = "TickerNews";
                            break;
                        case "Money Life":
                            WorkSpaceNewsSource = "Moneylife";
                            break;
                        case "PTI News":
                            WorkSpaceNewsSource = "PTI";
                            break;
                        case "AgriWatch News":
                            WorkSpaceNewsSource = "AgriWatch";
                            break;
                        case "BSE News":
                            WorkSpaceNewsSource = "BSE";
                            break;
                    }
                    // A saved workspace source overrides whatever NewsSource held before. This
                    // assignment happens even if the combo ends up showing a different item below.
                    NewsSource = WorkSpaceNewsSource;
                }
                if (WorkSpaceNewsSource == null)
                {
                    // With no workspace value and no current source, the first item is selected,
                    // which is "ALL" when the combo was built empty.
                    if (NewsSource == "" || NewsSource == null)
                    {
                        if (m_ComboNewsSource.Items.Count > 0)
                        {
                            m_ComboNewsSource.SelectedItem = m_ComboNewsSource.Items[0];
                        }
                    }
                    else if (m_strNewsSourceFromPredef != null && m_strNewsSourceFromPredef != "")
                    {
                        // A predefined source replaces NewsSource. The combo text follows it only
                        // when that name is in the list; otherwise the combo keeps its current
                        // text while NewsSource still changes.
                        NewsSource = m_strNewsSourceFromPredef;
                        if (m_ComboNewsSource.Items.Contains(NewsSource))
                        {
                            m_ComboNewsSource.Text = NewsSource;
                        }
                    }
                    else
                    {
                        // The current NewsSource is written into the combo text here without first
                        // checking that it is one of the items.
                        m_ComboNewsSource.Text = NewsSource;
                    }
                }
                else
                {
                    // A workspace source that is not in the list, for example AgriWatch when the
                    // user lacks that privilege, falls back to index 0. NewsSource keeps the
                    // workspace value assigned above.
                    if (m_ComboNewsSource.Items.Contains(WorkSpaceNewsSource))
                    {
                        m_ComboNewsSource.Text = WorkSpaceNewsSource;
                    }
                    else
                    {
                        m_ComboNewsSource.SelectedIndex = 0;
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                // Like the other methods in this class, it logs any exception and returns -1
                // instead of rethrowing, so callers must check the return code.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillNewsSourceCombo()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
        }

        /// <summary>
        /// Rebuilds the filter-profile selection for the current NewsSource. It clears the combo,
        /// lets GetFiltersName run for that source, then adds to m_ArrayListCheck the names of
        /// combo items that appear in FilterName. The loops only look at items present in the combo
        /// after GetFiltersName returns.
        /// </summary>
        private short FillFilterCombo()
        {
            try
            {
                m_ComboFilterProfile.Items.Clear();
                int index = -1;
                GetFiltersName(NewsSource);
                // A null or empty FilterName is normalised to "NA". This also makes sure
                // FilterName is non-null before the string calls further down.
                if (FilterName == null || FilterName == "" || FilterName == "NA")
                {
                    FilterName = "NA";

                    // The "NA" text is pushed into the combo only when the combo is set to show
                    // its selection.
                    if (m_ComboFilterProfile.ShowSelection == true)
                    {
                        m_ComboFilterProfile.Text = FilterName;
                    }
                    CTPCheckComboBoxItemMVT objCheckComboBoxItem = new CTPCheckComboBoxItemMVT("NA", m_ComboFilterProfile.Items.Count);
                    // Each add is guarded by Contains, so m_ArrayListCheck behaves as a set and
                    // holds "NA" at most once, no matter how often this runs.
                    foreach (CTPCheckComboBoxItemMVT objTPCheckBoxMVT in m_ComboFilterProfile.Items)
                    {
                        if (objTPCheckBoxMVT.Name.Equals("NA"))
                        {
                            if (!(m_ArrayListCheck.Contains(objTPCheckBoxMVT.Name)))
                            {
                                m_ArrayListCheck.Add(objTPCheckBoxMVT.Name);
                            }
                        }
                    }
                }
                else if (!(("|" + FilterName + "|").Contains("|NA|")))
                {
                    // FilterName is a pipe-separated list of profile names. Wrapping both it and
                    // each item name in pipes forces whole-name matches. For example, FilterName
                    // "Banks|Metals" becomes "|Banks|Metals|": item "Metals" is found, while item
                    // "Bank" (searched as "|Bank|") is not. This branch is skipped when any listed
                    // name is "NA".
                    String str = "|" + FilterName + "|";
                    foreach (CTPCheckComboBoxItemMVT objTPCheckBoxMVT in m_ComboFilterProfile.Items)
                    {
                        if (str.IndexOf("|" + objTPCheckBoxMVT.Name + "|") >= 0)
                        {
                            if (!(m_ArrayListCheck.Contains(objTPCheckBoxMVT.Name)))
                            {
                                m_ArrayListCheck.Add(objTPCheckBoxMVT.Name);
                            }
                        }
                    }
                }
                // For "ALL", the test is a plain substring search without pipes, so item "Bank"
                // does match inside "Banks|Metals". Only when no item name occurs anywhere in
                // FilterName, and FilterName starts with '#' or ends with "_predef", is "NA"
                // marked as checked.
                if (NewsSource == "ALL")
                {
                    bool IsMatch = false;
                    foreach (CTPCheckComboBoxItemMVT objTPCheckBoxMVT in m_ComboFilterProfile.Items)
                    {
                        if (FilterName.Contains(objTPCheckBoxMVT.Name))
                        {
                            IsMatch = true;
                            break;
                        }
                    }
                    if (IsMatch == false)
                    {
                        CTPCheckComboBoxItemMVT objCheckComboBoxItem = new CTPCheckComboBoxItemMVT("NA", m_ComboFilterProfile.Items.Count);
                        if (FilterName.StartsWith('#'.ToString()) || FilterName.EndsWith("_predef"))
                        {
                            foreach (CTPCheckComboBoxItemMVT objTPCheckBoxMVT in m_ComboFilterProfile.Items)
                            {
                                if (objTPCheckBoxMVT.Name.Equals("NA"))
                                {
                                    if (!(m_ArrayListCheck.Contains(objTPCheckBoxMVT.Name)))
                                    {
                                        m_ArrayListCheck.Add(objTPCheckBoxMVT.Name);
                                    }
                                }
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterCombo()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
        }

        /// <summary>
        /// Returns the number of whole seconds from midnight on 1 Jan 1980 to midnight of the given
        /// date; the time of day is dropped. For example, 2 Jan 1980 at 14:00 gives 86400. Dates
        /// before 1980 return -1.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            DateTime dtRefTime;
            long nSecond;
            int nMsgTimeStamp;

            try
            {
                dtRefTime = new DateTime(1980, 1, 1, 0, 0, 0);

                nSecond = 0;

                if (f_dtDateTime.Date < dtRefTime.Date)
                {
                    return -1;
                }

                // Ticks are 100-nanosecond units, so dividing by 10,000,000 gives seconds. Both
                // operands are midnights, so the result is always a multiple of 86400.
                nSecond = (f_dtDateTime.Date.Ticks - dtRefTime.Ticks) / 10000000;

                // Int32 holds about 68 years of seconds. A date past that span makes
                // Convert.ToInt32 throw, and the catch block then returns -1.
                nMsgTimeStamp = Convert.ToInt32(nSecond);

                return nMsgTimeStamp;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ConvertDateTimeToMsgTimeStamp()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
        }

        /// <summary>
        /// Turns a period selection into a from/to pair of message timestamps, written to the two
        /// ref arguments. The input is either "FromToDateNews|&lt;from&gt;|&lt;to&gt;" or one of
        /// the preset labels. In both cases the "to" value is the midnight after the last day, so
        /// it works as an exclusive upper bound.
        /// </summary>
        private short GetFromAndToDateTime(String f_strForWhatNoOfNewsDays, ref int f_nFromDate, ref int f_nToDate)
        {
            DateTime dtFromDate;
            DateTime dtToDate;
            DateTime dtPreDefinedDate = DateTime.Now.Date;
            try
            {
                dtFromDate = default(DateTime);
                dtToDate = default(DateTime);
                if (f_strForWhatNoOfNewsDays.Contains("FromToDateNews"))
                {
                    string[] arrstrTempDate = null;
                    // Parts 1 and 2 of the split are parsed with Convert.ToDateTime, which follows
                    // the current culture. A missing part or unparsable text throws, and the
                    // method returns -1.
                    arrstrTempDate = f_strForWhatNoOfNewsDays.Split('|');
                    dtFromDate = Convert.ToDateTime(arrstrTempDate[1]);
                    // One day is added so that news from the whole of the chosen end date falls
                    // before the upper bound. A range from D1 to D2 becomes D1 midnight up to the
                    // midnight after D2.
                    dtToDate = Convert.ToDateTime(arrstrTempDate[2]).AddDays(+1);
                    f_nFromDate = ConvertDateTimeToMsgTimeStamp(dtFromDate);
                    f_nToDate = ConvertDateTimeToMsgTimeStamp(dtToDate);
                }
                else
                {
                    // Each preset first stores a day offset (zero or negative) in f_nFromDate, and
                    // the timestamps are computed after the switch. "Last N Days" uses -(N-1), so
                    // the range covers today plus N-1 earlier days; for example, "Last 7 Days"
                    // uses -6. "Previous Day" uses -1, which spans yesterday and today. A label
                    // not listed leaves the caller's incoming f_nFromDate to be used as the
                    // offset.
                    switch (f_strForWhatNoOfNewsDays)
                    {
                        case "Current":
                            f_nFromDate = 0;
                            f_nToDate = -1;
                            break;
                        case "Previous Day":
                            f_nFromDate = -1;
                            f_nToDate = -1;
                            break;
                        case "Last 3 Days":
                            f_nFromDate = -2;
                            f_nToDate = -1;
                            break;
                        case "Last 4 Days":
                            f_nFromDate = -3;
                            f_nToDate = -1;
                            break;
                        case "Last 5 Days":
                            f_nFromDate = -4;
                            f_nToDate = -1;
                            break;
                        case "Last 6 Days":
                            f_nFromDate = -5;
                            f_nToDate = -1;
                            break;
                        case "Last 7 Days":
                            f_nFromDate = -6;
                            f_nToDate = -1;
                            break;
                        case "Last 15 Days":
                            f_nFromDate = -14;
                            f_nToDate = -1;
                            break;
                        case "Last 30 Days":
                            f_nFromDate = -29;
                            f_nToDate = -1;
                            break;
                        case "Last 45 Days":
                            f_nFromDate = -44;
                            f_nToDate = -1;
                            break;
                        case "Last 60 Days":
                            f_nFromDate = -59;
                            f_nToDate = -1;
                            break;
                        case "Last 90 Days":
                            f_nFromDate = -89;
                            f_nToDate = -1;
                            break;
                        case "Last 120 Days":
                            f_nFromDate = -119;
                            f_nToDate = -1;
                            break;
                        case "Last 150 Days":
                            f_nFromDate = -149;
                            f_nToDate = -1;
                            break;
                        case "Last 180 Days":
                            f_nFromDate = -179;
                            f_nToDate = -1;
                            break;

                    }
                    // dtPreDefinedDate is today's local date at midnight. The upper bound is
                    // tomorrow's midnight, and every -1 stored in f_nToDate by the switch is
                    // overwritten here.
                    dtFromDate = dtPreDefinedDate.AddDays(+f_nFromDate);
                    dtToDate = dtPreDefinedDate.AddDays(+1);
                    f_nFromDate = ConvertDateTimeToMsgTimeStamp(dtFromDate);
                    f_nToDate = ConvertDateTimeToMsgTimeStamp(dtToDate);
                }
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetFromAndToDateTime()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
        }

        /// <summary>
        /// This function is the function which processes messages which are broadcasted/replayed from 
        /// Server.  It filters any irrelevant messages and then takes necessary action to update 
        /// GUI.
        /// </summary>
        /// <param name="f_objGeneralMessage">f_objGeneralMessage</param>
        /// <param name="f_nOnlineFlag">Whether message is online or not.</param>
        /// <returns>0</returns>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            int f_nSegmentId, f_nInstrumentType, f_nMsgCode;

            try
            {
                f_nSegmentId = f_objGeneralMessage.GetSegmentId();
                f_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                f_nMsgCode = f_objGeneralMessage.GetMsgCode();

                // Routing is three levels deep: segment, then instrument type, then message code.
                // A combination not listed falls through and returns 0 without doing anything.
                // Every path that acts requires CheckIsDateSelected() to return 0 before the
                // message is copied and added.
                switch (f_nSegmentId)
                {
                    // All three Dow Jones instrument types are cast to the same DJ message class
                    // and go to AddOnlineData. Plain news needs no privilege, index reports need
                    // the live-menu privilege, and sector reports need the historical-menu
                    // privilege.
                    case (int)eSEGMENT_IDS.eDJNEWSWIRE:
                        switch (f_nInstrumentType)
                        {
                            /// News
                            case (int)e_InstrumentType.eNEWS:
                                CCommonNewsData objCommonNewsData;
                                switch (f_nMsgCode)
                                {
                                    case (short)e_MsgType.eREPORT:
                                        if (CheckIsDateSelected() == 0)
                                        {
                                            objCommonNewsData = new CCommonNewsData();
                                            // This is a hard cast. If the runtime object is not a
                                            // DJ news message, it throws InvalidCastException,
                                            // which is logged, and the call returns -1.
                                            TickerPlant_DowJonesNews.CTickerPlantDJNewsMsg objLorvaDexDJNewsMsg = (TickerPlant_DowJonesNews.CTickerPlantDJNewsMsg)f_objGeneralMessage;
                                            objCommonNewsData.CopyFrom(objLorvaDexDJNewsMsg);
                                            AddOnlineData(objCommonNewsData);
                                        }
                                        break;
                                }
                                break;
                            case (int)e_InstrumentType.eINDEX:
                                switch (f_nMsgCode)
                                {
                                    case (short)e_MsgType.eREPORT:
                                        // The && short-circuits, so CheckIsDateSelected runs only
                                        // after the privilege check has returned 1.
                                        if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)e_FunctionIds.eDJNEWSWIRE, (short)e_MenuIds.eMENU_LIVE) && (CheckIsDateSelected() == 0))
                                        {
                                            objCommonNewsData = new CCommonNewsData();
                                            TickerPlant_DowJonesNews.CTickerPlantDJNewsMsg objLorvaDexDJNewsMsg = (TickerPlant_DowJonesNews.CTickerPlantDJNewsMsg)f_objGeneralMessage;
                                            objCommonNewsData.CopyFrom(objLorvaDexDJNewsMsg);
                                            AddOnlineData(objCommonNewsData);
                                        }
                                        break;
                                }
                                break;
                            case (int)e_InstrumentType.eSECTOR:
                                switch (f_nMsgCode)
                                {
                                    case (short)e_MsgType.eREPORT:
                                        if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)e_FunctionIds.eDJNEWSWIRE, (short)e_MenuIds.eMENU_HISTORICAL) && (CheckIsDateSelected() == 0))
                                        {
                                            objCommonNewsData = new CCommonNewsData();
                                            TickerPlant_DowJonesNews.CTickerPlantDJNewsMsg objLorvaDexDJNewsMsg = (TickerPlant_DowJonesNews.CTickerPlantDJNewsMsg)f_objGeneralMessage;
                                            objCommonNewsData.CopyFrom(objLorvaDexDJNewsMsg);
                                            AddOnlineData(objCommonNewsData);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // For the news wire, the message code checked is eNEWS rather than eREPORT.
                    // The message is copied into a CCommonNorviNorData and handed to the handler
                    // that filters it against the TickerNews source.
                    case (int)eSEGMENT_IDS.eTP_NEWSWIRE:
                        switch (f_nInstrumentType)
                        {
                            case (int)e_InstrumentType.eNEWS:
                                switch (f_nMsgCode)
                                {
                                    case (short)e_MsgType.eNEWS:
                                        if (CheckIsDateSelected() == 0)
                                        {
                                            CCommonNorviNorData objCommonNorviNorData = new CCommonNorviNorData();
                                            TickerPlant_NorviNor.CNorviNorMsg objLorvaDexDJNewsMsg = (TickerPlant_NorviNor.CNorviNorMsg)f_objGeneralMessage;
                                            objCommonNorviNorData.CopyFrom(objLorvaDexDJNewsMsg);
                                            AddOnlineNorviNorData(objCommonNorviNorData);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    case (int)eSEGMENT_IDS.eTP_CONTENTSWIRE:
                        switch (f_nInstrumentType)
                        {
                            case (int)e_InstrumentType.eNEWS:
                                switch (f_nMsgCode)
                                {
                                    case (short)e_MsgType.eNEWS:
                                        if (CheckIsDateSelected() == 0)
                                        {
                                            // The contents-wire message is copied into the same
                                            // CCommonNorviNorData holder as the news wire. It is
                                            // then handled as Moneylife news by
                                            // AddOnlineTPContentsNewsData.
                                            CCommonNorviNorData objCommonNorviNorData = new CCommonNorviNorData();
                                            TickerPlant_TPContentsNews.CTPContentsNewsMsg objLorvaDexDJNewsMsg = (TickerPlant_TPContentsNews.CTPContentsNewsMsg)f_objGeneralMessage;
                                            objCommonNorviNorData.CopyFrom(objLorvaDexDJNewsMsg);
                                            AddOnlineTPContentsNewsData(objCommonNorviNorData);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    case (int)eSEGMENT_IDS.eCMOTSNEWS:
                        switch (f_nInstrumentType)
                        {
                            case (int)e_InstrumentType.eNEWS:
                                switch (f_nMsgCode)
                                {
                                    case (short)e_MsgType.eNEWS:
                                        if (CheckIsDateSelected() == 0)
                                        {
                                            // CMOTS messages get their own data holder type and
                                            // their own handler. The gating here is the same as
                                            // for the other wires: news instrument, eNEWS code,
                                            // and a zero result from CheckIsDateSelected.
                                            CCommonCMOTSNewsData objCommonCMOTSNewsData = new CCommonCMOTSNewsData();
                                            TickerPlant_CMOTSNews.CTickerPlantCMOTSNewsMsg objCMOTSNewsMsg = (TickerPlant_CMOTSNews.CTickerPlantCMOTSNewsMsg)f_objGeneralMessage;
                                            objCommonCMOTSNewsData.CopyFrom(objCMOTSNewsMsg);
                                            AddOnlineCMOTSData(objCommonCMOTSNewsData);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                }
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ProcessMessage()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
        }

        /// <summary>
        /// Adds one live news-wire item to the grid when the selected source is "TickerNews" or
        /// "ALL" and the item passes the filter. The filter test depends on m_strIndexName. For
        /// "FrmFilterNewsBuzz", CheckNorviNor checks the item against the filter profile. For
        /// "FrmFilterNewsBuzzProfile", the item's FT codes are looked up in m_objArrayList. Any
        /// other value leaves nMatchFound at 0, so nothing is added.
        /// </summary>
        private short AddOnlineNorviNorData(CCommonNorviNorData f_objCommonNorviNorData)
        {
            try
            {
                // Messages that arrive before the news DataSet exists are dropped, and the method
                // returns 0.
                if (m_objDataSetNews == null)
                {
                    return 0;
                }

                String strNewsType = "";
                String strCategoryCode = "";
                String strSubCategoryCode = "";
                String sFTCode = "";
                String strSectorCode = "";
                string strHouseCode = "";
                String strHeadLine = "";
                String strKey = "";
                String strTime = "";
                String strDate = "";
                String sHeadline2 = "";
                int nNoOfAttachment = 0;
                short nMatchFound;
                short nFilterResult;
                string strActiveFlag = "";
                string strUpdateFlag = "";

                // The "sKey" column becomes the primary key once per form, and m_bSetPrimaryKey
                // stops this from being redone. If the DataSet has no table yet, the step is
                // retried on the next message. With the key set, the DataTable rejects a second
                // row that has the same key.
                if (!m_bSetPrimaryKey && m_objDataSetNews != null)
                {
                    if (m_objDataSetNews.Tables.Count > 0)
                    {
                        m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { this.m_objDataSetNews.Tables[0].Columns["sKey"] };
                        m_bSetPrimaryKey = true;
                    }
                }

                nMatchFound = 0;
                nFilterResult = 0;

                // FilterName is read once, so both branches below test against the same profile
                // name for this message.
                String strFilterProfileName = FilterName;

                if (NewsSource == "TickerNews" || NewsSource == "ALL")
                {
                    if (NewsSource == "ALL")
                    {                        
                        int index = -1;
                        // For "ALL", CheckMultipleSouces decides through nFilterResult whether
                        // TickerNews is among the sources being shown. If it leaves 0, neither
                        // branch below runs, because the else-if requires NewsSource to be exactly
                        // "TickerNews".
                        CheckMultipleSouces(ref nFilterResult, "TickerNews", index);
                    }
                    if (NewsSource == "ALL" && nFilterResult == 1)
                    {
                        if (m_strIndexName == "FrmFilterNewsBuzz")
                        {
                            // The outcome is carried by nMatchFound, which CheckNorviNor sets by
                            // ref. Its -1 return has no effect on the flow here.
                            if (-1 == this.CheckNorviNor(f_objCommonNorviNorData, ref nMatchFound, strFilterProfileName))
                            {
                            }
                        }
                        else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                        {
                            // The FT code field is a comma-separated list of numeric codes. For
                            // example, "101,202" matches if either 101 or 202 is in
                            // m_objArrayList. An empty field skips the loop and leaves nMatchFound
                            // at 0. A non-numeric piece throws FormatException, so the message is
                            // logged and not added.
                            string strTempFTCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btFTCode);
                            string[] strArrFTCode = strTempFTCode.Split(',');

                            int nFTCode = 0;
                            if (strTempFTCode != "")
                            {
                                for (int i = 0; i < strArrFTCode.Length; i++)
                                {
                                    nFTCode = Convert.ToInt32(strArrFTCode[i]);
                                    if (m_objArrayList.Contains(nFTCode))
                                    {
                                        nMatchFound = 1;
                                        break;
                                    }
                                }
                            }
                        }
                        if (nMatchFound == 1)
                        {
                            // m_bLiveTick is set before the row is added and passed along, marking
                            // the row as coming from the live feed.
                            m_bLiveTick = true;
                            GetNorviNorHeadline(f_objCommonNorviNorData, ref strNewsType, ref strCategoryCode, ref strSubCategoryCode, ref sFTCode, ref strSectorCode, ref strHouseCode, ref strTime, ref strDate, ref strHeadLine, ref strKey, ref strActiveFlag, ref strUpdateFlag, ref nNoOfAttachment);
                            // One-line flash items, whose category contains "T/ONE", are dropped
                            // unless m_IsOneLineFlashNews is on. The method returns before
                            // anything reaches the grid.
                            if (strCategoryCode.Trim().Contains("T/ONE") && m_IsOneLineFlashNews == false)
                            {
                                return 0;
                            }
                            if (sFTCode != "")
                            {
                                // The company name for the FT code is fetched through the
                                // m_eventGetCompanyName delegate into the second headline. It is
                                // invoked directly, so with no handler attached the call throws,
                                // is logged, and the row is skipped.
                                this.m_eventGetCompanyName(sFTCode, ref sHeadline2);
                            }
                            int nNewsSourceId = 0;
                            // The numeric source id is looked up by the display name "TickerNews",
                            // the same name the source combo uses.
                            GetNewsSourceId("TickerNews", ref nNewsSourceId);
                            AddNewsInGridView(strDate, strTime, strHeadLine, sHeadline2, strKey, nNewsSourceId, m_bLiveTick, strActiveFlag, strUpdateFlag, strCategoryCode, strSubCategoryCode, false, nMatchFound, nNoOfAttachment);
                        }
                    }
                    else if (NewsSource == "TickerNews")
                    {
                        // This is the single-source path. The match logic is the same as the "ALL"
                        // branch, but it does not depend on CheckMultipleSouces.
                        if (m_strIndexName == "FrmFilterNewsBuzz")
                        {
                            if (-1 == this.CheckNorviNor(f_objCommonNorviNorData, ref nMatchFound, strFilterProfileName))
                            {
                            }
                        }
                        else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                        {
                            string strTempFTCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btFTCode);
                            string[] strArrFTCode = strTempFTCode.Split(',');

                            int nFTCode = 0;
                            if (strTempFTCode != "")
                            {
                                for (int i = 0; i < strArrFTCode.Length; i++)
                                {
                                    nFTCode = Convert.ToInt32(strArrFTCode[i]);
                                    if (m_objArrayList.Contains(nFTCode))
                                    {
                                        nMatchFound = 1;
                                        break;
                                    }
                                }
                            }
                        }
                        if (nMatchFound == 1)
                        {
                            m_bLiveTick = true;
                            GetNorviNorHeadline(f_objCommonNorviNorData, ref strNewsType, ref strCategoryCode, ref strSubCategoryCode, ref sFTCode, ref strSectorCode, ref strHouseCode, ref strTime, ref strDate, ref strHeadLine, ref strKey, ref strActiveFlag, ref strUpdateFlag, ref nNoOfAttachment);
                            if (strCategoryCode.Trim().Contains("T/ONE") && m_IsOneLineFlashNews == false)
                            {
                                return 0;
                            }
                            if (sFTCode != "")
                            {
                                this.m_eventGetCompanyName(sFTCode, ref sHeadline2);
                            }
                            int nNewsSourceId = 0;
                            GetNewsSourceId("TickerNews", ref nNewsSourceId);
                            AddNewsInGridView(strDate, strTime, strHeadLine, sHeadline2, strKey, nNewsSourceId, m_bLiveTick, strActiveFlag, strUpdateFlag, strCategoryCode, strSubCategoryCode, false, nMatchFound, nNoOfAttachment);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure from parsing, the delegate or the grid ends here with -1, and the
                // message is not added.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "AddOnlineNorviNorData()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Added function to add Moneylife News in GridView
        /// </summary>        
        /// <param name="f_objCommonNorviNorData">f_objCommonNorviNorData</param>
        private short AddOnlineTPContentsNewsData(CCommonNorviNorData f_objCommonNorviNorData)
        {
            try
            {
                // Same shape as the TickerNews handler, but for the "Moneylife" source. The match
                // is always decided by CheckTPContentsNews, whatever the window type. There is no
                // one-line flash check and no company lookup, so the second headline is "". The
                // subcategory stays "" and the attachment count stays 0, because
                // GetTPContentsHeadline does not return them.
                if (m_objDataSetNews == null)
                {
                    return 0;
                }

                String strNewsType = "";
                String strCategoryCode = "";
                String strSubCategoryCode = "";
                String strHeadLine = "";
                String strKey = "";
                String strTime = "";
                String strDate = "";
                int nNoOfAttachment = 0;
                short nMatchFound;
                short nFilterResult;
                string strActiveFlag = "";
                string strUpdateFlag = "";

                if (!m_bSetPrimaryKey && m_objDataSetNews != null)
                {
                    if (m_objDataSetNews.Tables.Count > 0)
                    {
                        // The primary key is set once on "sKey", sharing the m_bSetPrimaryKey flag
                        // with the TickerNews handler, so whichever handler runs first sets it.
                        m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[] { this.m_objDataSetNews.Tables[0].Columns["sKey"] };
                        m_bSetPrimaryKey = true;
                    }
                }

                nMatchFound = 0;
                nFilterResult = 0;

                String strFilterProfileName = FilterName;
                if (NewsSource == "Moneylife" || NewsSource == "ALL")
                {
                    if (NewsSource == "ALL")
                    {
                        int index = -1;                        
                        // Only when CheckMultipleSouces sets nFilterResult to 1 does Moneylife
                        // news show under "ALL"; otherwise the message is ignored.
                        CheckMultipleSouces(ref nFilterResult, "Moneylife", index);
                    }
                    if (NewsSource == "ALL" && nFilterResult == 1)
                    {
                        int index = -1;
                        // CheckTPContentsNews reports its result through nMatchFound by ref; its
                        // return value is not used.
                        this.CheckTPContentsNews(f_objCommonNorviNorData, ref nMatchFound, strFilterProfileName);
                        if (nMatchFound == 1)
                        {
                            m_bLiveTick = true;
                            GetTPContentsHeadline(f_objCommonNorviNorData, ref strNewsType, ref strCategoryCode, ref strTime, ref strDate, ref strHeadLine, ref strKey, ref strActiveFlag, ref strUpdateFlag);
                            int nNewsSourceId = 0;
                            GetNewsSourceId("Moneylife", ref nNewsSourceId);
                            AddNewsInGridView(strDate, strTime, strHeadLine, "", strKey, nNewsSourceId, m_bLiveTick, strActiveFlag, strUpdateFlag, strCategoryCode, strSubCategoryCode, false, nMatchFound, nNoOfAttachment);
                        }
                    }
                    else if (NewsSource == "Moneylife")
                    {
                        int index = -1;
                        this.CheckTPContentsNews(f_objCommonNorviNorData, ref nMatchFound, strFilterProfileName);                        
                        if (nMatchFound == 1)
                        {
                            m_bLiveTick = true;
                            GetTPContentsHeadline(f_objCommonNorviNorData, ref strNewsType, ref strCategoryCode, ref strTime, ref strDate, ref strHeadLine, ref strKey, ref strActiveFlag, ref strUpdateFlag);
                            int nNewsSourceId = 0;
                            GetNewsSourceId("Moneylife", ref nNewsSourceId);
                            AddNewsInGridView(strDate, strTime, strHeadLine, "", strKey, nNewsSourceId, m_bLiveTick, strActiveFlag, strUpdateFlag, strCategoryCode, strSubCategoryCode, false, nMatchFound, nNoOfAttachment);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "AddOnlineTPContentsNewsData()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Walks the rule children of f_objNodeTPNFilter and applies the font settings of the first
        /// rule whose criteria all match. If the last rule checked fails, it falls back to
        /// LoadPrefrences. It returns 0 whether or not anything matched, and -1 only on an
        /// exception. Nothing happens unless the filter file exists on disk.
        /// </summary>
        private short AllFiltersLorvaDex(
          String f_strCategoryId,
          String f_strSubCategoryId,
          String f_strFTCode,
          String f_strSectorCode,
          String f_strHouseCode,
          String f_strRowKey,
          String f_strHeadLine,
          XmlNode f_objNodeTPNFilter)
        {
            XmlNode objNodesTPNFilterSec;
            XmlNode objNodesTPNFilter;
            short nMatchFound;
            short retvalue;
            int i;
            String strCategory;
            String strSearch;
            String[] strCatArr;
            bool bCatFound;
            String strCompany;
            String strSectorCode;
            String strHouseCode;
            XmlNode objNodeChild;
            try
            {
                if (File.Exists(this.m_strNewsFilterFilePath))
                {
                    objNodesTPNFilterSec = f_objNodeTPNFilter;
                    // nMatchFound starts at 1, so a null filter node or one with no children skips
                    // both the font step and the LoadPrefrences fallback.
                    nMatchFound = 1;
                    if (objNodesTPNFilterSec != null)
                    {
                        for (i = 0; i < objNodesTPNFilterSec.ChildNodes.Count; i++)
                        {
                            objNodesTPNFilter = (XmlNode)objNodesTPNFilterSec.ChildNodes[i];
                            if (objNodesTPNFilter != null)
                            {
                                // The flag is reset for each rule so that a failed criterion in an
                                // earlier rule does not carry over. A null child is skipped
                                // without resetting it, so the previous value carries.
                                nMatchFound = 1;
                                // The Category and Company attributes are looked up directly.
                                // The other attributes are detected by a text search over OuterXml, so an
                                // attribute can be picked up by a name or value found anywhere
                                // inside the rule, including child nodes. If such an attribute
                                // itself is missing, reading it throws and the whole check returns -1.
                                if (objNodesTPNFilter.Attributes != null && objNodesTPNFilter.Attributes["Category"] != null)
                                {
                                    strCategory = objNodesTPNFilter.Attributes["Category"].Value;
                                    if (strCategory != "-1")
                                    {
                                        // Category holds space-separated tokens, and "-1" means
                                        // any category. A token matches when it occurs anywhere
                                        // inside the item's category id. For example, tokens "3
                                        // 12" match category "T/123" through "12". Empty tokens
                                        // caused by double spaces are ignored.
                                        strCatArr = strCategory.Split((char)' ');
                                        bCatFound = false;
                                        foreach (String strTempData in strCatArr)
                                        {
                                            if (strTempData != "")
                                            {
                                                if (f_strCategoryId.Contains(strTempData))
                                                {
                                                    bCatFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!bCatFound)
                                        {
                                            nMatchFound = 0;
                                        }
                                    }
                                }
                                if (objNodesTPNFilter.Attributes != null && objNodesTPNFilter.Attributes["Company"] != null)
                                {
                                    strCompany = objNodesTPNFilter.Attributes["Company"].Value;
                                    if (strCompany != "-1")
                                    {
                                        // Company is compared with the whole FT code string,
                                        // without splitting on commas. An item carrying several
                                        // codes therefore matches only a rule holding the
                                        // identical list.
                                        if (strCompany != f_strFTCode)
                                        {
                                            nMatchFound = 0;
                                        }
                                    }
                                }
                                if (objNodesTPNFilter.OuterXml.Contains("SectorCode"))
                                {
                                    strSectorCode = objNodesTPNFilter.Attributes["SectorCode"].Value;
                                    if (strSectorCode != "-1")
                                    {
                                        if (strSectorCode != f_strSectorCode)
                                        {
                                            nMatchFound = 0;
                                        }
                                    }
                                }
                                if (objNodesTPNFilter.OuterXml.Contains("HouseCode"))
                                {
                                    strHouseCode = objNodesTPNFilter.Attributes["HouseCode"].Value;
                                    if (strHouseCode != "-1")
                                    {
                                        if (strHouseCode != f_strHouseCode)
                                        {
                                            nMatchFound = 0;
                                        }
                                    }
                                }
                                if (objNodesTPNFilter.OuterXml.Contains("Search"))
                                {
                                    strSearch = objNodesTPNFilter.Attributes["Search"].Value;
                                    // An empty search text or an empty headline skips this
                                    // criterion, so the rule can still match on its other
                                    // attributes. Otherwise ProcessSearchText gets nMatchFound by
                                    // ref to update.
                                    if (strSearch != "")
                                    {
                                        if (f_strHeadLine != "")
                                        {                                            
                                            ProcessSearchText(f_strHeadLine, strSearch, ref nMatchFound);
                                        }
                                    }
                                }
                                if (nMatchFound == 1)
                                {
                                    // The first matching rule ends the scan. Its FontSettings
                                    // child is applied unless the form is loading from a workspace
                                    // whose source equals the current NewsSource, in which case
                                    // the font step is skipped.
                                    if (!IsLoadFromWorkSpace || !(WorkSpaceNewsSource == NewsSource))
                                    {
                                        objNodeChild = objNodesTPNFilter.SelectSingleNode("FontSettings");
                                        int nDuringLoad = -1;
                                        ReadFilterXMLNodeFontSetting(objNodeChild);
                                    }
                                    retvalue = 0;
                                    return retvalue;
                                }
                            }
                        }
                    }
                    // This is reached only when the loop ends without an early return and the last
                    // rule evaluated failed. The default preferences are then reloaded, under the
                    // same workspace condition as the font step.
                    if (nMatchFound == 0)
                    {
                        if (!IsLoadFromWorkSpace || !(WorkSpaceNewsSource == NewsSource))
                        {
                            int nDuringLoad = -1;
                            LoadPrefrences();
                        }
                    }
                }
                retvalue = 0;
                return retvalue;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " AllFiltersLorvaDex()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
        }

        /// <summary>
        /// Unpacks a news-wire holder into the strings the grid and filters use. Byte fields have
        /// their trailing nulls removed, the time is converted to date and time text, and the
        /// serial number becomes the row key. Returns 0, or -1 after logging if any conversion
        /// throws.
        /// </summary>
        private short GetNorviNorHeadline(
            CCommonNorviNorData f_objCommonNorviNorData,
            ref String f_strNewsType,
            ref String f_strCategoryId,
            ref String f_strSubCategoryId,
            ref String f_strFTCode,
            ref String f_strSectorCode,
            ref String f_strHouseCode,
            ref String f_strNewsTime,
            ref String f_strNewsDate,
            ref String f_strHeadline,
            ref String f_strRowKey,
            ref String f_strActiveFlag,
            ref String f_strUpdateFlag,
            ref int f_nNoOfAttachment
            )
        {
            int nSecond;
            DateTime flpDate;
            try
            {
                // m_nNewsTime counts seconds from the same 1980 midnight epoch that
                // ConvertDateTimeToMsgTimeStamp uses. For example, 90000 is one day and one hour
                // after the epoch, so the time shows as "01:00".
                nSecond = f_objCommonNorviNorData.m_nNewsTime;
                // The string is parsed with the current culture. Because day and month are both
                // 01, both day-first and month-first cultures read it as 1 January.
                flpDate = Convert.ToDateTime("01/01/1980");
                flpDate = flpDate.AddSeconds((double)nSecond);
                // "MMM" gives the month abbreviation in the current culture, so the date text
                // depends on the machine's locale.
                f_strNewsDate = flpDate.ToString("dd-MMM-yyyy");
                f_strNewsTime = flpDate.ToString("HH:mm");
                f_strNewsType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btInstrumentList);
                f_strHeadline = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCaption);
                // The serial number, as text, is the key passed on to AddNewsInGridView for the
                // row.
                f_strRowKey = Convert.ToString(f_objCommonNorviNorData.m_nSerialNo);
                f_strCategoryId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                f_strFTCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btFTCode);
                f_strSectorCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btSectorCode);
                f_strHouseCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btHouseCode);
                f_strActiveFlag = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btActiveFlag);
                f_strUpdateFlag = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btUpdateFlag);
                // The count is converted only when its text form is non-empty. Otherwise
                // f_nNoOfAttachment keeps the value the caller passed in, which the handlers start
                // at 0.
                if (f_objCommonNorviNorData.m_nNoOfAttachments.ToString().Trim() != "")
                {
                    f_nNoOfAttachment = Convert.ToInt32(f_objCommonNorviNorData.m_nNoOfAttachments);
                }
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetNorviNorHeadline()", e.Message, (short)SeverityLevel.SeverityException);
                return -1;
            }
        }
    }
}
