/*
 * Reads and rewrites rows of the DGCXFNOScripMaster table through the shared CDataLayer. Query
 * methods build SQL text, run it with ExecuteQuery, walk the OleDbDataReader and close it after
 * the loop. They turn rows into CTickerPlantDGCXFNOScripInfo objects, expiry or strike lists,
 * grouped futures, or single fields. Text columns are trimmed and copied as ASCII bytes into fixed
 * arrays. The incremental methods read a file of fixed-size tagInfoFeedDGCXFNOScripInfo records,
 * replace the matching row for each, and keep the range of record update times for two getters.
 * Every query stores its reader in one instance field, so an instance runs one query at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorbeRa
{
    /// <summary>
    /// Holds no row data of its own: each public method runs its own query and writes results into
    /// caller-supplied lists, sorted lists or objects. The only state kept between calls is the
    /// update-time range from the last incremental run. Status codes are 0 for success and -1 for
    /// the few failure cases the methods detect; the two update-time getters and
    /// GetDGCXFNOMaxLastUpdateTime return plain int values instead.
    /// </summary>
    public class CDGCXFNOScripInfo
    {
        /// <summary>
        /// Holds the last SQL text built by a query method; each query method overwrites it before
        /// running. The incremental and max-time methods build their SQL in a local string instead,
        /// so after those calls this field still shows the previous query.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Reader shared by every method that queries. ExecuteQuery's result is cast to
        /// OleDbDataReader, so a non-null result of another type throws InvalidCastException at the
        /// cast, while a null result makes the method skip its read loop. Because one field holds
        /// the reader, starting a second query on the same instance before a first read loop ends
        /// would replace the reader that loop is still using.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader m_objDataReader;
        /// <summary>
        /// Taken from the static CDataLayer.DataLayer member when the instance is constructed. All
        /// SQL in this class goes through its ExecuteQuery: selects, and also the delete and insert
        /// statements of the incremental update.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        #region Private Variables

        /// <summary>
        /// Highest record update time seen by the last run of UpdateScripMasterIncrementalFileInfo.
        /// It is reset to 0 at the start of each run and read back through
        /// GetDGCXFNOTempMaxLastUpdateTime.
        /// </summary>
        private int m_nMaxFNOTempLastUpdatetime;
        /// <summary>
        /// Lowest record update time from the last incremental run. The value 0 doubles as "not set
        /// yet", which is why the update loop replaces it whenever it is still 0.
        /// </summary>
        private int m_nMinFNOTempLastUpdatetime;

        #endregion

        /// <summary>
        /// Makes a value safe to place inside a quoted SQL literal by doubling each single quote,
        /// e.g. A'B becomes A''B. Null becomes an empty string so the concatenated query still has
        /// a literal. Used for plain string arguments; byte-array inputs go through
        /// CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute instead.
        /// </summary>
        private static string HandleSingleQuote(string f_strValue)
        {
            return f_strValue == null ? "" : f_strValue.Replace("'", "''");
        }

        #region DGCX CD QuickWatch Methods

        /// <summary>
        /// Builds quick-watch entries for every row of one instrument. Each matching row becomes a
        /// new CTickerPlantDGCXFNOScripInfo appended to f_objFilteredLinkList, not to the ref list.
        /// The wrapper GetDGCXFNOScripInfoForQuickWatch hands that filtered list back to its
        /// caller. Returns 0 on every path, including when the data layer returns no reader.
        /// </summary>
        public short GetDGCXFNOAllInfoLinkListforQuickWatch(ref CLINKLIST f_objLinkListDGCXFNOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXFNOScripInfo;

            // The instrument text goes into a quoted literal, so trailing nulls are removed and
            // quotes are escaped. The option type only has trailing nulls removed before it is
            // quoted the same way.
            string strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // The numeric instrument id from the portfolio, not the instrument text, decides
            // whether the option type joins the filter.
            int nInstrumentType = f_objTickerPlantPortFolioInfo.m_nInstrumentId;

            // With id 2 the query matches both sInst and sOptType. Any other id matches sInst
            // alone, so rows of every option type for that instrument come back.
            if (nInstrumentType == 2)
            {
                // Exact equality on both text columns, no wildcards; e.g. instrument "OPTION" with
                // option type "CE" returns only rows whose sInst and sOptType hold exactly those
                // texts.
                m_strQueryString = "select * from DGCXFNOScripMaster where sInst = '" + strInstrumentType + "' and sOptType = '" + strOptionType + "'";
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sInst = '" + strInstrumentType + "'";
            }

            // A null result from the data layer skips reading entirely, leaving the filtered list
            // as it was while the method still returns 0.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row is built inside its own try. A row whose column is NULL, of the
                    // wrong type, too long for its array, or out of range for a narrowing
                    // conversion is dropped, and the loop moves on. Only rows read in full reach
                    // AddNode, because the add is the last statement in the try.
                    try
                    {
                        // A fresh object per row, so each list node owns its own detail arrays and
                        // a later row cannot overwrite bytes of an earlier one.
                        objTickerPlantDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();

                        // The header values are constants for every row: the DGCX segment id from
                        // enmTickerAndSegmentType and instrument type 2, whatever nInstId the row
                        // itself holds.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enmTickerAndSegmentType.enmDGCX;
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                        // GetInt32 needs an integer column value; a DBNull or a value of another
                        // type throws, and the surrounding catch turns that into a skipped row.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // Pattern used for every text column. The value is converted to string,
                        // trimmed, and encoded as ASCII, one byte per char, with non-ASCII chars
                        // turned into '?'. It is then copied into the fixed array from offset 0,
                        // with the trimmed length as the byte count. A NULL column reads as
                        // DBNull, whose ToString is empty, so nothing is copied. A value longer
                        // than the destination makes BlockCopy throw ArgumentException. Bytes past
                        // the copied length keep what the array already held; e.g. "GOLD" fills
                        // bytes 0 to 3 only.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                        // nInstId is stored exactly as read; the grouping methods later compare
                        // this field with FUTIDX to pick which rows to keep.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        // Reserved columns are copied as well, so the object carries every column
                        // of the row, ready to be passed on whole.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        // nStkPrice stays in its stored integer units; GetDGCXFNOStrikePrice
                        // scales the same column by 0.01 only for display strings.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        // nExpDate is kept as read; the grouping methods use this field as the
                        // sort key inside each symbol's SortedList.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                        // Convert.ToInt16 throws OverflowException for values outside -32768 to
                        // 32767, e.g. 40000. Here that drops the row through the catch below.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                        // nTPPrc, nPrcMulti and nStkPrcMul are narrowed to Int16 too, under the
                        // same overflow rule as the flag above.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                        // nLstUpTm is the same column whose maximum GetDGCXFNOMaxLastUpdateTime
                        // returns and whose range the incremental update tracks.
                        objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));

                        // Rows are appended in reader order. The query has no ORDER BY, so list
                        // order follows whatever order the database returns.
                        f_objFilteredLinkList.AddNode(objTickerPlantDGCXFNOScripInfo);
                    }
                    catch (Exception)
                    {

                    }
                }
                // Reached only on the non-null path, after every row has been read or skipped.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Quick-watch entry point. It collects into a new list and, unless the builder returns -1,
        /// replaces the caller's list reference with it. The caller therefore receives a new
        /// CLINKLIST rather than additions to the one it passed.
        /// </summary>
        public short GetDGCXFNOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {
            // Scratch list passed to the builder's ref parameter; its contents are not returned to
            // the caller.
            CLINKLIST objLinkListNCDEXScripMaster = new CLINKLIST();
            CLINKLIST objFilteredLinkList = new CLINKLIST();

            // On -1 the method returns before touching the caller's reference, so the caller's
            // list stays exactly as passed in.
            if (-1 == GetDGCXFNOAllInfoLinkListforQuickWatch(ref objLinkListNCDEXScripMaster, f_objTickerPlantPortFolioInfo, objFilteredLinkList))
            {
                return -1;
            }

            // The caller's variable now points at the list the builder filled; the old list object
            // is no longer referenced through it.
            f_objLinkListDGCXFNOScripMaster = objFilteredLinkList;
            return 0;
        }

        #endregion


        #region For QuickAdd

        /// <summary>
        /// Collects the distinct expiry dates for a display symbol and instrument kind into the
        /// caller's ArrayList. Only dates not already present are added, so repeated calls with the
        /// same list accumulate without duplicates. Returns 0 whether or not any row matched.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref ArrayList f_nArrayExpiryDates)
        {
            int nInstrumentType = 0;
            int nExpiryDate = 0;

            // Case-sensitive exact match on the four instrument labels. Any other text, such as
            // "futures" in lower case, leaves the id at 0, and the query then matches rows whose
            // nInstId is 0.
            switch (f_strInstrument)
            {
                case "FUTURES":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTIDX);
                    break;

                case "OPTION":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.OPTIDX);
                    break;

                case "SPREAD":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTIVX);
                    break;

                case "SPOT":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTSTK);
                    break;
            }

            // Exact match puts the symbol alone in the LIKE pattern; prefix match appends %. For
            // example "GOLD" versus "GOLD%", where the latter also matches a symbol such as
            // "GOLDM". Only quotes are escaped, so % and _ inside the symbol still act as
            // wildcards in either mode.
            if (f_bExactmatch)
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sDisSymbol like  '" + HandleSingleQuote(f_strSymbol) + "'";
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sDisSymbol like  '" + HandleSingleQuote(f_strSymbol) + "%'";
            }


            // A null reader leaves the caller's list unchanged.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // There is no per-row try here, so a NULL nExpDate throws out of the method with
                // the reader still unread.
                while (m_objDataReader.Read())
                {
                    // Dates are boxed ints, and ArrayList.Contains compares with Equals, so the
                    // same date read from two rows counts as already present. The check is a
                    // linear scan. No ORDER BY is used, so dates stay in read order, not sorted.
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                    {
                        f_nArrayExpiryDates.Add(nExpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 even when no date was found; callers tell an empty result by the list
            // count.
            return 0;
        }

        /// <summary>
        /// Returns the strikes of one option series as two objects appended to
        /// f_nArrayStrikePrices. The first is an ArrayList of display strings in ascending strike
        /// order; the second is a Hashtable mapping each display string back to the stored integer
        /// strike.
        /// </summary>
        public short GetDGCXFNOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {

            // Ordered display strings; used both for the membership check below and as the first
            // returned object.
            ArrayList nArrStrickPriceForOption = new ArrayList();
            // Maps display string to raw nStkPrice, so a caller can turn a chosen string back into
            // the value the table holds.
            Hashtable objStrikePriceTable = new Hashtable();
            int nActualStrikePrice = 0;
            // ORDER BY nStkPrice makes the list ascending by stored strike. The symbol is matched
            // with LIKE but no wildcard, so it behaves as an exact match unless the symbol itself
            // contains % or _.
            m_strQueryString = "select * from DGCXFNOScripMaster where sOptType = '" + HandleSingleQuote(f_strOptionType) + "' and sDisSymbol like  '" + HandleSingleQuote(f_strSymbol) + "' and nExpDate = " + f_nExpiryDate + " order by nStkPrice";


            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    nActualStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    // The stored integer is scaled by 0.01 and formatted with four decimals: 12345
                    // becomes 123.45 and then "123.4500". The fixed format hides binary rounding
                    // noise that the multiplication can leave in the last digits.
                    double nDivStrikePrice = Math.Round(Convert.ToDouble(nActualStrikePrice), 4) * 0.01;
                    string strStrikeShow = nDivStrikePrice.ToString("0.0000");

                    // Rows that share a strike give the same string, so only the first is kept.
                    // The guard also keeps Hashtable.Add from throwing ArgumentException on a
                    // duplicate key.
                    if (!nArrStrickPriceForOption.Contains(strStrikeShow))
                    {
                        nArrStrickPriceForOption.Add(strStrikeShow);
                        objStrikePriceTable.Add(strStrikeShow, nActualStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Both objects are appended even when no rows matched or the reader was null. A caller
            // that passes an empty list therefore finds the string list at index 0 and the table
            // at index 1.
            f_nArrayStrikePrices.Add(nArrStrickPriceForOption);
            f_nArrayStrikePrices.Add(objStrikePriceTable);

            return 0;
        }

        #endregion

        #region For Symbol Info


        /// <summary>
        /// Symbol-info entry point, with the same wrapper pattern as the quick-watch one. Its
        /// builder filters by display-symbol prefix and expiry as well as instrument.
        /// </summary>
        public short GetDGCXFNOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {
            CLINKLIST objLinkListNCDEXScripMaster = new CLINKLIST();
            CLINKLIST objFilteredLinkList = new CLINKLIST();

            // Failure test as in the quick-watch wrapper: on -1 the caller's reference is left
            // alone.
            if (-1 == GetDGCXAllInfoLinkList(ref objLinkListNCDEXScripMaster, f_objTickerPlantPortFolioInfo, objFilteredLinkList))
            {
                return -1;
            }

            f_objLinkListDGCXFNOScripMaster = objFilteredLinkList;
            return 0;
        }

        /// <summary>
        /// Builds full scrip entries for rows matching the portfolio's instrument label and
        /// display-symbol prefix, plus the expiry and option type when they apply. Each row is
        /// appended to f_objFilteredLinkList. Returns 0 whether or not rows matched.
        /// </summary>
        public short GetDGCXAllInfoLinkList(ref CLINKLIST f_objLinkListDGCXFNOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {

            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXFNOScripInfo;
            string strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // The symbol comes from the code-symbol bytes and is quote-escaped because it sits
            // inside a LIKE literal followed by %.
            string strsymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // The expiry is an int turned to text; "0" is the marker for "no expiry filter".
            string strexpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();

            int nInstrumentType = 0;

            // Unlike the quick-watch builder, the numeric id here comes from mapping the
            // instrument text through the four labels. Both the mapped id and the text itself end
            // up in the WHERE clause.
            switch (strInstrumentType)
            {
                case "FUTURES":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTIDX);
                    break;

                case "OPTION":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.OPTIDX);
                    break;

                case "SPREAD":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTIVX);
                    break;

                case "SPOT":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTSTK);
                    break;
            }

            // Mapped id 2 adds the option-type condition. Every other id, including 0 for an
            // unknown label, leaves option type unfiltered.
            if (nInstrumentType == 2)
            {
                // An m_nExpiryDate of 0 builds the query without nExpDate; any other value
                // restricts rows to that exact date.
                if (strexpiry != "0")
                {
                    // Four conditions plus expiry. The symbol is a prefix match, so "GOLD" also
                    // returns "GOLDM" rows that share the other values.
                    m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sInst = '" + strInstrumentType + "' and sOptType = '" + strOptionType + "' and sDisSymbol like '" + strsymbol + "%' and nExpDate = " + strexpiry + "";
                }
                else
                {
                    m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sInst = '" + strInstrumentType + "' and sOptType = '" + strOptionType + "' and sDisSymbol like '" + strsymbol + "%'";
                }
            }
            else
            {
                if (strexpiry != "0")
                {
                    m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sInst = '" + strInstrumentType + "' and sDisSymbol like '" + strsymbol + "%' and nExpDate = " + strexpiry + "";
                }
                else
                {
                    m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sInst = '" + strInstrumentType + "' and sDisSymbol like '" + strsymbol + "%'";
                }
            }

            // A null reader leaves f_objFilteredLinkList unchanged, and the method still returns
            // 0.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                // There is no per-row try here. A NULL, too-long or out-of-range column throws out
                // of the method, whereas the quick-watch builder skips such rows and continues.
                while (m_objDataReader.Read())
                {
                    // A new object per row, so list nodes do not share arrays.
                    objTickerPlantDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();

                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enmTickerAndSegmentType.enmDGCX;
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    // Strike and expiry are kept in the table's raw integer units, the same units
                    // GetDGCXFNOQuickWatch expects back as input.
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));

                    // Every matching row is appended; rows are neither grouped nor de-duplicated
                    // here.
                    f_objFilteredLinkList.AddNode(objTickerPlantDGCXFNOScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Reads the whole table and keeps only rows whose nInstId equals FUTIDX, grouping them by
        /// display symbol. Each group is a SortedList keyed by expiry date holding one scrip object
        /// per date. The caller's list is then emptied and filled with one group per symbol, so its
        /// nodes are SortedList objects, not scrip records.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {

            // This starting value is discarded; each branch below assigns a new or stored list
            // before it is used.
            SortedList<int, CTickerPlantDGCXFNOScripInfo> objScripListDGCXFNOSymbol = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXFNOScripInfo;
            // Maps display symbol text to that symbol's SortedList group.
            Hashtable objDGCXMasterTable = new Hashtable();
            string strDisplaySymbol = "";

            // No WHERE clause. Every row is read and converted before the FUTIDX filter, so rows
            // of other instruments still pass through the field conversions and can throw on bad
            // data.
            m_strQueryString = "select * from DGCXFNOScripMaster";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // No per-row try: a failing column throws out of the method before the caller's
                // list is cleared, so the caller's list keeps its previous contents.
                while (m_objDataReader.Read())
                {

                    objTickerPlantDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();

                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enmTickerAndSegmentType.enmDGCX;
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    // The expiry read here becomes the group key used below.
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));

                    // Only FUTIDX rows enter a group; all other rows are discarded after being
                    // read.
                    if (objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == Convert.ToInt32(enmScripInstrumentType.FUTIDX))
                    {
                        // The key is read back from the byte array just filled, with trailing
                        // nulls removed, so it equals the trimmed sDisSymbol text.
                        strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);
                        // Rows of a symbol already seen join its existing group rather than
                        // replacing it.
                        if (objDGCXMasterTable.Contains(strDisplaySymbol))
                        {
                            objScripListDGCXFNOSymbol = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            // The Hashtable holds a reference to the group, so adding to this list
                            // changes the stored group directly. The write-back below stores the
                            // same object again.
                            objScripListDGCXFNOSymbol = (SortedList<int, CTickerPlantDGCXFNOScripInfo>)objDGCXMasterTable[strDisplaySymbol];
                            // The first row read for a symbol and expiry is kept, and later rows
                            // with the same pair are ignored. This also keeps SortedList.Add from
                            // throwing on a duplicate key.
                            if (!objScripListDGCXFNOSymbol.ContainsKey(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objScripListDGCXFNOSymbol.Add(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXFNOScripInfo);
                            }
                            objDGCXMasterTable[strDisplaySymbol] = objScripListDGCXFNOSymbol;
                        }
                        else
                        {
                            // The first row for a new symbol starts its group; because the list is
                            // new, the ContainsKey test below always passes.
                            objScripListDGCXFNOSymbol = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            if (!objScripListDGCXFNOSymbol.ContainsKey(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objScripListDGCXFNOSymbol.Add(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXFNOScripInfo);
                            }
                            objDGCXMasterTable[strDisplaySymbol] = objScripListDGCXFNOSymbol;
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Cleared after the query, even when it returned nothing, so on a null reader the
            // caller receives an empty list.
            f_objLinkListDGCXFNOScripMaster.DeleteAllNodes();
            // Hashtable enumeration order is not defined, so groups come out in no particular
            // symbol order. Entries inside each group stay sorted by expiry, ascending.
            IDictionaryEnumerator Enumerator = objDGCXMasterTable.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                // Each node value is the whole SortedList for one symbol; callers read expiries
                // and scrip objects from it.
                f_objLinkListDGCXFNOScripMaster.AddNode(Enumerator.Value);
            }

            return 0;
        }
        /// <summary>
        /// Performs the same grouping as GetContractTypeRecords, limited to rows whose display
        /// symbol matches the given symbol exactly or as a prefix. The caller's list is cleared and
        /// refilled with one expiry-sorted group per symbol.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {
            SortedList<int, CTickerPlantDGCXFNOScripInfo> objScripListDGCXFNOSymbol = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXFNOScripInfo;
            Hashtable objDGCXMasterTable = new Hashtable();
            string strDisplaySymbol = "";

            // With f_bExactmatch false, "GOLD" also groups "GOLDM" rows, each under its own
            // display-symbol key, so one call can return several groups.
            if (f_bExactmatch)
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + HandleSingleQuote(f_strSymbol) + "'";
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + HandleSingleQuote(f_strSymbol) + "%'";
            }
            // A null reader still leads to the caller's list being cleared below.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    objTickerPlantDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();

                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enmTickerAndSegmentType.enmDGCX;
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));

                    // Grouping happens only for FUTIDX rows; matching rows of other instruments
                    // are read and then dropped.
                    if (objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == Convert.ToInt32(enmScripInstrumentType.FUTIDX))
                    {
                        strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);
                        if (objDGCXMasterTable.Contains(strDisplaySymbol))
                        {
                            objScripListDGCXFNOSymbol = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            // The stored group is taken by reference; the Add below updates it in
                            // place.
                            objScripListDGCXFNOSymbol = (SortedList<int, CTickerPlantDGCXFNOScripInfo>)objDGCXMasterTable[strDisplaySymbol];
                            // Within one symbol, the first row read for each expiry wins.
                            if (!objScripListDGCXFNOSymbol.ContainsKey(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objScripListDGCXFNOSymbol.Add(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXFNOScripInfo);
                            }
                            objDGCXMasterTable[strDisplaySymbol] = objScripListDGCXFNOSymbol;
                        }
                        else
                        {
                            objScripListDGCXFNOSymbol = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            if (!objScripListDGCXFNOSymbol.ContainsKey(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objScripListDGCXFNOSymbol.Add(objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXFNOScripInfo);
                            }
                            objDGCXMasterTable[strDisplaySymbol] = objScripListDGCXFNOSymbol;
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The caller's list is cleared here, after the query, so on a null reader it is left
            // empty.
            f_objLinkListDGCXFNOScripMaster.DeleteAllNodes();
            IDictionaryEnumerator Enumerator = objDGCXMasterTable.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                // One node per display symbol, each a SortedList keyed by expiry.
                f_objLinkListDGCXFNOScripMaster.AddNode(Enumerator.Value);
            }

            return 0;
        }

        /// <summary>
        /// Fills one caller-supplied object from the row matching symbol and instrument, plus
        /// expiry, option type and strike depending on the instrument. If several rows match, each
        /// overwrites the object and the last read wins. If none match, the object comes back
        /// untouched and the method still returns 0.
        /// </summary>
        public short GetDGCXFNOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strInstrumentType, string f_strOptionType, string f_strStrikePrice, ref CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXScripInfo)
        {
            int nInstrumentType = 0;

            switch (f_strInstrumentType)
            {
                case "FUTURES":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTIDX);
                    break;

                case "OPTION":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.OPTIDX);
                    break;

                case "SPREAD":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTIVX);
                    break;

                case "SPOT":
                    nInstrumentType = Convert.ToInt32(enmScripInstrumentType.FUTSTK);
                    break;
            }

            // SPOT maps to FUTSTK and is looked up by symbol and instrument id only. OPTION adds
            // option type, strike and expiry. Every other id, including 0 from an unknown label,
            // filters by symbol, id and expiry.
            if (nInstrumentType == Convert.ToInt32(enmScripInstrumentType.FUTSTK))
            {
                // No expiry condition, so with several expiries on file the last row read fills
                // the object.
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + HandleSingleQuote(f_strSymbol) + "' and nInstId = " + nInstrumentType;
            }
            else if (nInstrumentType == Convert.ToInt32(enmScripInstrumentType.OPTIDX))
            {
                // f_strStrikePrice is spliced into the SQL as a number compared with nStkPrice, so
                // it must be in stored units. The table from GetDGCXFNOStrikePrice maps a display
                // string such as "123.4500" back to 12345.
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + HandleSingleQuote(f_strSymbol) + "' and nInstId = " + nInstrumentType + " and sOptType = '" + HandleSingleQuote(f_strOptionType) + "' and nStkPrice = " + f_strStrikePrice + " and nExpDate = " + f_nExpiryDate + "";
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + HandleSingleQuote(f_strSymbol) + "' and nInstId = " + nInstrumentType + " and nExpDate = " + f_nExpiryDate + "";
            }

            // A null reader leaves the caller's object unchanged.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Each row writes into the caller's object rather than a new one, so header and
                // detail end up describing the last row read.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enmTickerAndSegmentType.enmDGCX;
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    // The strike written back is in stored units, the same form the query above
                    // matched against.
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        #endregion For Symbol Info

        #region For QuickView

        /// <summary>
        /// QuickView lookup by FT code, symbol and unique identifier, given as byte arrays.
        /// Matching rows overwrite the caller's object in turn, so the last row read wins, and an
        /// empty result leaves it unchanged. Returns 0 in all cases.
        /// </summary>
        public short GetDGCXFNOScripInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXScripInfo)
        {

            // LIKE with no wildcard added matches the exact text unless the inputs contain % or _.
            // Both byte arrays have trailing nulls removed and quotes escaped first.
            m_strQueryString = "select * from DGCXFNOScripMaster where nFTCode = " + f_nFTCode + " and sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "' and sUnqId like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + "'";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The header constants and column mapping match the other builders, so the
                    // object has the same shape whichever lookup filled it.
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enmTickerAndSegmentType.enmDGCX;
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    // The last update time from the matching row is copied as well, for callers
                    // comparing against the incremental range.
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /// <summary>
        /// Collects expiry dates for one unique identifier into a caller's SortedList keyed by
        /// expiry, so keys come out in ascending date order. Each value is an object[2] holding the
        /// identifier and the row's delivery start date. Returns 0 whether or not rows matched.
        /// </summary>
        public short GetExpiryDates(byte[] f_btUniqueIdentifier, ref SortedList f_nSortedListExpiryDates)
        {
            // Exact equality on sUnqId after trailing nulls are removed and quotes escaped.
            m_strQueryString = "select * from DGCXFNOScripMaster where sUnqId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + "'";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    object[] objData = new object[2];

                    // The caller's own array is stored, not a copy, so every entry shares it and
                    // any later change to it shows through all entries.
                    objData[0] = f_btUniqueIdentifier;
                    // Slot 1 holds nDelStDate as a boxed int, read before the expiry key.
                    objData[1] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    int nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // Contains checks keys. The first row per expiry keeps its delivery start date
                    // and later rows for that date are skipped, which also keeps SortedList.Add
                    // from throwing on the duplicate key.
                    if (!f_nSortedListExpiryDates.Contains(nExpiryDate))
                    {
                        f_nSortedListExpiryDates.Add(nExpiryDate, objData);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
        /// <summary>
        /// Like the unique-identifier variant, but keyed by symbol and limited to rows with nInstId
        /// 1. Each entry carries that row's own unique identifier, copied into a new 65-byte array,
        /// plus its delivery start date.
        /// </summary>
        public short GetExpiryDatesForSymbol(byte[] f_btSymbol, ref SortedList f_nSortedListExpiryDates)
        {
            m_strQueryString = "select * from DGCXFNOScripMaster where ssymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "' AND nInstId = 1";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    object[] objData = new object[2];
                    int nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // A unique identifier longer than 65 ASCII bytes makes BlockCopy throw.
                    // Shorter ones leave the tail zero because the array is new for each row.
                    byte[] btUniqueId = new byte[65];
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sunqid")).ToString().Trim()), 0, btUniqueId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sunqid")).ToString().Trim().Length);
                    objData[0] = btUniqueId;
                    objData[1] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));

                    // When several unique identifiers share one expiry, only the first row read
                    // for that date is kept.
                    if (!f_nSortedListExpiryDates.Contains(nExpiryDate))
                    {
                        f_nSortedListExpiryDates.Add(nExpiryDate, objData);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Looks up nInstId for a '|'-separated key: "x|y|101|U1|S1" gives FT code 101, unique id
        /// U1 and symbol S1, while fields 0 and 1 are not used. A key with fewer than five fields
        /// throws IndexOutOfRangeException.
        /// </summary>
        public short GetFNOInstrumentID(string f_strDGCXKey, ref int f_nInstrumentID)
        {
            string[] strDGCXkeyArray = f_strDGCXKey.Split('|');
            // Convert.ToInt32 parses the third field as text: "101" parses, while "" or "A1"
            // throws FormatException before any query runs.
            int nFTCode = Convert.ToInt32(strDGCXkeyArray[2].ToString());
            string sUnqid = strDGCXkeyArray[3].ToString();
            string ssymbol = strDGCXkeyArray[4].ToString();

            // All three key parts must match exactly, using = rather than LIKE.
            m_strQueryString = "select * from DGCXFNOScripMaster where sUnqId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(sUnqid) + "' and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(ssymbol) + "' and nFTCode = " + nFTCode + "";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // With several matching rows, the last one read sets the output.
                while (m_objDataReader.Read())
                {
                    f_nInstrumentID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // The test reads the ref value itself. An unmatched key returns -1 only when the
            // caller passed 0 in; a nonzero input with no matching row comes back unchanged with
            // status 0.
            if (f_nInstrumentID == 0)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Copies the quote-screen fields of one scrip into the caller's CGetQuoteScripDataInfo:
        /// instrument text, tender and delivery windows, contract start date and tick size. The
        /// last matching row wins, and no match leaves the object unchanged.
        /// </summary>
        public short GetDGCXFNOGetQuoteScripDataInfo(int f_nFTCode, byte[] f_btSymbol, byte[] f_btUniqueIdentifier, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {

            // The same FT code, symbol and unique identifier filter as the QuickView lookup, with
            // LIKE and no added wildcard.
            m_strQueryString = "select * from DGCXFNOScripMaster where nFTCode = " + f_nFTCode + " and sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "' and sUnqId like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + "'";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The sInst column is what fills m_btInstrumentName here, not sInstNm.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    // Tick size is the raw nPrcTick value, without scaling.
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        #endregion

        #region Incremental Methods

        /// <summary>
        /// Returns the largest nLstUpTm in the table. It returns 0 when the table is empty, because
        /// MAX then yields NULL, or when the query returns no reader.
        /// </summary>
        public int GetDGCXFNOMaxLastUpdateTime()
        {
            string strQry = "";
            int nLastMaxUpdatetime = 0;
            strQry = "select max(nLstUpTm) as maxtime from DGCXFNOScripMaster";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQry);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over no rows is NULL, and GetInt32 would throw on it, so the null check
                    // keeps the default 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                    {
                        nLastMaxUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nLastMaxUpdatetime;
        }

        /// <summary>
        /// Returns the value from the most recent UpdateScripMasterIncrementalFileInfo on this
        /// instance: 0 before any run, or after a run over an empty file.
        /// </summary>
        public int GetDGCXFNOTempMaxLastUpdateTime()
        {
            return (m_nMaxFNOTempLastUpdatetime);
        }
        /// <summary>
        /// Returns the lowest update time of that run, or 0 when no record was read.
        /// </summary>
        public int GetDGCXFNOTempMinLastUpdateTime()
        {
            return (m_nMinFNOTempLastUpdatetime);
        }

        /// <summary>
        /// Returns 0 when the length is a whole number of records and -1 otherwise. With record
        /// size S, a length of 3*S passes and 3*S+1 fails. A zero-length file passes, since 0 % S
        /// is 0.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            tagInfoFeedDGCXFNOScripInfo infoFeed = new tagInfoFeedDGCXFNOScripInfo();
            // Marshal.SizeOf gives the marshaled size, the same size the update loop uses for its
            // read buffer, so both agree on record boundaries.
            if (f_nFileSize % Marshal.SizeOf(infoFeed) == 0)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Applies an incremental file. For each fixed-size record it deletes the row with the same
        /// FT code, unique identifier and symbol, then inserts the record's values, so a re-sent
        /// record replaces the stored one. It also tracks the lowest and highest LastUpdateTime for
        /// the temp getters. Returns 0 once the file is consumed; database or conversion errors
        /// propagate after the stream is closed.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            string strQry = "";
            string strTableName = "DGCXFNOScripMaster";
            // Reset first so the tracked range covers only this file.
            m_nMaxFNOTempLastUpdatetime = 0;
            m_nMinFNOTempLastUpdatetime = 0;
            strQry = "";

            System.IO.FileStream objFileStream;
            // Relative directory, resolved against the process working directory. It is created
            // when missing so the file path below is valid.
            string strFileDBPathDir = "MarketViewTerminalMasters";
            if ((strFileDBPathDir != null) && !(System.IO.Directory.Exists(strFileDBPathDir)))
            {
                System.IO.Directory.CreateDirectory(strFileDBPathDir);
            }
            // A trailing backslash is appended so the file name can be concatenated directly.
            if (!strFileDBPathDir.EndsWith("\\"))
            {
                strFileDBPathDir += "\\";
            }

            // f_strFileName is joined as given, so a name containing subfolders resolves beneath
            // this directory.
            string strFile = strFileDBPathDir + f_strFileName;

            // A missing file is created empty, so the open below succeeds and the read loop finds
            // no records, leaving both tracked times at 0.
            if (!System.IO.File.Exists(strFile))
            {
                objFileStream = new System.IO.FileStream(strFile, System.IO.FileMode.CreateNew);
                objFileStream.Close();
            }
            // Read-only open; the outer finally closes it on every exit from the try.
            objFileStream = new System.IO.FileStream(strFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {

            // One buffer sized to a single marshaled record, reused for every read.
            Byte[] btScripMasterArray = new Byte[Marshal.SizeOf(typeof(tagInfoFeedDGCXFNOScripInfo))];

            // The loop runs while Read returns any bytes, so record alignment depends on the file
            // holding whole records, the condition CheckFileSizeIntegrity tests.
            while ((objFileStream.Read(btScripMasterArray, 0, btScripMasterArray.Length)) > 0)
            {

                tagInfoFeedDGCXFNOScripInfo objBroadcastHeader2 = new tagInfoFeedDGCXFNOScripInfo();

                // Unmanaged block for one record, released in the inner finally even if a query
                // throws.
                IntPtr intptrBroadCastHeader2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(objBroadcastHeader2));
                try
                {
                // Copies the raw bytes into the unmanaged block so PtrToStructure can rebuild the
                // struct from its declared layout.
                Marshal.Copy(btScripMasterArray, 0, intptrBroadCastHeader2, Marshal.SizeOf(objBroadcastHeader2));

                // Unmarshals into a boxed struct, which the next line unboxes into the typed local
                // used for the SQL below.
                Object objBroadCastHeader2 = Marshal.PtrToStructure(intptrBroadCastHeader2, objBroadcastHeader2.GetType());
                objBroadcastHeader2 = (tagInfoFeedDGCXFNOScripInfo)objBroadCastHeader2;
                // Releases any field allocations the marshaler tracks at that pointer; the managed
                // struct already holds its own copy of the values.
                Marshal.DestroyStructure(intptrBroadCastHeader2, objBroadcastHeader2.GetType());

                // Update times 500, 300 and 800 leave a max of 800 and a min of 300. The min stays
                // 0 until the first record, because 0 means unset.
                int nRecordLastUpdateTime = Convert.ToInt32(objBroadcastHeader2.ScripDetail.LastUpdateTime);
                if (nRecordLastUpdateTime > m_nMaxFNOTempLastUpdatetime)
                {
                    m_nMaxFNOTempLastUpdatetime = nRecordLastUpdateTime;
                }
                if (m_nMinFNOTempLastUpdatetime == 0 || nRecordLastUpdateTime < m_nMinFNOTempLastUpdatetime)
                {
                    m_nMinFNOTempLastUpdatetime = nRecordLastUpdateTime;
                }

                // Deleting by the identifying triple before inserting means an existing row for
                // the same key is replaced rather than duplicated. Swapping the two statements
                // would leave the new row deleted.
                strQry = "delete from  " + strTableName + " where nFTCode  = " + objBroadcastHeader2.ScripDetail.FTCode + " and sUnqid = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.UniqueIdentifier) + "' and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.Symbol) + "'";
                // ExecuteQuery also runs the delete; any reader it returns is closed at once.
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQry);

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Values are positional: the INSERT has no column list, so their order and count
                // must match the table's columns exactly. Text fields have trailing nulls removed,
                // are mostly quote-escaped, and are placed in quotes. Single-byte flags become one
                // quoted character via Convert.ToChar, and numeric fields are appended as text.
                string strListOfValues = 2 + "," + objBroadcastHeader2.InfoFeedMsgHeader.MsgCategory + "," + 2 + "," + objBroadcastHeader2.InfoFeedMsgHeader.MsgCode + "," + objBroadcastHeader2.InfoFeedMsgHeader.MsgTimeStamp + ",'" + CCommonFunctions.RemoveTrailingNullChar(objBroadcastHeader2.InfoFeedMsgHeader.MsgVersion) + "'," + objBroadcastHeader2.InfoFeedMsgHeader.MsgLength + "," + objBroadcastHeader2.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.Instrument) + "'," + objBroadcastHeader2.ScripDetail.InstrumentId + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.Reserved1) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.Symbol) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.UniqueIdentifier) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.UnderlyingUniqueIdentifier) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.CommodityGroup) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.CommodityAsset) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.NameOfInstrument) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.OptionType) + "'," + objBroadcastHeader2.ScripDetail.StrikePrice + "," + objBroadcastHeader2.ScripDetail.ExpiryDate + "," + objBroadcastHeader2.ScripDetail.AdjustedClosingPrice + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.InstrumentName) + "'," + objBroadcastHeader2.ScripDetail.ContractMultiplier + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.UnderlyingQuantityUnit) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.ContractDescription) + "'," + objBroadcastHeader2.ScripDetail.OrderBookID + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.Reserved2) + "'," + objBroadcastHeader2.ScripDetail.ContractSize + "," + objBroadcastHeader2.ScripDetail.TradableLot + "," + objBroadcastHeader2.ScripDetail.PriceTick + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.NearMonthContract) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.FarMonthContract) + "'," + objBroadcastHeader2.ScripDetail.ContractStartDate + "," + objBroadcastHeader2.ScripDetail.ContractEndDate + "," + objBroadcastHeader2.ScripDetail.TenderStartDate + "," + objBroadcastHeader2.ScripDetail.TenderEndDate + "," + objBroadcastHeader2.ScripDetail.DeliveryStartDate + "," + objBroadcastHeader2.ScripDetail.DeliveryEndDate + "," + objBroadcastHeader2.ScripDetail.Reserved3 + ",'" + Convert.ToChar(objBroadcastHeader2.ScripDetail.MarginIndicator) + "'," + objBroadcastHeader2.ScripDetail.RegularBuyMargin + "," + objBroadcastHeader2.ScripDetail.RegularSellMargin + "," + objBroadcastHeader2.ScripDetail.SpecialBuyMargin + "," + objBroadcastHeader2.ScripDetail.SpecialSellMargin + "," + objBroadcastHeader2.ScripDetail.TenderBuyMargin + "," + objBroadcastHeader2.ScripDetail.TenderSellMargin + "," + objBroadcastHeader2.ScripDetail.DeliveryBuyMargin + "," + objBroadcastHeader2.ScripDetail.DeliverySellMargin + "," + objBroadcastHeader2.ScripDetail.LimitForAllClient + "," + objBroadcastHeader2.ScripDetail.LimitForOnlyAllClient + "," + objBroadcastHeader2.ScripDetail.LimitForOnlyAllOwn + "," + objBroadcastHeader2.ScripDetail.LimitPerClientAccount + "," + objBroadcastHeader2.ScripDetail.LimitPerOwnAccount + ",'" + Convert.ToChar(objBroadcastHeader2.ScripDetail.Reserved4) + "','" + Convert.ToChar(objBroadcastHeader2.ScripDetail.RecordDeleted) + "','" + CCommonFunctions.RemoveTrailingNullChar(objBroadcastHeader2.ScripDetail.DeliveryMonth) + "'," + objBroadcastHeader2.ScripDetail.PriceNumerator + "," + objBroadcastHeader2.ScripDetail.PriceDenominator + "," + objBroadcastHeader2.ScripDetail.GeneralNumerator + "," + objBroadcastHeader2.ScripDetail.GeneralDenominator + "," + objBroadcastHeader2.ScripDetail.RealTimeProcessFlag + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.DisplaySymbol) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.Description) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objBroadcastHeader2.ScripDetail.SpreadMonth) + "'," + objBroadcastHeader2.ScripDetail.TPPrecision + "," + objBroadcastHeader2.ScripDetail.PriceMultiplier + "," + objBroadcastHeader2.ScripDetail.StrikePriceMultiplier + "," + objBroadcastHeader2.ScripDetail.LastUpdateTime;
                // With no column list, adding or reordering a table column breaks every insert
                // until this value list is changed to match.
                strQry = "insert into " + strTableName + "  values(" + strListOfValues + " )";

                // The insert runs through the same ExecuteQuery path as the selects; a returned
                // reader is closed straight away.
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQry);

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                }
                finally
                {
                    // Frees this record's unmanaged block; every record allocates and frees its
                    // own.
                    Marshal.FreeCoTaskMem(intptrBroadCastHeader2);
                }
            }
            }
            finally
            {
                // Closes the file even if a query or conversion threw partway through, leaving the
                // rows already replaced in place.
                objFileStream.Close();
            }
            // Status 0 once every record is read; the min and max fields now describe this file.
            return 0;
        }

        #endregion
    }
}
