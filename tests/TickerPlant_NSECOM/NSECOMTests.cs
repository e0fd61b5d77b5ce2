/*
 * Tests CNSECOMDataInfo's touchline, additional-info and open-interest stores for one contract.
 * The contract is keyed by code 21, FUTCOM, a symbol, expiry 1800, a 0 argument and option type
 * XX. Touchline builds the feed struct with a best buy 5 below the traded price and a given day
 * high. Read wraps the touchline getter so only the symbol changes between lookups. The first test
 * stores additional info before converting the touchline, and the converted result then holds the
 * stored year low and previous open interest. The other tests store open interest by market type
 * and cover an unknown contract and a missing master.
 */
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSECOM;
using Xunit;

namespace Tests.NSECOM
{
    public class NSECOMTests
    {
        /// <summary>
        /// Zero-padded ASCII copy; for example Bytes("XX", 3) is X, X, 0.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static tagInfoFeedMsgHeader Header()
        {
            return new tagInfoFeedMsgHeader { SegmentId = 68, InstrumentType = 1, MsgCode = 1, MsgVersion = new byte[12] };
        }

        private static tagInfoFeedNSECOMFAOTouchline Touchline(int f_nLTP, int f_nHigh)
        {
            // The extended best buy and sell arrays hold four empty entries each. Only the price,
            // best buy and high/low fields are read back.
            return new tagInfoFeedNSECOMFAOTouchline
            {
                InfoFeedMsgHeader = Header(), FTCode = 21, Instrument = Bytes("FUTCOM", 7), Symbol = Bytes("GOLDM", 11),
                ExpiryDate = 1800, OptionType = Bytes("XX", 3), MarketType = 1, LastTradedPrice = f_nLTP,
                InfoFeedNSECOMFAOBestBuy = new tagInfoFeedNSECOMFAOBestBuy { BestBuyOrderPrice = f_nLTP - 5, BestBuyOrderQty = 40 },
                InfoFeedNSECOMFAOOHLC = new tagInfoFeedNSECOMFAOOHLC { HighPrice = f_nHigh, LowPrice = 5950 },
                InfoFeedNSECOMFAOBestBuyExtended = new tagInfoFeedNSECOMFAOBestBuy[4],
                InfoFeedNSECOMFAOBestSellExtended = new tagInfoFeedNSECOMFAOBestSell[4]
            };
        }

        private static short Read(CNSECOMDataInfo f_objDataInfo, string f_strSymbol, CTickerPlantNSECOMFAOTouchline f_objOut)
        {
            // Market type is not an argument here, unlike the open-interest getter below.
            return f_objDataInfo.GetNSECOMFAOTouchlineRecord(21, Bytes("FUTCOM", 7), Bytes(f_strSymbol, 11), 1800, 0, Bytes("XX", 3), f_objOut);
        }

