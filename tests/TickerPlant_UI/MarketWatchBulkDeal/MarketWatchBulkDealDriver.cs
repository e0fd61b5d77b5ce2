using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;

namespace Tests.SolveLia.MarketWatchBulkDeal
{
    // What 046 does for the market watch's Online Bulk Deal menu on a scrip (f_objfrmMarketWatch_m_objEventMarketWatchBulkDeal
    // ProfileProcessFromMarketWatch): a CFrmMarketWatchBulkDeal of the online kind, its data web service and feed requests
    // wired, shown, then ShowCompanyProfileInfo with the scrip (INFY, NSE cash: "4|1|1594") and operation code 2 (online);
    // for an NSE cash scrip the market watch hands no instrument, expiry, strike or option type.
    internal static class MarketWatchBulkDealDriver
    {
        public static CFrmMarketWatchBulkDeal OpenOnInfy(List<string> f_objFilters, List<int> f_objSubscribed)
        {
            CFrmMarketWatchBulkDeal objForm = new CFrmMarketWatchBulkDeal("CFrmMarketWatchBulkDealOnline");
            objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                lock (f_objFilters)
                    f_objFilters.Add(f_stRequest.l_nSegmentId + "|" + f_stRequest.l_nInstrumentType + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                f_objDataSet = Reply();
            };
            objForm.SendEventBCastRequestEvntForEQ += f_nSegment => { lock (f_objSubscribed) f_objSubscribed.Add(f_nSegment); };
            objForm.SendEventDelBCastRequestEvntForEQ += f_nSegment => { lock (f_objSubscribed) f_objSubscribed.Remove(f_nSegment); };
            objForm.Show();
            Application.DoEvents();
            objForm.ShowCompanyProfileInfo(4, 1, 1594, "Infosys Ltd", "", 0, 0, 0, null, "INFY", 2, "CFrmMarketWatchBulkDealOnline", "4|1|1594", 0);
            return objForm;
        }

        // The data web service's answer: the scrip's deals of the day so far (in the online profile's columns), then the time.
        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            DataTable objDeals = objDataSet.Tables.Add("Deals");
            foreach (string strColumn in new[] { "dtDateTime", "sSymbol", "SSYMBOL_INFO", "NDIFF_VOLUME", "nContractsTraded", "nTradedValue",
                "BUY_SELL_INDICATOR", "nLastTradedPrice", "%Change", "nAverage", "nHighPrice", "nLowPrice" })
                objDeals.Columns.Add(strColumn);
            objDeals.Rows.Add("03-Dec-2025 09:40:00", "INFY", "INFY EQ", "50000", "0", "7.40", "B", "1480.00", "-0.40", "1482.00", "1490.00", "1470.00");
            DataTable objStamp = objDataSet.Tables.Add("Stamp");
            objStamp.Columns.Add("nMsgTimeStamp");
            objStamp.Rows.Add("03-Dec-2025 09:40:00");
            return objDataSet;
        }

        // An NSE cash block deal as the feed pumps it, at 03-Dec-2025 10:00 (seconds from 1980).
        public static CTickerPlantBlockDealInfo NseEquityDeal(int f_nFTCode, string f_strSymbol, int f_nPrice, int f_nQty, char f_cBuySell)
        {
            CTickerPlantBlockDealInfo objDeal = new CTickerPlantBlockDealInfo();
            objDeal.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objDeal.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objDeal.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223200;
            objDeal.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objDeal.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objDeal.m_btSeries, 0);
            objDeal.m_btMarketType = (byte)'N';
            objDeal.BuySellIndicator = (byte)f_cBuySell;
            objDeal.m_nLastTradedPrice = f_nPrice;
            objDeal.m_nHighPrice = f_nPrice + 1000;
            objDeal.m_nLowPrice = f_nPrice - 1000;
            objDeal.m_nAvgPrice = f_nPrice;
            objDeal.PreviousBDLTP = 148000;
            objDeal.m_nLastBlockDealQty = f_nQty;
            return objDeal;
        }
    }
}
