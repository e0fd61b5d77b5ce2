using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace TickerPlant_UI
{
    /// <summary>
    /// What each arbitrage watch column (CUIConstants.ArbitrageWatch_ColumnId) shows, read from its
    /// name: a leg's bid, ask, LTP, volume or open interest ("NSE_BID", "1MOI"), or the spread of two
    /// legs' prices ("NSEBID_BSEASK" = NSE bid - BSE ask, "_PERCENTCHANGE" = that spread over the
    /// first price, in percent, as CArbitrageWatchDataInfo.CopyFrom computes them), and the header
    /// text the configuration lists it under ("NSE Bid", "(NSE Bid-BSE Ask)%", as its saved names
    /// read). Each configuration puts its legs into the numbered slots of CArbitrageWatchDataInfo
    /// the way the CopyFrom overload that ProcessMessage calls for it fills them.
    /// </summary>
    internal static class CArbitrageWatchColumns
    {
        internal const int KIND_DESCRIPTION = 1;
        internal const int KIND_DATE_TIME = 2;
        internal const int KIND_TIME = 3;
        internal const int KIND_LEG = 4;
        internal const int KIND_SPREAD = 5;
        internal const int KIND_SPREAD_PERCENT = 6;

        internal class CColumn
        {
            public int m_nColumnId;
            public int m_nKind;
            public string m_strLeg1 = "";
            public string m_strField1 = "";
            public string m_strLeg2 = "";
            public string m_strField2 = "";
            public string m_strText = "";
        }

        private static readonly string[] LEGS = { "NSE", "BSE", "1M", "2M", "MCX_1M", "MCX_2M", "NCDEX_1M", "NCDEX_2M", "MCX_SX", "NSE_CUR", "USDINRCOMP" };
        private static readonly string[] FIELDS = { "BID", "ASK", "LTP", "VOL", "OI" };
        private static readonly string[] PRICE_FIELDS = { "BID", "ASK", "LTP" };

        private static Dictionary<int, CColumn> m_objColumns;

        /// <summary>Every column this watch can show, by column id, in id order.</summary>
        internal static Dictionary<int, CColumn> Columns
        {
            get
            {
                if (m_objColumns == null)
                    m_objColumns = BuildColumns();
                return m_objColumns;
            }
        }

        private static Dictionary<int, CColumn> BuildColumns()
        {
            // the name each column id stands under, without the ARBITRAGEWATCH_ prefix
            Dictionary<string, int> objIdByName = new Dictionary<string, int>();
            foreach (int nId in Enum.GetValues(typeof(CUIConstants.ArbitrageWatch_ColumnId)))
            {
                string strName = Enum.GetName(typeof(CUIConstants.ArbitrageWatch_ColumnId), nId);
                objIdByName[strName.Substring("ARBITRAGEWATCH_".Length)] = nId;
            }

            SortedDictionary<int, CColumn> objColumns = new SortedDictionary<int, CColumn>();
            Add(objColumns, objIdByName, "FTDESCRIPTION", KIND_DESCRIPTION, "", "Description");
            Add(objColumns, objIdByName, "USDINRCOMP_FTDESCRIPTION", KIND_DESCRIPTION, "USDINRCOMP", "FWD Desc.");
            Add(objColumns, objIdByName, "MCX_SX_DESCRIPTION", KIND_DESCRIPTION, "MCX_SX", "MCX-SX Desc.");
            Add(objColumns, objIdByName, "NSE_CUR_DESCRIPTION", KIND_DESCRIPTION, "NSE_CUR", "NSE-CUR Desc.");
            Add(objColumns, objIdByName, "DATE_TIME", KIND_DATE_TIME, "", "Date Time");
            Add(objColumns, objIdByName, "TIME", KIND_TIME, "", "Time");

            foreach (string strLeg in LEGS)
            {
                foreach (string strField in FIELDS)
                {
                    // "NSE_BID" for an exchange, "1MBID" or "MCX_1MBID" for a month
                    int nId;
                    if (objIdByName.TryGetValue(strLeg + "_" + strField, out nId) || objIdByName.TryGetValue(strLeg + strField, out nId))
                    {
                        CColumn objColumn = new CColumn();
                        objColumn.m_nColumnId = nId;
                        objColumn.m_nKind = KIND_LEG;
                        objColumn.m_strLeg1 = strLeg;
                        objColumn.m_strField1 = strField;
                        objColumn.m_strText = LegText(strLeg) + " " + FieldText(strField);
                        objColumns[nId] = objColumn;
                    }
                }
            }

            foreach (string strLeg1 in LEGS)
                foreach (string strField1 in PRICE_FIELDS)
                    foreach (string strLeg2 in LEGS)
                        foreach (string strField2 in PRICE_FIELDS)
                        {
                            if (strLeg1 == strLeg2)
                                continue;
                            string strName = strLeg1 + strField1 + "_" + strLeg2 + strField2;
                            string strText = LegText(strLeg1) + " " + FieldText(strField1) + "-" + LegText(strLeg2) + " " + FieldText(strField2);
                            int nId;
                            if (objIdByName.TryGetValue(strName, out nId))
                                objColumns[nId] = Spread(nId, KIND_SPREAD, strLeg1, strField1, strLeg2, strField2, strText);
                            if (objIdByName.TryGetValue(strName + "_PERCENTCHANGE", out nId))
                                objColumns[nId] = Spread(nId, KIND_SPREAD_PERCENT, strLeg1, strField1, strLeg2, strField2, "(" + strText + ")%");
                        }

            return new Dictionary<int, CColumn>(objColumns);
        }

        private static void Add(SortedDictionary<int, CColumn> f_objColumns, Dictionary<string, int> f_objIdByName, string f_strName, int f_nKind, string f_strLeg, string f_strText)
        {
            int nId;
            if (!f_objIdByName.TryGetValue(f_strName, out nId))
                return;
            CColumn objColumn = new CColumn();
            objColumn.m_nColumnId = nId;
            objColumn.m_nKind = f_nKind;
            objColumn.m_strLeg1 = f_strLeg;
            objColumn.m_strText = f_strText;
            f_objColumns[nId] = objColumn;
        }

        private static CColumn Spread(int f_nId, int f_nKind, string f_strLeg1, string f_strField1, string f_strLeg2, string f_strField2, string f_strText)
        {
            CColumn objColumn = new CColumn();
            objColumn.m_nColumnId = f_nId;
            objColumn.m_nKind = f_nKind;
            objColumn.m_strLeg1 = f_strLeg1;
            objColumn.m_strField1 = f_strField1;
            objColumn.m_strLeg2 = f_strLeg2;
            objColumn.m_strField2 = f_strField2;
            objColumn.m_strText = f_strText;
            return objColumn;
        }

        private static string LegText(string f_strLeg)
        {
            switch (f_strLeg)
            {
                case "MCX_SX": return "MCX-SX";
                case "NSE_CUR": return "NSE-CUR";
                case "USDINRCOMP": return "FWD";
                default: return f_strLeg.Replace('_', ' ');
            }
        }

        private static string FieldText(string f_strField)
        {
            switch (f_strField)
            {
                case "BID": return "Bid";
                case "ASK": return "Ask";
                case "VOL": return "Vol.";
                case "OI": return "OI.";
                default: return f_strField;
            }
        }

        /// <summary>
        /// The legs of a configuration by slot (index 0 is slot 1; null where the slot is unused),
        /// as the CopyFrom overload for it fills CArbitrageWatchDataInfo: the first exchange of a
        /// two-exchange pair in slot 1; the equity in slot 1 and the near and mid month futures in
        /// slots 2 and 3 for equity against futures; the two months of one commodity exchange in
        /// slots 2 and 3; MCX's months in 1 and 2 and NCDEX's in 3 and 4 for MCX against NCDEX.
        /// An unknown configuration has no legs.
        /// </summary>
        internal static string[] GetSlots(string f_strConfiguration)
        {
            switch (f_strConfiguration)
            {
                case "NSE/BSE": return new string[] { "NSE", "BSE" };
                case "BSE/NSE": return new string[] { "BSE", "NSE" };
                case "NSE/NSE FAO":
                case "NSE FAO/NSE": return new string[] { "NSE", "1M", "2M" };
                case "BSE/NSE FAO":
                case "NSE FAO/BSE": return new string[] { "BSE", "1M", "2M" };
                case "NSE FAO/NSE FAO":
                case "MCX FAO/MCX FAO":
                case "NCDEX FAO/NCDEX FAO": return new string[] { null, "1M", "2M" };
                case "MCX FAO/NCDEX FAO":
                case "NCDEX FAO/MCX FAO": return new string[] { "MCX_1M", "MCX_2M", "NCDEX_1M", "NCDEX_2M" };
                case "FWD ME/MCX-SX": return new string[] { "USDINRCOMP", "MCX_SX" };
                case "MCX-SX/FWD ME": return new string[] { "MCX_SX", "USDINRCOMP" };
                case "FWD ME/NSE-CUR": return new string[] { "USDINRCOMP", "NSE_CUR" };
                case "NSE-CUR/FWD ME": return new string[] { "NSE_CUR", "USDINRCOMP" };
                case "MCX-SX/NSE-CUR": return new string[] { "MCX_SX", "NSE_CUR" };
                case "NSE-CUR/MCX-SX": return new string[] { "NSE_CUR", "MCX_SX" };
                default: return new string[0];
            }
        }

        /// <summary>The slot (1 to 4) of a leg in a configuration, 0 when it has no such leg.</summary>
        internal static int GetSlot(string f_strConfiguration, string f_strLeg)
        {
            int nIndex = Array.IndexOf(GetSlots(f_strConfiguration), f_strLeg);
            return nIndex + 1;
        }

        /// <summary>
        /// The columns a configuration can show, in id order: the description and times, and every
        /// column whose legs are all legs of the configuration.
        /// </summary>
        internal static List<CColumn> GetColumns(string f_strConfiguration)
        {
            List<CColumn> objList = new List<CColumn>();
            foreach (CColumn objColumn in Columns.Values)
            {
                if (objColumn.m_nKind == KIND_DATE_TIME || objColumn.m_nKind == KIND_TIME
                    || (objColumn.m_nKind == KIND_DESCRIPTION && objColumn.m_strLeg1 == ""))
                {
                    objList.Add(objColumn);
                    continue;
                }
                if (GetSlot(f_strConfiguration, objColumn.m_strLeg1) == 0)
                    continue;
                if (objColumn.m_strLeg2 != "" && GetSlot(f_strConfiguration, objColumn.m_strLeg2) == 0)
                    continue;
                objList.Add(objColumn);
            }
            return objList;
        }

        /// <summary>The column that stands under a header text, null when none does.</summary>
        internal static CColumn FindByText(string f_strText)
        {
            foreach (CColumn objColumn in Columns.Values)
            {
                if (objColumn.m_strText == f_strText)
                    return objColumn;
            }
            return null;
        }

        /// <summary>A leg's field in its slot of the row's data.</summary>
        internal static double GetValue(CArbitrageWatchDataInfo f_objInfo, int f_nSlot, string f_strField)
        {
            switch (f_strField)
            {
                case "BID": return Pick(f_nSlot, f_objInfo.m_nBid1, f_objInfo.m_nBid2, f_objInfo.m_nBid3, f_objInfo.m_nBid4);
                case "ASK": return Pick(f_nSlot, f_objInfo.m_nAsk1, f_objInfo.m_nAsk2, f_objInfo.m_nAsk3, f_objInfo.m_nAsk4);
                case "LTP": return Pick(f_nSlot, f_objInfo.m_nLTP1, f_objInfo.m_nLTP2, f_objInfo.m_nLTP3, f_objInfo.m_nLTP4);
                case "VOL": return Pick(f_nSlot, f_objInfo.m_nVol1, f_objInfo.m_nVol2, f_objInfo.m_nVol3, f_objInfo.m_nVol4);
                case "OI": return Pick(f_nSlot, f_objInfo.m_nOpenInterest1, f_objInfo.m_nOpenInterest2, f_objInfo.m_nOpenInterest3, f_objInfo.m_nOpenInterest4);
                default: return 0;
            }
        }

        private static double Pick(int f_nSlot, double f_d1, double f_d2, double f_d3, double f_d4)
        {
            switch (f_nSlot)
            {
                case 1: return f_d1;
                case 2: return f_d2;
                case 3: return f_d3;
                case 4: return f_d4;
                default: return 0;
            }
        }

        /// <summary>Currency legs are priced to four places (CopyFrom rounds them so), the rest to two.</summary>
        internal static string PriceFormat(string f_strLeg)
        {
            return (f_strLeg == "MCX_SX" || f_strLeg == "NSE_CUR" || f_strLeg == "USDINRCOMP") ? "0.0000" : "0.00";
        }
    }
}