        [Fact]
        public void TouchlineWidensTheStoredYearRangeAndIsReadBackByContract()
        {
            CNSECOMDataInfo objDataInfo = new CNSECOMDataInfo();
            // a contract with no stored year range yet takes today's high and low
            CTickerPlantNSECOMFAOTouchline objNoHistory = new CTickerPlantNSECOMFAOTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(6320, 6350), objNoHistory, true));
            Assert.Equal(new[] { 6350, 5950 }, new[] { objNoHistory.m_nWeek52HighPrice, objNoHistory.m_nWeek52LowPrice });
            tagInfoFeedNSECOMFAOAdditionalInfo stAdditional = new tagInfoFeedNSECOMFAOAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 21, Instrument = Bytes("FUTCOM", 7), Symbol = Bytes("GOLDM", 11),
                ExpiryDate = 1800, OptionType = Bytes("XX", 3), MarketType = 1, Week52HighPrice = 6300, Week52LowPrice = 5700,
                LifeTimeHighPrice = 0, PrevOpenInterest = 1200
            };
            CTickerPlantNSECOMFAOAdditional objAdditional = new CTickerPlantNSECOMFAOAdditional();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(90047, objAdditional.GetMsgCode());     // its own code, not the touchline's
            // Stored before the touchline below is converted. That conversion therefore has the
            // stored range 6300/5700 and previous open interest 1200 to combine with.
            Assert.Equal(0, objDataInfo.AddOrUpdateNSECOMAdditional(objAdditional));

            CTickerPlantNSECOMFAOTouchline objTouchline = new CTickerPlantNSECOMFAOTouchline();
            // Stored range 6300/5700 meets the day's 6350/5950. The result is high 6350 (the
            // day's, above 6300) and low 5700 (the stored one, below 5950), so each end only
            // widens.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(6320, 6350), objTouchline, true));
            Assert.Equal(0, objDataInfo.AddOrUpdateNSECOMFAOTouchlineInfo(objTouchline));

            CTickerPlantNSECOMFAOTouchline objRead = new CTickerPlantNSECOMFAOTouchline();
            Assert.Equal(0, Read(objDataInfo, "GOLDM", objRead));
            Assert.Equal(6320, objRead.m_nLastTradedPrice);
            // 6315 is Touchline's best buy: 6320 minus 5.
            Assert.Equal(6315, objRead.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice);
            Assert.Equal(6350, objRead.m_nWeek52HighPrice);
            Assert.Equal(5700, objRead.m_nWeek52LowPrice);
            Assert.Equal(1200, objRead.m_nPreviousOI);
            // Returns the value itself, 1200, not a status code. It takes segment 68, instrument
            // type 1 and market type 1 around the contract key.
            Assert.Equal(1200, objDataInfo.GetPreviousOpenInterest(68, 1, 21, Bytes("FUTCOM", 7), Bytes("GOLDM", 11), 1800, 0, Bytes("XX", 3), 1));

            Assert.Equal(-1, Read(objDataInfo, "SILVERM", new CTickerPlantNSECOMFAOTouchline()));
            // Delete takes the same six-part key as Read, and afterwards the GOLDM lookup misses.
            Assert.Equal(0, objDataInfo.DeleteNSECOMFAOTouchlineRecord(21, Bytes("FUTCOM", 7), Bytes("GOLDM", 11), 1800, 0, Bytes("XX", 3)));
            Assert.Equal(-1, Read(objDataInfo, "GOLDM", new CTickerPlantNSECOMFAOTouchline()));
        }

        [Fact]
        public void OpenInterestIsStoredAndReadBackByContractAndMarketType()
        {
            CNSECOMDataInfo objDataInfo = new CNSECOMDataInfo();
            tagInfoFeedNSECOMFAOOpenInterestInfo st = new tagInfoFeedNSECOMFAOOpenInterestInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 21, Symbol = Bytes("GOLDM", 11), Instrument = Bytes("FUTCOM", 7),
                ExpiryDate = 1800, OptionType = Bytes("XX", 3), OpenInterest = 8800, MarketType = 1
            };
            CTickerPlantNSECOMFAOOpenInterestInfo objOI = new CTickerPlantNSECOMFAOOpenInterestInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClass(st, objOI));
            // The header sent MsgCode 1, but the converted object carries 2.
            Assert.Equal(2, objOI.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, objDataInfo.AddOrUpdateNSECOMFAOOpenInterestInfo(objOI));

            CTickerPlantNSECOMFAOOpenInterestInfo objRead = new CTickerPlantNSECOMFAOOpenInterestInfo();
            Assert.Equal(0, objDataInfo.GetNSECOMFAOOpenInterestInfo(21, Bytes("FUTCOM", 7), Bytes("GOLDM", 11), 1800, 0, Bytes("XX", 3), 1, objRead));
            Assert.Equal(8800, objRead.m_nOpenInterest);
            Assert.Equal("GOLDM", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbol));

            // Market type 2 misses although the contract matches, so market type is part of the
            // open-interest key.
            Assert.Equal(-1, objDataInfo.GetNSECOMFAOOpenInterestInfo(21, Bytes("FUTCOM", 7), Bytes("GOLDM", 11), 1800, 0, Bytes("XX", 3), 2, new CTickerPlantNSECOMFAOOpenInterestInfo()));
            Assert.Equal(0, objDataInfo.DeleteNSECOMFAOOpenInterestRecord(21, Bytes("FUTCOM", 7), Bytes("GOLDM", 11), 1800, 0, Bytes("XX", 3), 1));
            // A second delete of the same key returns -1.
            Assert.Equal(-1, objDataInfo.DeleteNSECOMFAOOpenInterestRecord(21, Bytes("FUTCOM", 7), Bytes("GOLDM", 11), 1800, 0, Bytes("XX", 3), 1));
        }

        [Fact]
        public void UnknownContractHasNoPreviousOpenInterestAndAMissingMasterTableStopsTheLoad()
        {
            CNSECOMDataInfo objDataInfo = new CNSECOMDataInfo();
            // Code 22 was never stored, and the result is 0 open interest rather than -1.
            Assert.Equal(0, objDataInfo.GetPreviousOpenInterest(68, 1, 22, Bytes("FUTCOM", 7), Bytes("GOLDM", 11), 1800, 0, Bytes("XX", 3), 1));
            // The contract master (MarketViewTerminalMasters\NSECOMInfoMaster.dbf) is read through
            // the data layer; without the table the load fails before any query.
            Assert.Equal(-1, objDataInfo.InitialiseNSECOMFAOScripMasters());
        }
    }
}
