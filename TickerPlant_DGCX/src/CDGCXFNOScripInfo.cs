/*
 * Reads contract rows for one exchange segment from the DGCXFNOScripMaster table through the
 * shared data layer. It turns them into ticker-plant records, grouped record lists, expiry and
 * strike lists, or single filled objects, and it also applies incremental update files to that
 * table. Every read method builds a SQL string, runs it with ExecuteQuery, walks the returned
 * OleDbDataReader row by row and closes it, and the column-to-field copy is written out in full in
 * each method that needs whole records. The reader and the query text are instance fields shared
 * by all methods, so calls on one instance must not overlap. UpdateScripMasterIncrementalFileInfo
 * records the lowest and highest update times of the file it applied, and the two temp getters
 * return them until the next such call.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    /// <summary>
    /// Apart from the shared reader and query text, the only state kept between calls is the pair
    /// of update-time bounds written by UpdateScripMasterIncrementalFileInfo. The data layer
    /// reference is taken from CDataLayer.DataLayer when an instance is constructed, and every
    /// method issues its query through it.
    /// </summary>
    public class CDGCXFNOScripInfo
    {
        /// <summary>
        /// Datalayer object
        /// </summary>
        string m_strQueryString = "";
        /// <summary>
        /// Every query in the class goes through this object. Its ExecuteQuery result is cast to
        /// OleDbDataReader. The read methods skip all processing when the result is null. The
        /// delete and insert steps of the file update close a non-null result straight away without
        /// reading it.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Reader shared by all methods. Each method stores its own reader here, reads it to the
        /// end and then closes and disposes it. A second call on the same instance made while a
        /// first one is still reading would overwrite the reference the first call is using.
        /// </summary>
        OleDbDataReader m_objDataReader;
        /// <summary>
        /// Highest LastUpdateTime found in the most recent incremental file applied by this
        /// instance. It is 0 before any file has been applied, and also after a file that held no
        /// records.
        /// </summary>
        int m_nMaxFNOTempLastUpdatetime;
        /// <summary>
        /// Lowest LastUpdateTime found in that file. While the file is being read, 0 doubles as the
        /// mark for "not set yet", so a record time of 0 is replaced by the next non-zero time.
        /// </summary>
        int m_nMinFNOTempLastUpdatetime;

        /// <summary>
        /// It will get DGCX Contract Information from DB to a Link List Node
        /// </summary>
        /// <param name="f_objLinkListDGCXFNOScripMaster">Reference to the Linklist</param>
        /// <param name="f_objTickerPlantPortFolioInfo">It's the input structure</param>
        /// <returns>0</returns>
        public short GetDGCXFNOAllInfoLinkListforQuickWatch(ref CLINKLIST f_objLinkListDGCXFNOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXScripInfo;
            // The instrument text comes from the portfolio record's null-padded byte array, with
            // the trailing nulls removed. It is placed directly into the sInst comparison of the
            // query.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // The option type has any single quote doubled by EscapeSqlLiteral so that it stays
            // inside its quoted literal. It is only used when the instrument id is 2, but it is
            // computed on every call.
            string strOptionType = EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType));
            int nInstrumentType = f_objTickerPlantPortFolioInfo.m_nInstrumentId;

            // Instrument id 2 adds the option-type filter. Any other id, including 0, matches on
            // the instrument text alone. For id 1, for example, every row whose sInst equals the
            // instrument comes back, across all expiries and strikes.
            if (nInstrumentType == 2)
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sInst = '" + strSymbol + "' and sOptType = '" + strOptionType + "'";	
             
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sInst = '" + strSymbol + "'";	
            }
            // The cast requires ExecuteQuery to hand back either an OleDbDataReader or null. Any
            // other object type would throw InvalidCastException here, before any row is read.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // With a null reader nothing is added to the output list, and the method still returns
            // 0.
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row is mapped inside its own try block. A row that fails part way is
                    // dropped silently and reading continues with the next one. A NULL in an
                    // integer column makes GetInt32 throw, and a value outside the Int16 range
                    // makes Convert.ToInt16 throw; either causes this. A dropped row is never
                    // added to the list.
                    try
                    {
                        // A new record is created for each row, because the list keeps a reference
                        // to every record added to it, and one shared object would leave all nodes
                        // holding the last row's values.
                        objTickerPlantDGCXScripInfo = new CTickerPlantDGCXFNOScripInfo();


                        // The header always gets segment 10 and instrument type 2, whatever the
                        // row's own nInstId is. The table's instrument id is stored separately in
                        // the detail structure.
                        objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10;
                        objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                        // Columns are looked up by name with GetOrdinal on every row, so the
                        // column order of the table does not matter when reading. The positional
                        // insert in UpdateScripMasterIncrementalFileInfo does depend on column
                        // order.
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // Each text column is read with GetValue, trimmed at both ends, encoded as
                        // ASCII and copied with Buffer.BlockCopy for as many bytes as the trimmed
                        // string has characters. ASCII gives exactly one byte per character, so
                        // the two counts agree. A NULL column becomes an empty string and copies
                        // nothing. A value longer than the target array makes BlockCopy throw.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        // The strike price is kept as the table's raw integer. The division by 100
                        // for display happens only in GetDGCXFNOStrikePrice.
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                        // This field and the three further down that go through Convert.ToInt16
                        // throw OverflowException for a stored value outside -32768 to 32767. In
                        // this method the per-row catch then drops the whole row.
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag =
                            Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision =
                            Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier =
                            Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier =
                            Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                        // nLstUpTm is the same column whose maximum GetDGCXFNOMaxLastUpdateTime
                        // returns. It is also the column the incremental file update fills last.
                        objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));

                        // Records are added to the third argument, which is the list
                        // GetDGCXFNOScripInfoForQuickWatch hands back to its own caller.
                        f_objFilteredLinkList.AddNode(objTickerPlantDGCXScripInfo);
                    }

                    catch (Exception)
                    {
                      
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any row matched. A search with no match is visible only as
            // an empty list.
            return 0;
        }

        /// <summary>
        /// Builds the quick-watch list for one portfolio entry. The helper fills a list created
        /// here, and the caller's reference is then pointed at that list, so the list object the
        /// caller passed in is no longer referenced through the argument.
        /// </summary>
        public short GetDGCXFNOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {
            CLINKLIST objFilteredLinkList = new CLINKLIST();
            // The rows are added to this list, and this is the list handed back to the caller.
            CLINKLIST objFilteredLinkListCommPerstile = new CLINKLIST();


            if (-1 == GetDGCXFNOAllInfoLinkListforQuickWatch(ref objFilteredLinkList, f_objTickerPlantPortFolioInfo, objFilteredLinkListCommPerstile))
            {
                CErrorLog.WriteLog("DGCXScripInfo.cs",
                    " GetDGCXFNOScripInfo()", "  GetDGCXFNOAllInfoLinkListforQuickWatch() Failed.", 39);
                return -1;
            }
            // The reference is replaced rather than the nodes copied, so the caller receives a
            // list nobody else holds, and whatever list it passed in is left unchanged.
            f_objLinkListDGCXFNOScripMaster = objFilteredLinkListCommPerstile;

            
            return 0;
        }

        /// <summary>
        /// Used to get all the available Futures and Option Expiry dates from database
        /// So that client and order processing layer can validate and select available expiry dates
        /// </summary>
        /// <param name="f_nArrayExpiryDates">Array to store the expiry dates</param>
        /// <returns>Always 0</returns>
        /// 
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch,string f_strInstrument, ref ArrayList f_nArrayExpiryDates)
        {
            // Stays 0 for any text other than the four names matched below, and the query then
            // asks for nInstId = 0. The switch on a string is exact and case sensitive, so
            // "futures" falls to the default.
            int nInstrumentType = 0;
            int nExpiryDatetemp = 0;

            switch (f_strInstrument)
            {
                case "FUTURES":
                    nInstrumentType = 1;
                    break;
                case "OPTION":
                    nInstrumentType = 2;
                    break;
                case "SPREAD":
                    nInstrumentType = 3;
                    break;
                case "SPOT": 
                    nInstrumentType = 4;
                    break;
                default:
                    break;
            }




            // With an exact match the pattern has no wildcard, so LIKE acts as equality apart from
            // any % or _ already in the symbol, since only quotes are doubled. Otherwise a
            // trailing % turns the symbol into a prefix, so AB finds ABC and ABD.
            if (f_bExactmatch)
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sDisSymbol like  '" + EscapeSqlLiteral(f_strSymbol) + "'";
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentType + " and sDisSymbol like  '" + EscapeSqlLiteral(f_strSymbol) + "%'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Expiry dates are the raw integers from nExpDate. They arrive in whatever
                    // order the database returns the rows, because the query has no ORDER BY
                    // clause.
                    nExpiryDatetemp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // ArrayList.Contains compares boxed ints by value, so each expiry is added
                    // once even when many strikes share it. Dates already present in the caller's
                    // list are not added again.
                    if (!f_nArrayExpiryDates.Contains(nExpiryDatetemp))
                        f_nArrayExpiryDates.Add(nExpiryDatetemp);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Returns two collections by appending them to the caller's list. The first is an
        /// ArrayList of strike prices as text, and the second is a Hashtable from that text back to
        /// the table's integer. Both are appended after whatever the list already holds.
        /// </summary>
        public short GetDGCXFNOStrikePrice(string f_strSymbol, string f_strInstrument,string f_strOptionType,int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            ArrayList nArraytemp = new ArrayList();
            Hashtable objTemp = new Hashtable();
            int nStrikePricetemp = 0;

            // The display symbol is matched with LIKE but no wildcard is added. Rows come back
            // ordered by the integer strike, so the text list is built in ascending strike order.
            m_strQueryString = "select * from DGCXFNOScripMaster where sOptType = '" + EscapeSqlLiteral(f_strOptionType) + "' and sDisSymbol like  '" + EscapeSqlLiteral(f_strSymbol) + "' and nExpDate = "+f_nExpiryDate +" order by nStkPrice";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nStrikePricetemp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));

                    // Dividing by 1.0 makes the value a double, and rounding to four places leaves
                    // a whole number unchanged. Multiplying by 0.01 shifts it two places, so 12345
                    // becomes 123.45. The format string then gives 123.4500, using the current
                    // culture's decimal separator.
                    double strikeprice = (Math.Round(nStrikePricetemp / 1.0, 4)) * 0.01;
                    string strikepricestr = strikeprice.ToString("0.0000");
                    // Duplicates are detected on the formatted text, so two integers that format
                    // the same keep only the first. The same test also keeps Hashtable.Add from
                    // throwing on a repeated key.
                    if (!nArraytemp.Contains(strikepricestr))
                    {
                        nArraytemp.Add(strikepricestr);
                        objTemp.Add(strikepricestr, nStrikePricetemp);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Both collections are appended even when the reader was null or no row matched. The
            // caller therefore always finds the text list and the map at the two new positions,
            // possibly empty.
            f_nArrayStrikePrices.Add(nArraytemp);
            f_nArrayStrikePrices.Add(objTemp);
            return 0;
        }
        /// <summary>
        /// Same shape as GetDGCXFNOScripInfoForQuickWatch, but it uses GetDGCXAllInfoLinkList. That
        /// helper also filters by code symbol and optionally by expiry, and has no per-row catch,
        /// so a bad row ends the call with an exception instead of being skipped.
        /// </summary>
        public short GetDGCXFNOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {
            CLINKLIST objFilteredLinkList = new CLINKLIST();
            CLINKLIST objFilteredLinkListCommPerstile = new CLINKLIST();

            
            if (-1 == GetDGCXAllInfoLinkList(ref objFilteredLinkList, f_objTickerPlantPortFolioInfo, objFilteredLinkListCommPerstile))
            {
                CErrorLog.WriteLog("DGCXScripInfo.cs",
                    " GetDGCXFNOScripInfo()", "  GetDGCXAllInfoLinkList() Failed.", 39);
                return -1;
                
            }
            // On success the caller's reference is pointed at the list just filled, and the list
            // it passed in is not changed.
            f_objLinkListDGCXFNOScripMaster = objFilteredLinkListCommPerstile;
            return 0;
        }

        /// <summary>
        /// It will get DGCX Contract Information from DB to a Link List Node
        /// </summary>
        /// <param name="f_objLinkListDGCXFNOScripMaster">Reference to the Linklist</param>
        /// <param name="f_objTickerPlantPortFolioInfo">It's the input structure</param>
        /// <returns>0</returns>
    
        public short GetDGCXAllInfoLinkList(ref CLINKLIST f_objLinkListDGCXFNOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXScripInfo;
            // Instrument, option type and code symbol come from null-padded byte arrays in the
            // portfolio record, with trailing nulls removed before they go into the query.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType));
            string strcodesymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // The expiry is turned into text so it can be compared with "0" and appended directly
            // to the query.
            string strexpirydate = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();

            int nInstrumentID = 0;

            // The instrument text chooses the id, so the nInstId filter is non-zero only when the
            // text is one of the four names. OPTION gives 2, FUTURES 1, SPREAD 3 and SPOT 4. Any
            // other text gives 0 while still being used as the sInst value.
            switch (strSymbol)
            {
                case "FUTURES":
                    nInstrumentID = 1;
                    break;
                case "OPTION":
                    nInstrumentID = 2;
                    break;
                case "SPREAD":
                    nInstrumentID = 3;
                    break;
                case "SPOT":
                    nInstrumentID = 4;
                    break;
                default:
                    break;
            }
            // There are four query shapes. Id 2 adds the option type, a non-zero expiry adds an
            // exact nExpDate match, and the code symbol is always a prefix on sDisSymbol. For
            // example, OPTION with expiry 0 and code symbol AB selects every option row of that
            // option type whose display symbol starts with AB.
            if (nInstrumentID == 2)
            {
                // An expiry of 0 means any expiry, so the nExpDate condition is left out of the
                // query.
                if (strexpirydate != "0")
                {
                    m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentID + " and sInst = '" + strSymbol + "' and sOptType = '" + strOptionType + "' and sDisSymbol like '" + strcodesymbol + "%' and nExpDate = " + strexpirydate;
                }
                else
                {
                    m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentID + " and sInst = '" + strSymbol + "' and sOptType = '" + strOptionType + "' and sDisSymbol like '" + strcodesymbol + "%'";
                }
            }
            else if (strexpirydate != "0")
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentID + " and sInst = '" + strSymbol + "' and sDisSymbol like '" + strcodesymbol + "%' and nExpDate = " + strexpirydate;
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where nInstId = " + nInstrumentID + " and sInst = '" + strSymbol + "' and sDisSymbol like '" + strcodesymbol + "%'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // With a null reader the try block is never entered, nothing is added, and the method
            // returns 0.
            if (m_objDataReader != null)
            {
                // Unlike the quick-watch version there is no per-row catch, so one bad row throws
                // out of the method. The finally block still closes the reader.
                try
                {
                // Each row is mapped field by field in the same way as in
                // GetDGCXFNOAllInfoLinkListforQuickWatch, and the new record is appended to the
                // third argument.
                while (m_objDataReader.Read())
                {
                    objTickerPlantDGCXScripInfo = new CTickerPlantDGCXFNOScripInfo();

                
                    objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10;
                    objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    // sDisSymbol is the column the query matched by prefix. The full stored value
                    // is copied here, not the prefix the caller gave.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));

                    // The list is not cleared here, so any nodes it already held stay alongside
                    // the new records.
                    f_objFilteredLinkList.AddNode(objTickerPlantDGCXScripInfo);
                }
                }
                finally
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Reached only when every row was mapped without an exception; otherwise the exception
            // leaves the method after the finally block.
            return 0;
        }

        /// <summary>
        /// Groups futures rows, nInstId 1, by display symbol. Each group is a SortedList from
        /// expiry date to the first record read with that date. The output list is cleared and
        /// refilled with one node per group. The nodes hold SortedList objects, not scrip records,
        /// so code reading the list has to cast accordingly.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {
            // Working variable for the current group. It is reassigned on every futures row to
            // either an existing group or a new one.
            SortedList<int, CTickerPlantDGCXFNOScripInfo> objSortedList = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXScripInfo;
            // Hashtable from the trimmed display symbol to that symbol's SortedList of records
            // keyed by expiry. Its values become the nodes of the output list.
            Hashtable objSortedList1 = new Hashtable();
            string strDisplaySymbol = "";


            // Reads the whole table. Rows of every instrument id are fully mapped, and only
            // afterwards are the non-futures rows left out of the grouping.
            m_strQueryString = "select * from DGCXFNOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new record per row, because the sorted lists keep references to the
                    // records they store.
                    objTickerPlantDGCXScripInfo = new CTickerPlantDGCXFNOScripInfo();


                    objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10;
                    objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    // The expiry read here later becomes the record's key inside its display
                    // symbol's group.
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    // This byte array is read back below to form the group key, so the key is the
                    // trimmed sDisSymbol text.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    // Only instrument id 1 rows are grouped. Rows with any other id have been
                    // mapped but are dropped at this point.
                    if (objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == 1)
                    {
                        // Stripping trailing nulls from the just-filled array gives back the
                        // trimmed column text. Rows with the same display symbol therefore land in
                        // the same group.
                        strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);

                        // For an existing group, the record joins it unless a record with the same
                        // expiry is already there, in which case the later row is discarded. For
                        // example, rows for AB with expiries 20, 10, 20 give the list 10 then 20,
                        // and the 20 entry is the first such row read.
                        if (objSortedList1.Contains(strDisplaySymbol))
                        {
                            objSortedList = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            objSortedList = (SortedList<int, CTickerPlantDGCXFNOScripInfo>)objSortedList1[strDisplaySymbol];

                            if (!objSortedList.ContainsKey(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objSortedList.Add(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXScripInfo);
                            }
                            // This stores the same object the Hashtable already held, since
                            // SortedList is a reference type, so the Add above has already changed
                            // the stored group.
                            objSortedList1[strDisplaySymbol] = objSortedList;

                           
                        }
                        else
                        {
                            // For a new symbol, a one-entry list is created and stored under that
                            // symbol, so every group holds at least one record.
                            objSortedList = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            if (!objSortedList.ContainsKey(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objSortedList.Add(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXScripInfo);
                            }
                            objSortedList1[strDisplaySymbol] = objSortedList;

                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The caller's list is emptied only after reading ends. If the reader was null, the
            // list is still cleared and is left empty.
            f_objLinkListDGCXFNOScripMaster.DeleteAllNodes();

            // Hashtable enumeration order is not defined, so groups reach the list in no
            // particular symbol order. Inside each group, records are in ascending expiry order.
            IDictionaryEnumerator en = objSortedList1.GetEnumerator();
            while (en.MoveNext())
            {
                f_objLinkListDGCXFNOScripMaster.AddNode(en.Value);
            }

            return 0;
        }

        /// <summary>
        /// Same grouping as GetContractTypeRecords, limited to display symbols that equal
        /// f_strSymbol or, when f_bExactmatch is false, start with it.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
        {
            SortedList<int, CTickerPlantDGCXFNOScripInfo> objSortedList = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXScripInfo;
            Hashtable objSortedList1 = new Hashtable();
            string strDisplaySymbol = "";
            // An exact match uses LIKE without a wildcard, while the other branch appends % so the
            // text acts as a prefix. In both cases only single quotes are doubled.
            if (f_bExactmatch)
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + EscapeSqlLiteral(f_strSymbol) + "'";
            }
            else
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + EscapeSqlLiteral(f_strSymbol) + "%'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantDGCXScripInfo = new CTickerPlantDGCXFNOScripInfo();


                    objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10;
                    objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    // nExpDate supplies the key under which this record is stored inside its
                    // symbol's SortedList.
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    // The display symbol copied here is the value read back below as the group
                    // key.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()).ToCharArray()), 0, objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    // Rows whose nInstId is not 1 are mapped but never grouped. A matching symbol
                    // that has only option rows therefore yields no node.
                    if (objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == 1)
                    {
                        strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);

                        if (objSortedList1.Contains(strDisplaySymbol))
                        {
                            objSortedList = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            objSortedList = (SortedList<int, CTickerPlantDGCXFNOScripInfo>)objSortedList1[strDisplaySymbol];

                            // Among duplicate expiries within one symbol, the first row returned
                            // by the reader is kept. With no ORDER BY, which row that is depends
                            // on the database's row order.
                            if (!objSortedList.ContainsKey(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objSortedList.Add(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXScripInfo);
                            }
                            objSortedList1[strDisplaySymbol] = objSortedList;


                        }
                        else
                        {
                            objSortedList = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                            if (!objSortedList.ContainsKey(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate))
                            {
                                objSortedList.Add(objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate, objTickerPlantDGCXScripInfo);
                            }
                            objSortedList1[strDisplaySymbol] = objSortedList;

                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Clearing happens even when nothing matched, so an unmatched symbol leaves the caller
            // with an empty list.
            f_objLinkListDGCXFNOScripMaster.DeleteAllNodes();

            IDictionaryEnumerator en = objSortedList1.GetEnumerator();
            // One node is added per display symbol, and each node's value is that symbol's
            // SortedList of records ordered by expiry.
            while (en.MoveNext())
            {
                f_objLinkListDGCXFNOScripMaster.AddNode(en.Value);
            }

            return 0;
        }

        /// <summary>
        /// Looks up one contract by display symbol and instrument type, plus expiry, option type
        /// and strike depending on the type. It copies the matching row's columns into the object
        /// the caller passed. Nothing is written when no row matches. If several rows match, each
        /// overwrites the previous, so the final row's values remain.
        /// </summary>
        public short GetDGCXFNOQuickWatch(string f_strSymbol,
                                             int f_nExpiryDate,
                                             string f_strInstrumentType,
                                             string f_strOptionType,
                                             string f_strStrikePrice,
                                            ref CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXScripInfo)
        {

            // Text other than the four names leaves 0. That value takes the last branch and
            // queries nInstId = 0 with the given expiry.
            int nInstrumentType = 0;
            switch (f_strInstrumentType)
            {
                case "FUTURES":
                    nInstrumentType = 1;
                    break;
                case "OPTION":
                    nInstrumentType = 2;
                    break;
                case "SPREAD":
                    nInstrumentType = 3;
                    break;
                case "SPOT": 
                    nInstrumentType = 4;
                    break;
                default:
                    break;
            }
            // SPOT rows are matched on display symbol and instrument id only; expiry, option type
            // and strike are not used.
            if (nInstrumentType == 4)
            {
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + EscapeSqlLiteral(f_strSymbol) + "' and nInstId = " + nInstrumentType;
            }
            else if (nInstrumentType == 2)
            {
                decimal dStrikePrice;
                // The strike text is parsed with the invariant culture and written back in
                // invariant form, so only a plain number reaches the query. "12345" stays 12345
                // and "1,234.5" becomes 1234.5. Text that does not parse turns into NULL, and an
                // equality test with NULL is never true in standard SQL, so no row is read.
                string strStrikePrice = decimal.TryParse(f_strStrikePrice, NumberStyles.Number, CultureInfo.InvariantCulture, out dStrikePrice)
                                            ? dStrikePrice.ToString(CultureInfo.InvariantCulture) : "NULL";
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + EscapeSqlLiteral(f_strSymbol) + "' and nInstId = " +
                                    nInstrumentType + " and sOptType = '" + EscapeSqlLiteral(f_strOptionType) + "' and nStkPrice = " + strStrikePrice +
                                    " and nExpDate = " + f_nExpiryDate;
            }
            else
            {
                // FUTURES, SPREAD and unknown type text all match on display symbol, instrument id
                // and exact expiry.
                m_strQueryString = "select * from DGCXFNOScripMaster where sDisSymbol like '" + EscapeSqlLiteral(f_strSymbol) + "' and nInstId = " +
                                nInstrumentType + " and nExpDate = " + f_nExpiryDate ;
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Fields are written directly into the caller's object. Text fields copy only
                    // the new value's bytes, so bytes past that length keep whatever the arrays
                    // held before the call. A freshly created object therefore gives cleanly
                    // terminated text.
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10;
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    // Unlike the quick-watch list method, nothing here catches conversion errors.
                    // A NULL integer column or an Int16 overflow throws to the caller before the
                    // reader is closed.
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether a row was found or not, so the caller can tell a miss only from
            // the object's contents.
            return 0;
        }

        /// <summary>
        /// Fills the passed object from the row identified by FT code, symbol and unique
        /// identifier. As in GetDGCXFNOQuickWatch, a missing row leaves the object untouched, and
        /// several matching rows leave the last one's values.
        /// </summary>
        public short GetDGCXFNOScripInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol,
                                        CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXScripInfo)
        {
            // The symbol and identifier come from null-padded byte arrays and are compared with
            // LIKE without wildcards, so the test acts as equality unless the values themselves
            // contain % or _.
            m_strQueryString = "select * from DGCXFNOScripMaster where nFTCode = " + f_nFTCode +
                                " and sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) +
                                "' and sUnqId like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The header constants are the same segment 10 and type 2 that every record
                    // built in this class receives.
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10;
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv1")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    // The unique identifier is copied back from the row, so the object carries the
                    // stored value, trimmed, rather than the caller's bytes.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndUnqId")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommAsset")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmOfInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAdClPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstNm")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnQtyUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConDescr")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrdBookId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sReserv2")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConSize"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradeLot"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNearMCon")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFarMCon")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nReserv3"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSpcSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelBuyMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelSelMar"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtAllCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtOnlOwn"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerCli"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLmtPerOwn"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcDenom"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenNum"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGenDenom"));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRelPrcFlg")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()).ToCharArray()), 0, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrc")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier =
                        Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Used to get all the available Futures and Option Expiry dates from database
        /// So that client and order processing layer can validate and select available expiry dates
        /// </summary>
        /// <param name="f_nSortedListExpiryDates">Sorted list has the expiry date as the key and unique identifier and delivery start date as value</param>
        /// <returns>Always 0</returns>
        public short GetExpiryDates(byte[] f_btUniqueIdentifier, ref SortedList f_nSortedListExpiryDates)
        {
            // Selects every row with this unique identifier, whatever its instrument id, so
            // futures and options that share the identifier all contribute expiries.
            m_strQueryString = "select * from DGCXFNOScripMaster where sUnqId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Value stored for each expiry. Element 0 is the caller's own identifier
                    // array, the same reference in every entry, and element 1 is the row's
                    // delivery start date.
                    object[] objKey = new object[2];
                    objKey[0] = f_btUniqueIdentifier;
                    objKey[1] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                   
                    int expirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                 
                    // SortedList keeps its keys in ascending order, so entries come out sorted by
                    // expiry. A repeated expiry keeps the first row's data: rows (expiry 30,
                    // delivery 35) then (30, 36) store only 30 with delivery 35.
                    if (!f_nSortedListExpiryDates.Contains(expirydate))
                    {
                        f_nSortedListExpiryDates.Add(expirydate,objKey);
                    }
                   

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Like GetExpiryDates with an identifier, but it selects futures rows, nInstId 1, for a
        /// symbol. Each entry stores the row's own unique identifier instead of the caller's array.
        /// </summary>
        public short GetExpiryDatesForSymbol(byte[] f_btSymbol, ref SortedList f_nSortedListExpiryDates)
        {
            m_strQueryString = "select * from DGCXFNOScripMaster where ssymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "' AND nInstId = 1";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    object[] objKey = new object[2];

                    int expirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // A new 65-byte array per row holds the identifier, so each entry keeps its
                    // own bytes, zero padded past the text. An identifier longer than 65
                    // characters makes BlockCopy throw.
                    byte[] btUniqueIdentifier = new byte[65];
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sunqid")).ToString().Trim()).ToCharArray()), 0, btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sunqid")).ToString().Trim().Length);

                    objKey[0] = btUniqueIdentifier;
                    objKey[1] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));

                    // The first row per expiry wins, and an expiry already in the caller's list
                    // keeps its existing value.
                    if (!f_nSortedListExpiryDates.Contains(expirydate))
                    {
                        f_nSortedListExpiryDates.Add(expirydate, objKey);
                    }


                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
      
        /// <summary>
        /// Gets the instrumentid
        /// </summary>
        /// <param name="f_strDGCXKey">Pipe separated contract key holding FTCode, UniqueIdentifier and Symbol at positions 2, 3 and 4</param>
        /// <param name="f_nInstrumentID">Receives the instrument id</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetFNOInstrumentID(string f_strDGCXKey, ref int f_nInstrumentID)
        {
            string strdgcxkey = f_strDGCXKey;
            // Fields are split on '|' and read by position, so the key needs at least five fields.
            // "x|y|7|U1|S1" gives FT code 7, identifier U1 and symbol S1. Fewer fields throw
            // IndexOutOfRangeException, and a non-numeric third field throws FormatException from
            // Convert.ToInt32.
            string[] strarrycontractsplit = strdgcxkey.Split('|');
            int nFTCode = Convert.ToInt32(strarrycontractsplit[2].ToString());
            string sunqid = strarrycontractsplit[3].ToString();
            string ssymbol = strarrycontractsplit[4].ToString();

            // Identifier and symbol are compared with =, not LIKE as in the other lookups by the
            // same three values. The FT code is appended as a number.
            m_strQueryString = "select * from DGCXFNOScripMaster where sUnqId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(sunqid) + "' and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(ssymbol) + "' and nFTCode = " + nFTCode;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // If several rows match, the last row's instrument id is the one kept.
                    f_nInstrumentID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // 0 is the failure signal, so the caller's variable should hold 0 on entry. A non-zero
            // value passed in comes back unchanged, with result 0, when no row matches.
            if (f_nInstrumentID == 0)
                return -1;
            return 0;
        }

        /// <summary>
        /// Copies the instrument text, the tender and delivery periods, the contract start date and
        /// the tick size of the matching contract into the quote object. Other fields of that
        /// object are left as they were, and a missing row changes nothing.
        /// </summary>
        public short GetDGCXFNOGetQuoteScripDataInfo(int f_nFTCode, byte[] f_btSymbol, byte[] f_btUniqueIdentifier,
                                                                    ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            

            m_strQueryString = "select * from DGCXFNOScripMaster where nFTCode = " + f_nFTCode +
                                " and sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) +
                                "' and sUnqId like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The name field is filled from the sInst column, trimmed and ASCII encoded in
                    // the same way as the scrip records.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().ToCharArray()), 0,
                      f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenStDate"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenEdDate"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryEndDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEdDate"));
                    f_objGetQuoteScripDataInfo.m_nContractStartDate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDate"));
                    // The tick size is the raw nPrcTick integer, copied without any scaling.
                    f_objGetQuoteScripDataInfo.m_nTickSize =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcTick"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /// <summary>
        /// It'll return maximum lastupdate time in db
        /// </summary>
        /// <returns>Max Lastupdate time</returns>
        public int GetDGCXFNOMaxLastUpdateTime()
        {
            // This method keeps its query in a local variable, so m_strQueryString still holds the
            // text of the previous query.
            string strMaxFNOLastUpdateTime = "";
            int nMaxFNOLastUpdateTime = 0;

            // MAX over an empty table, or over a column holding only NULLs, returns one row with
            // NULL. The IsDBNull test turns that into a result of 0, and a null reader also gives
            // 0.
            strMaxFNOLastUpdateTime = "select max(nLstUpTm) as maxtime from DGCXFNOScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strMaxFNOLastUpdateTime);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxFNOLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
               
                 m_objDataReader.Close();
                 m_objDataReader.Dispose();
            }



            return nMaxFNOLastUpdateTime;

        }
        /// <summary>
        /// It'll return Max LastUpdateTime
        /// </summary>
        /// <returns>m_nMaxFNOTempLastUpdatetime</returns>
        public int GetDGCXFNOTempMaxLastUpdateTime()
        {
            // Value from the most recent UpdateScripMasterIncrementalFileInfo call on this
            // instance; 0 before the first call or after an empty file.
            return m_nMaxFNOTempLastUpdatetime;
        }
        /// <summary>
        /// It'll return Min LastUpdateTime
        /// </summary>
        /// <returns>m_nMinFNOTempLastUpdatetime</returns>
        public int GetDGCXFNOTempMinLastUpdateTime()
        {
            // Lowest update time of that same file. It is 0 only when the file was empty or every
            // record carried time 0.
            return m_nMinFNOTempLastUpdatetime;
        }
        /// <summary>
        /// Get the file size and calculates whether they are multiple of tagInfoFeedDGCXFNOScripInfo
        /// </summary>
        /// <param name="f_nFileSize">Stores the file size</param>
        /// <returns>0 for sucess, -1 for failure </returns>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A file passes when its size is a whole multiple of the marshalled record size. If
            // the record marshals to 500 bytes, 1500 gives 0 and 1501 gives -1. An empty file
            // passes too, since 0 % n is 0. The same size is the read buffer length in
            // UpdateScripMasterIncrementalFileInfo.
            if (f_nFileSize % Marshal.SizeOf(default(tagInfoFeedDGCXFNOScripInfo)) == 0)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Reads the incremental DGCX update file record by record and, for each record,
        /// deletes the matching row from the DB and inserts the received one.
        /// </summary>
        /// <param name="f_strFileName"> it's Incremental DGCX update file .</param>
        /// <returns>Always 0</returns>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            string strQuery = "";
            // Rows are replaced in the same table every read method queries, so changes show up in
            // later lookups on any instance.
            string strTableName = "DGCXFNOScripMaster";
            // Reset on every call, then set from the records read, so the getters give the
            // file's time range.
            m_nMaxFNOTempLastUpdatetime = 0;
            m_nMinFNOTempLastUpdatetime = 0;

            strQuery = "";
            // The path is relative, so the folder is resolved against the process's current
            // directory and created there on first use.
            string strDirectoryname = "MarketViewTerminalMasters";
            if(null != strDirectoryname && !Directory.Exists(strDirectoryname))
            {
                Directory.CreateDirectory(strDirectoryname);
            }
            // Adds a backslash before the file name, so MarketViewTerminalMasters and x.dat join
            // into MarketViewTerminalMasters\x.dat.
            if (!strDirectoryname.EndsWith("\\")) strDirectoryname = strDirectoryname + "\\";
            string strFileName = strDirectoryname + f_strFileName;
                                       
            // A missing file is created empty. The loop then reads nothing, no row changes, and
            // both time bounds stay 0.
            if (!File.Exists(strFileName))
            {
                FileStream objFileStream = new FileStream(strFileName, FileMode.CreateNew);
                objFileStream.Close();
            }
            // The file is opened read-only, and the outer finally closes it even when a query or
            // marshalling step throws.
            FileStream objFileStreamReader = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            try
            {
            // The buffer holds exactly one marshalled record and is reused for every read, so each
            // pass overwrites the previous record's bytes.
            byte[] btbytedatarcvd = new byte[Marshal.SizeOf(default(tagInfoFeedDGCXFNOScripInfo))];
            // The loop runs while Read returns any bytes at all. A short final read, as with a
            // size that is not a multiple of the record size, still goes through the loop with the
            // rest of the buffer holding bytes from the previous record. CheckFileSizeIntegrity
            // tests for exactly that size condition.
            while (objFileStreamReader.Read(btbytedatarcvd, 0, btbytedatarcvd.Length) > 0)
            {
                tagInfoFeedDGCXFNOScripInfo objInfoFeedDGCXScripInfoTemp = default(tagInfoFeedDGCXFNOScripInfo);
                // Unmanaged buffer for this record's bytes. It is freed in the finally block, also
                // when either query throws.
                IntPtr ptrDGCXScrip = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedDGCXScripInfoTemp));
                try
                {
                // The raw bytes are copied into unmanaged memory and marshalled into the struct,
                // which turns the fixed record layout of the file into managed fields.
                Marshal.Copy(btbytedatarcvd, 0, ptrDGCXScrip, Marshal.SizeOf(objInfoFeedDGCXScripInfoTemp));
                object objPsDGCXScripStruct = Marshal.PtrToStructure(ptrDGCXScrip, objInfoFeedDGCXScripInfoTemp.GetType());
                objInfoFeedDGCXScripInfoTemp = (tagInfoFeedDGCXFNOScripInfo)objPsDGCXScripStruct;
                // DestroyStructure releases any unmanaged memory the struct's fields point to; the
                // block itself is freed in the finally below.
                Marshal.DestroyStructure(ptrDGCXScrip, objInfoFeedDGCXScripInfoTemp.GetType());
                // Tracks the file's update-time range across records. Times 50, 30, 70 give max 70
                // and min 30. Because 0 marks an unset minimum, times 0 then 40 end with min 40
                // and max 40.
                if (objInfoFeedDGCXScripInfoTemp.ScripDetail.LastUpdateTime > m_nMaxFNOTempLastUpdatetime)
                {
                    m_nMaxFNOTempLastUpdatetime = objInfoFeedDGCXScripInfoTemp.ScripDetail.LastUpdateTime;
                }
                if (m_nMinFNOTempLastUpdatetime == 0 || objInfoFeedDGCXScripInfoTemp.ScripDetail.LastUpdateTime < m_nMinFNOTempLastUpdatetime)
                {
                    m_nMinFNOTempLastUpdatetime = objInfoFeedDGCXScripInfoTemp.ScripDetail.LastUpdateTime;
                }
                //Add/Modify/Delete
                strQuery = "delete from  " + strTableName + " where nFTCode  = " + objInfoFeedDGCXScripInfoTemp.ScripDetail.FTCode + " and sUnqid = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.UniqueIdentifier) + "' and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.Symbol) + "'";
                // The delete always runs before the insert. A key not yet in the table simply gets
                // inserted, while a known key has its row replaced by the file's version. The key
                // is FT code, unique identifier and symbol.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
                if (m_objDataReader != null)
                {                    
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Values are positional, with no column list, so their order must follow the
                // table's column order exactly. The first and third values are the literal 2, and
                // the header's category and code fill the second and fourth. MarginIndicator,
                // Reserved4 and RecordDeleted are each stored as a one-character string.
                String strValue = Convert.ToInt16(2) + "," + objInfoFeedDGCXScripInfoTemp.InfoFeedMsgHeader.MsgCategory + ","
                   + Convert.ToInt16(2) + "," + objInfoFeedDGCXScripInfoTemp.InfoFeedMsgHeader.MsgCode + "," + objInfoFeedDGCXScripInfoTemp.InfoFeedMsgHeader.MsgTimeStamp + ",'" + EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(objInfoFeedDGCXScripInfoTemp.InfoFeedMsgHeader.MsgVersion)) + "'," +
                   objInfoFeedDGCXScripInfoTemp.InfoFeedMsgHeader.MsgLength + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.FTCode + ",'"
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.Instrument) + "'," + objInfoFeedDGCXScripInfoTemp.ScripDetail.InstrumentId + ",'" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.Reserved1) + "','" +
                   CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.Symbol) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.UniqueIdentifier) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.UnderlyingUniqueIdentifier) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.CommodityGroup) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.CommodityAsset) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.NameOfInstrument) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.OptionType) + "'," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.StrikePrice + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.ExpiryDate + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.AdjustedClosingPrice + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.InstrumentName) + "'," + objInfoFeedDGCXScripInfoTemp.ScripDetail.ContractMultiplier + ",'" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.UnderlyingQuantityUnit) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.ContractDescription) + "'," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.OrderBookID + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.Reserved2) + "'," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.ContractSize + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.TradableLot + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.PriceTick + ",'" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.NearMonthContract) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.FarMonthContract) + "'," + objInfoFeedDGCXScripInfoTemp.ScripDetail.ContractStartDate + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.ContractEndDate + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.TenderStartDate + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.TenderEndDate + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.DeliveryStartDate + ","
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.DeliveryEndDate + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.Reserved3 + ",'" + EscapeSqlLiteral(Convert.ToChar(objInfoFeedDGCXScripInfoTemp.ScripDetail.MarginIndicator).ToString()) + "'," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.RegularBuyMargin + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.RegularSellMargin + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.SpecialBuyMargin + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.SpecialSellMargin + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.TenderBuyMargin + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.TenderSellMargin + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.DeliveryBuyMargin + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.DeliverySellMargin + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.LimitForAllClient + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.LimitForOnlyAllClient + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.LimitForOnlyAllOwn + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.LimitPerClientAccount + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.LimitPerOwnAccount + ",'" + EscapeSqlLiteral(Convert.ToChar(objInfoFeedDGCXScripInfoTemp.ScripDetail.Reserved4).ToString()) + "','" 
                   + EscapeSqlLiteral(Convert.ToChar(objInfoFeedDGCXScripInfoTemp.ScripDetail.RecordDeleted).ToString()) + "','" 
                   + EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(objInfoFeedDGCXScripInfoTemp.ScripDetail.DeliveryMonth)) + "'," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.PriceNumerator + ","
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.PriceDenominator + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.GeneralNumerator + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.GeneralDenominator + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.RealTimeProcessFlag + ",'" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.DisplaySymbol) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.Description) + "','" 
                   + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedDGCXScripInfoTemp.ScripDetail.SpreadMonth) + "'," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.TPPrecision + "," 
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.PriceMultiplier + ","
                   + objInfoFeedDGCXScripInfoTemp.ScripDetail.StrikePriceMultiplier + "," + objInfoFeedDGCXScripInfoTemp.ScripDetail.LastUpdateTime;
                // The record is inserted whatever its RecordDeleted byte holds; that byte is only
                // stored in its column with the row.
                strQuery = "insert into " + strTableName + "  values(" + strValue + " )";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                }
                finally
                {
                    // Freed once per record, after both queries finish or after an exception in
                    // either, before the next record is read.
                    Marshal.FreeCoTaskMem(ptrDGCXScrip);
                }
            }
            }
            finally
            {
                objFileStreamReader.Close();
            }
            // Returns 0 even when the file was empty or had just been created.
            return 0;
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal
        /// </summary>
        private static string EscapeSqlLiteral(string f_strValue)
        {
            // A null value is returned as null. Otherwise each ' becomes '', so AB'C is written as
            // AB''C and reads back as AB'C inside a quoted SQL literal.
            return f_strValue == null ? f_strValue : f_strValue.Replace("'", "''");
        }
    }
}
