/*
 * Keeps the Tullett scrip masters for five instrument types: forward FX, spot FX, money market,
 * bond and FX option. It fronts one per-type object for each type and loads incremental master
 * files into the database. Most public methods choose the per-type object from their own name, a
 * numeric instrument type or an instrument-type string, forward the call, and turn a -1 result
 * into -1, sometimes after writing an error log entry. The dispatchers keyed by enum or string
 * take a per-type static lock object from CTullettDataInfo around the call, so they run one at a
 * time with any other code that locks the same object. UpdateScripMasterIncrementalFileInfo reads
 * fixed-size binary records from a file under the MarketViewTerminalMasters folder. For each
 * record it deletes any existing row with the same key in that type's master table and then
 * inserts the record. It also tracks the lowest and highest LastUpdateTime per type, and the Temp
 * getters report these until the next load.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;
namespace TickerPlant_Tullett
{
    /// <summary>
    /// Holds five kinds of state: one per-type object for each instrument type, a Temp object of
    /// the same class for each, one linked list per type, ten integers for the LastUpdateTime
    /// ranges of the most recent file load, and the reader, query text and data layer that the
    /// loader uses. No method in the class synchronises access to its own instance fields. The only
    /// locks taken are the per-type static objects on CTullettDataInfo.
    /// </summary>
    public class CTullettScripInfo
    {
        /// <summary>
        /// One reader field serves every query in the loader. Each select, delete and insert result
        /// is closed and disposed before the field is given the next result, so at most one reader
        /// from this class is open at a time.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Holds the last SQL text built. It is reset to empty at the start of each file load and
        /// then overwritten in turn by the select, delete and insert statements for every record.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// The database access object comes from the static CDataLayer.DataLayer member when the
        /// instance is created. Every query in this class goes through its ExecuteQuery method, and
        /// the result is cast to OleDbDataReader.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        /// <summary>
        /// These five per-type objects own the scrip data. Every forwarding method below calls into
        /// exactly one of them, chosen by the method's name or by an instrument-type argument. Each
        /// field is assigned once, in the constructor.
        /// </summary>
        private CTullettFOREXFwdScripInfo m_objTullettFOREXFwdScripInfo;
        private CTullettFOREXSpotScripInfo m_objTullettFOREXSpotScripInfo;
        private CTullettMMScripInfo m_objTullettMMScripInfo;
        private CTullettBondScripInfo m_objTullettBondScripInfo;
        private CTullettFXOptionScripInfo m_objTullettFXOptionScripInfo;

        /// <summary>
        /// A second object of each per-type class, created in the constructor alongside the first.
        /// None of the forwarding methods shown here reads these.
        /// </summary>
        private CTullettFOREXFwdScripInfo m_objTempTullettFOREXFwdScripInfo;
        private CTullettFOREXSpotScripInfo m_objTempTullettFOREXSpotScripInfo;
        private CTullettMMScripInfo m_objTempTullettMMScripInfo;
        private CTullettBondScripInfo m_objTempTullettBondScripInfo;
        private CTullettFXOptionScripInfo m_objTempTullettFXOptionScripInfo;

        /// <summary>
        /// One linked list per instrument type, each created empty in the constructor.
        /// </summary>
        private CLINKLIST m_objLinkListForTempSpotRecords;
        private CLINKLIST m_objLinkListForTempFWDRecords;
        private CLINKLIST m_objLinkListForTempMMRecords;
        private CLINKLIST m_objLinkListForTempBondRecords;
        private CLINKLIST m_objLinkListForTempFXOptionRecords;

        /// <summary>
        /// These hold the LastUpdateTime range for each instrument type from the most recently
        /// loaded file. The WD pair is filled by the enmFWD branch of
        /// UpdateScripMasterIncrementalFileInfo, and each other pair by its matching branch. All
        /// ten are set to 0 at the start of every load, so a pair stays 0 when the file holds no
        /// record of that type.
        /// </summary>
        private int m_nMaxWDTempLastUpdatetime;
        private int m_nMinWDTempLastUpdatetime;
        private int m_nMaxSpotTempLastUpdatetime;
        private int m_nMinSpotTempLastUpdatetime;
        private int m_nMaxMMTempLastUpdatetime;
        private int m_nMinMMTempLastUpdatetime;
        private int m_nMaxBondTempLastUpdatetime;
        private int m_nMinBondTempLastUpdatetime;
        private int m_nMaxFXOptionTempLastUpdatetime;
        private int m_nMinFXOptionTempLastUpdatetime;

        /// <summary>
        /// Gets WD TempMaxLastUpdateTime.
        /// </summary>
        /// <returns>WD TempMaxLastUpdateTime</returns>
        public int GetWDTempMaxLastUpdateTime()
        {
            // Returns the highest forward LastUpdateTime from the last file load, or 0 if no load
            // has run or the file had no forward record. GetTulletFOREXFWDMaxLastUpdateTime is
            // different: it asks the forward object, while this reports only the range of the last
            // incremental file.
            return m_nMaxWDTempLastUpdatetime;
        }
        /// <summary>
        /// Gets WD TempMinLastUpdateTime.
        /// </summary>
        /// <returns>WD TempMinLastUpdateTime</returns>
        public int GetWDTempMinLastUpdateTime()
        {
            // Returns the lowest forward LastUpdateTime from the last file load. It is 0 before
            // any load, and 0 when the file had no forward record.
            return m_nMinWDTempLastUpdatetime;
        }
        /// <summary>
        /// Gets Spot TempMaxLastUpdateTime.
        /// </summary>
        /// <returns>Spot TempMaxLastUpdateTime</returns>
        public int GetSpotTempMaxLastUpdateTime()
        {
            // The spot version of the forward getter: the highest spot LastUpdateTime from the
            // last file load, or 0 if none was read.
            return m_nMaxSpotTempLastUpdatetime;
        }
        /// <summary>
        /// Gets Spot TempMinLastUpdateTime.
        /// </summary>
        /// <returns>Spot TempMinLastUpdateTime</returns>
        public int GetSpotTempMinLastUpdateTime()
        {
            // Returns the lowest spot LastUpdateTime from the last load, set by the enmSPOT branch
            // of the loader. It is 0 when no spot record was read.
            return m_nMinSpotTempLastUpdatetime;
        }
        /// <summary>
        /// Gets MM TempMaxLastUpdateTime.
        /// </summary>
        /// <returns>MM TempMaxLastUpdateTime</returns>
        public int GetMMTempMaxLastUpdateTime()
        {
            // Returns the highest money market LastUpdateTime from the last load. The enmMM branch
            // of the loader widens it record by record.
            return m_nMaxMMTempLastUpdatetime;
        }
        /// <summary>
        /// Gets MM TempMinLastUpdateTime.
        /// </summary>
        /// <returns>MM TempMinLastUpdateTime</returns>
        public int GetMMTempMinLastUpdateTime()
        {
            // Returns the lowest money market LastUpdateTime from the last load, or 0 if the file
            // had no MM record.
            return m_nMinMMTempLastUpdatetime;
        }
        /// <summary>
        /// Gets Bond TempMaxLastUpdateTime.
        /// </summary>
        /// <returns>Bond TempMaxLastUpdateTime</returns>
        public int GetBondTempMaxLastUpdateTime()
        {
            // Returns the highest bond LastUpdateTime from the last load, filled by the enmBOND
            // branch of the loader.
            return m_nMaxBondTempLastUpdatetime;
        }
        /// <summary>
        /// Gets Bond TempMinLastUpdateTime.
        /// </summary>
        /// <returns>Bond TempMinLastUpdateTime</returns>
        public int GetBondTempMinLastUpdateTime()
        {
            // Returns the lowest bond LastUpdateTime from the last load. It starts at 0 and is
            // seeded by the first bond record read.
            return m_nMinBondTempLastUpdatetime;
        }
        /// <summary>
        /// Gets FXOption TempMaxLastUpdateTime.
        /// </summary>
        /// <returns>FXOption TempMaxLastUpdateTime</returns>
        public int GetFXOptionTempMaxLastUpdateTime()
        {
            // Returns the highest FX option LastUpdateTime from the last load, filled by the
            // enmFXOPTION branch of the loader.
            return m_nMaxFXOptionTempLastUpdatetime;
        }
        /// <summary>
        /// Gets FXOption TempMinLastUpdateTime.
        /// </summary>
        /// <returns>FXOption TempMinLastUpdateTime</returns>
        public int GetFXOptionTempMinLastUpdateTime()
        {
            // Returns the lowest FX option LastUpdateTime from the last load, or 0 if no FX option
            // record was read.
            return m_nMinFXOptionTempLastUpdatetime;
        }


        /// <summary>
        /// Constructor creates the scrip info objects and the temporary link lists.
        /// </summary>
        public CTullettScripInfo()
        {
            // Every per-type object and list is created here and never reassigned later in the
            // class. The forwarding methods can therefore call these fields without null checks.
            // What each object holds at first depends on its own constructor.
            m_objTullettFOREXFwdScripInfo = new CTullettFOREXFwdScripInfo();
            m_objTullettFOREXSpotScripInfo = new CTullettFOREXSpotScripInfo();
            m_objTullettMMScripInfo = new CTullettMMScripInfo();
            m_objTullettBondScripInfo = new CTullettBondScripInfo();
            m_objTullettFXOptionScripInfo = new CTullettFXOptionScripInfo();

            // These are separate instances from the five above, so nothing done through one set
            // affects the other.
            m_objTempTullettFOREXFwdScripInfo = new CTullettFOREXFwdScripInfo();
            m_objTempTullettFOREXSpotScripInfo = new CTullettFOREXSpotScripInfo();
            m_objTempTullettMMScripInfo = new CTullettMMScripInfo();
            m_objTempTullettBondScripInfo = new CTullettBondScripInfo();
            m_objTempTullettFXOptionScripInfo = new CTullettFXOptionScripInfo();

            // All five lists start empty.
            m_objLinkListForTempSpotRecords = new CLINKLIST();
            m_objLinkListForTempFWDRecords = new CLINKLIST();
            m_objLinkListForTempMMRecords = new CLINKLIST();
            m_objLinkListForTempBondRecords = new CLINKLIST();
            m_objLinkListForTempFXOptionRecords = new CLINKLIST();
        }
        /// <summary>
        /// Copies one raw feed record into a TickerPlant object, field by field. Numeric header and
        /// detail fields are assigned directly. Each fixed-width text field is copied with
        /// Buffer.BlockCopy for a set number of bytes. The source and target arrays must both hold
        /// at least that many bytes, or BlockCopy throws ArgumentException; any extra bytes in a
        /// longer target are left as they were. The method always returns 0.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedTullettScripInfo f_stInfoFeedTullettScripInfo, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgTimeStamp;

            // The message version is copied as exactly 12 bytes, so the feed struct and the header
            // object must both allow at least that width.
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = f_stInfoFeedTullettScripInfo.ScripDetail.FTCode;

            // Byte counts used below: 21 for Symbol, ExchangeSymbol, ISIN and Tenor. 101 for
            // InstrumentCodeDescription, StubDescription and LongDescription. 51 for the other
            // descriptions, ProductCode and Ratings. 3 for MarketGroup and CountryCode, 4 for
            // InstrumentCode and CurrencyCode, 6 for Stub and 11 for BasisCode. The counts are
            // bytes, not characters.
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, 4);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.Stub, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, 4);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.ISIN, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, 21);

            // Coupon rate and the maturity, settlement and listing dates are copied as plain
            // values with no conversion, so the object keeps the feed's own encoding for them.
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = f_stInfoFeedTullettScripInfo.ScripDetail.CouponRate;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = f_stInfoFeedTullettScripInfo.ScripDetail.MaturityDate;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = f_stInfoFeedTullettScripInfo.ScripDetail.SettlementDate;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = f_stInfoFeedTullettScripInfo.ScripDetail.ListingDate;

            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.Tenor, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTullettScripInfo.ScripDetail.Ratings, 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, 51);

            // The price multiplier, conversion multiplier and face value are also copied
            // unchanged. Nothing here scales a price.
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = f_stInfoFeedTullettScripInfo.ScripDetail.PriceMultiplier;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = f_stInfoFeedTullettScripInfo.ScripDetail.ConversionMultiplier;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = f_stInfoFeedTullettScripInfo.ScripDetail.FaceValue;

            // LastUpdateTime here is the same feed field that the file loader uses for its
            // per-type min/max range. UpdateFlag and RealtimeProcessFlag are passed through
            // unchanged.
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = f_stInfoFeedTullettScripInfo.ScripDetail.IssueCapital;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = f_stInfoFeedTullettScripInfo.ScripDetail.CreationTime;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = f_stInfoFeedTullettScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = f_stInfoFeedTullettScripInfo.ScripDetail.UpdateFlag;
            f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedTullettScripInfo.ScripDetail.RealtimeProcessFlag;
            // There is no failure path, so the result is always 0.
            return 0;
        }
        /// <summary>
        /// This  method  executes the method to fetch Quote and instrument type is identity to corresponding instrument type
        /// </summary>
        /// <param name="f_nFTCode">The FT Code</param>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol</param>
        /// <param name="f_nInstrumentType">The InstrumentType</param>
        /// <param name="f_objGetQuoteScripDataInfo">To hold information about guote scrip data</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTullettGetQuoteScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, Int32 f_nInstrumentType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Switches on the numeric instrument type and runs that type's quote lookup inside the
            // lock object CTullettDataInfo keeps for that type. A type outside the five cases
            // matches nothing, skips the switch, and returns 0 without touching
            // f_objGetQuoteScripDataInfo.
            switch (f_nInstrumentType)
            {
                case (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFWD:
                    {
                        // The forward type locks m_objMRETullettWDScrip. The FWD branches of the
                        // string dispatchers further down lock the same object, so forward reads
                        // through this class run one at a time.
                        lock (CTullettDataInfo.m_objMRETullettWDScrip)
                        {
                            // A lock statement releases its monitor on every exit path, so
                            // returning -1 from inside this block still frees the lock. Only -1
                            // counts as failure; any other result from the callee falls through to
                            // break.
                            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettGetQuoteFOREXFwdScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objGetQuoteScripDataInfo))
                            {
                                return (-1);
                            }
                        }
                    }
                    break;
                case (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmBOND:
                    {
                        // Bond lookups use their own lock object, so a bond lookup can run at the
                        // same time as a lookup of any other type.
                        lock (CTullettDataInfo.m_objMRETullettBondScrip)
                        {
                            if (-1 == m_objTullettBondScripInfo.GetTullettGetQuoteBondScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objGetQuoteScripDataInfo))
                            {
                                return (-1);
                            }
                        }
                    }
                    break;
                case (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmSPOT:
                    {
                        // Spot lookups lock m_objMRETullettSpotScrip, the same object used by the
                        // "SPOT" cases of the string dispatchers.
                        lock (CTullettDataInfo.m_objMRETullettSpotScrip)
                        {
                            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettGetQuoteFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objGetQuoteScripDataInfo))
                            {
                                return (-1);
                            }
                        }
                    }
                    break;
                case (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFXOPTION:
                    {
                        // FX option lookups share m_objMRETullettOptionScrip with the "FX OPTION"
                        // string cases below.
                        lock (CTullettDataInfo.m_objMRETullettOptionScrip)
                        {
                            if (-1 == m_objTullettFXOptionScripInfo.GetTullettGetQuoteFXOptionScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objGetQuoteScripDataInfo))
                            {
                                return (-1);
                            }
                        }
                    }
                    break;
                case (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmMM:
                    {
                        // Money market lookups lock m_objMRETullettMMScrip, shared with the "MM"
                        // string cases.
                        lock (CTullettDataInfo.m_objMRETullettMMScrip)
                        {
                            if (-1 == m_objTullettMMScripInfo.GetTullettGetQuoteMMScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objGetQuoteScripDataInfo))
                            {
                                return (-1);
                            }
                        }
                    }
                    break;
            }
            // Reached after a successful lookup, or when no case matched the instrument type.
            return 0;
        }
        /// <summary>
        /// Gets TulletFOREXFWDScripInfo.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">The TickerPlantPortFolioInfo.</param>
        /// <param name="f_objLinkListTulletFOREXFWDScripMaster">LinkListTulletForexFWDScripMaster.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFOREXFWDScripInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletFOREXFWDScripMaster)
        {
            // Forwards to the forward object's portfolio overload, which is given the caller's
            // linked list by ref. No lock is taken here, unlike in GetTullettGetQuoteScripInfo.
            if (-1 == m_objTullettFOREXFwdScripInfo.GetTulletFOREXFwdScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletFOREXFWDScripMaster))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletFOREXFwdScripInfo.
        /// </summary>
        /// <param name="f_nFTCode">The FTCode.</param>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <param name="f_objTickerPlantTulletScripInfo">TickerPlantTulletScripInfo.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFOREXFwdScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Looks up a forward scrip by FT code and exchange symbol. The result object is passed
            // by ref, so the callee may fill it or replace it. Any callee result other than -1
            // becomes 0.
            if (-1 == m_objTullettFOREXFwdScripInfo.GetTulletFOREXFwdScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletFOREXSpotScripInfo.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">The TickerPlantPortFolioInfo.</param>
        /// <param name="f_objLinkListTulletFOREXSPOTScripMaster">LinkListTulletForexSPOTScripMaster.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFOREXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletFOREXSPOTScripMaster)
        {
            // The spot version of the portfolio overload. The caller's list goes straight to the
            // spot object, with no lock and no log entry on failure.
            if (-1 == m_objTullettFOREXSpotScripInfo.GetTulletFOREXSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletFOREXSPOTScripMaster))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletFOREXSpotScripInfo.
        /// </summary>
        /// <param name="f_nFTCode">The FTCode.</param>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <param name="f_objTickerPlantTulletScripInfo">TickerPlantTulletScripInfo.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFOREXSpotScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Spot lookup by FT code and exchange symbol. Only a -1 from the callee is reported as
            // failure.
            if (-1 == m_objTullettFOREXSpotScripInfo.GetTulletFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletMMScripInfo.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">The CTickerPlantPortFolioInfo.</param>
        /// <param name="f_objLinkListTulletMMScripMaster">LinkListTulletMMScripMaster.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletMMScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletMMScripMaster)
        {
            // Money market portfolio overload. It forwards the list by ref and maps -1 to -1.
            if (-1 == m_objTullettMMScripInfo.GetTulletMMScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletMMScripMaster))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletMMScripInfo.
        /// </summary>
        /// <param name="f_nFTCode">The FT Code.</param>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletMMScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Money market lookup by FT code and exchange symbol. The result object is passed by
            // ref, so the callee can substitute its own instance.
            if (-1 == m_objTullettMMScripInfo.GetTulletMMScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletBondScripInfo.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">The CTickerPlantPortFolioInfo.</param>
        /// <param name="f_objLinkListTulletMMScripMaster">LinkListTulletMMScripMaster.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletBondScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletMMScripMaster)
        {
            // Bond portfolio overload. The list parameter name mentions MM, but the call goes to
            // the bond object.
            if (-1 == m_objTullettBondScripInfo.GetTulletBondScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletMMScripMaster))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletBondScripInfo.
        /// </summary>
        /// <param name="f_nFTCode">The FT Code.</param>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletBondScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Bond lookup by FT code and exchange symbol, with the same -1-to--1 mapping as the
            // other single-scrip wrappers.
            if (-1 == m_objTullettBondScripInfo.GetTulletBondScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletFXOptionScripInfo.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">The CTickerPlantPortFolioInfo.</param>
        /// <param name="f_objLinkListTulletMMScripMaster">LinkListTulletMMScripMaster.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFXOptionScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletMMScripMaster)
        {
            // FX option portfolio overload. It is routed to the FX option object despite the
            // MM-style parameter name.
            if (-1 == m_objTullettFXOptionScripInfo.GetTulletFXOptionScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletMMScripMaster))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletFXOptionScripInfo.
        /// </summary>
        /// <param name="f_nFTCode">The FT Code.</param>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFXOptionScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // FX option lookup by FT code and exchange symbol. The result object is passed by ref.
            if (-1 == m_objTullettFXOptionScripInfo.GetTulletFXOptionScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// This Method calls the method to Retrieve TulletFOREX Fwd Symbol  
        /// </summary>
        /// <param name="f_strArrayList">Ref parameer to hold Tullett Forex Fwd Symbol List</param>
        /// <returns>Int16</returns>
        public Int16 GetTulletFOREXFwdSymbol(ref ArrayList f_strArrayList)
        {
            // Passes the caller's ArrayList by ref, so the forward object decides whether to
            // append to it or replace it. A -1 is returned without a log entry. The
            // GetTullettForexFWDSymbol family further down writes a log entry first.
            if (-1 == m_objTullettFOREXFwdScripInfo.GetTulletFOREXFwdSymbol(ref f_strArrayList))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to Retrieve TulletFOREX Spot Symbol  
        /// </summary>
        /// <param name="f_strArrayList">Ref parameer to hold Tullett Forex Spot Symbol List</param>
        /// <returns>Int16</returns>
        public Int16 GetTulletFOREXSpotSymbol(ref ArrayList f_strArrayList)
        {
            // Spot symbol list. It forwards by ref and writes no log entry on failure.
            if (-1 == m_objTullettFOREXSpotScripInfo.GetTulletFOREXSpotSymbol(ref f_strArrayList))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to Retrieve TulletMM Symbol  
        /// </summary>
        /// <param name="f_strArrayList">Ref parameer to hold Tullett MM Symbol List</param>
        /// <returns>Int16</returns>
        public Int16 GetTulletMMSymbol(ref ArrayList f_strArrayList)
        {
            // Money market symbol list, forwarded the same way.
            if (-1 == m_objTullettMMScripInfo.GetTulletMMSymbol(ref f_strArrayList))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to Retrieve TulletBond Symbol  
        /// </summary>
        /// <param name="f_strArrayList">Ref parameer to hold Tullett Bond Symbol List</param>
        /// <returns>Int16</returns>
        public Int16 GetTulletBondSymbol(ref ArrayList f_strArrayList)
        {
            // Bond symbol list. A separate overload further down fills a Hashtable instead of an
            // ArrayList.
            if (-1 == m_objTullettBondScripInfo.GetTulletBondSymbol(ref f_strArrayList))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to Retrieve TulletFXOption Symbol  
        /// </summary>
        /// <param name="f_strArrayList">Ref parameer to hold Tullett FXOption Symbol List</param>
        /// <returns>Int16</returns>
        public Int16 GetTulletFXOptionSymbol(ref ArrayList f_strArrayList)
        {
            // FX option symbol list, forwarded by ref.
            if (-1 == m_objTullettFXOptionScripInfo.GetTulletFXOptionSymbol(ref f_strArrayList))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletFOREXFwdScripInfo.
        /// </summary>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <param name="f_objTickerPlantTulletScripInfo">TickerPlantTulletScripInfo.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFOREXFwdScripInfo(Byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Takes the result object by value. The callee can write into the instance the caller
            // passed, but cannot hand back a different one. The lookup key here is the exchange
            // symbol alone, with no FT code.
            if (-1 == m_objTullettFOREXFwdScripInfo.GetTulletFOREXFwdScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletFOREXSpotScripInfo.
        /// </summary>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <param name="f_objTickerPlantTulletScripInfo">TickerPlantTulletScripInfo.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletFOREXSpotScripInfo(Byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {

            // Spot lookup by exchange symbol only. The caller's instance receives whatever the
            // spot object writes into it.
            if (-1 == m_objTullettFOREXSpotScripInfo.GetTulletFOREXSpotScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletMMScripInfo.
        /// </summary>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <param name="f_objTickerPlantTulletScripInfo">TickerPlantTulletScripInfo.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletMMScripInfo(Byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Money market lookup by exchange symbol only. Failure is reported only by -1.
            if (-1 == m_objTullettMMScripInfo.GetTulletMMScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Gets TulletBondScripInfo.
        /// </summary>
        /// <param name="f_btExchangeSymbol">The ExchangeSymbol.</param>
        /// <param name="f_objTickerPlantTulletScripInfo">TickerPlantTulletScripInfo.</param>
        /// <returns>0 if success else -1</returns>
        public Int16 GetTulletBondScripInfo(Byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Bond lookup by exchange symbol only, with the result object passed by value.
            if (-1 == m_objTullettBondScripInfo.GetTulletBondScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Checks for file integrity.
        /// </summary>
        /// <param name="f_nFileSize">The FileSize.</param>
        /// <returns>0 if the size is a whole number of records else -1</returns>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Marshal.SizeOf gives the unmanaged size of one feed record, which is also the number
            // of bytes the loader reads per record. With a record size of S bytes, a file of 3S
            // bytes passes and one of 3S+5 bytes fails. An empty file passes too, because 0 % S is
            // 0.
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedTullettScripInfo)) == 0)
            {
                return 0;
            }
            return (-1);
        }
        /// <summary>
        /// Gets TulletFOREXFWDMaxLastUpdateTime.
        /// </summary>
        /// <returns>Max LastUpdateTime if success else -1</returns>
        public Int32 GetTulletFOREXFWDMaxLastUpdateTime()
        {
            // Asks the forward object for its own maximum instead of returning the field kept by
            // the file loader. The value and any -1 come from the callee.
            return m_objTullettFOREXFwdScripInfo.GetMaxLastUpdateTime();
        }
        /// <summary>
        /// Gets TulletFOREXSpotMaxLastUpdateTime.
        /// </summary>
        /// <returns>Max LastUpdateTime if success else -1</returns>
        public Int32 GetTulletFOREXSpotMaxLastUpdateTime()
        {
            // Spot maximum taken from the spot object itself, not from the last file load.
            return m_objTullettFOREXSpotScripInfo.GetMaxLastUpdateTime();

        }
        /// <summary>
        /// Gets TulletMMMaxLastUpdateTime.
        /// </summary>
        /// <returns>Max LastUpdateTime if success else -1</returns>
         
        public Int32 GetTulletMMMaxLastUpdateTime()
        {
            // Money market maximum taken from the MM object.
            return m_objTullettMMScripInfo.GetMaxLastUpdateTime();
        }
        /// <summary>
        /// Gets TulletBondMaxLastUpdateTime.
        /// </summary>
        /// <returns>Max LastUpdateTime if success else -1</returns>
        public Int32 GetTulletBondMaxLastUpdateTime()
        {
            // Bond maximum taken from the bond object.
            return m_objTullettBondScripInfo.GetMaxLastUpdateTime();

        }
        /// <summary>
        /// Gets TulletFXOptionMaxLastUpdateTime.
        /// </summary>
        /// <returns>Max LastUpdateTime if success else -1</returns>
        public Int32 GetTulletFXOptionMaxLastUpdateTime()
        {
            // FX option maximum taken from the FX option object.
            return m_objTullettFXOptionScripInfo.GetMaxLastUpdateTime();

        }
        /// <summary>
        /// Gets TulletFOREXFWDMinLastUpdateTime.
        /// </summary>
        /// <returns>Min LastUpdateTime if success else -1</returns>
        public Int32 GetTulletFOREXFWDMinLastUpdateTime()
        {
            // Forward minimum taken from the forward object. The loader's range is exposed
            // separately through GetWDTempMinLastUpdateTime.
            return m_objTullettFOREXFwdScripInfo.GetMinLastUpdateTime();
        }
        /// <summary>
        /// Gets TulletFOREXSpotMinLastUpdateTime.
        /// </summary>
        /// <returns>Min LastUpdateTime if success else -1</returns>
        public Int32 GetTulletFOREXSpotMinLastUpdateTime()
        {
            // Spot minimum taken from the spot object.
            return m_objTullettFOREXSpotScripInfo.GetMinLastUpdateTime();

        }
        /// <summary>
        /// Gets TulletMMMinLastUpdateTime.
        /// </summary>
        /// <returns>Min LastUpdateTime if success else -1</returns>
        public Int32 GetTulletMMMinLastUpdateTime()
        {
            // Money market minimum taken from the MM object.
            return m_objTullettMMScripInfo.GetMinLastUpdateTime();
        }
        /// <summary>
        /// Gets TulletBondMinLastUpdateTime.
        /// </summary>
        /// <returns>Min LastUpdateTime if success else -1</returns>
        public Int32 GetTulletBondMinLastUpdateTime()
        {
            // Bond minimum taken from the bond object.
            return m_objTullettBondScripInfo.GetMinLastUpdateTime();

        }
        /// <summary>
        /// Gets TulletFXOptionMinLastUpdateTime.
        /// </summary>
        /// <returns>Min LastUpdateTime if success else -1</returns>
        public Int32 GetTulletFXOptionMinLastUpdateTime()
        {
            // FX option minimum taken from the FX option object.
            return m_objTullettFXOptionScripInfo.GetMinLastUpdateTime();
        }

        /// <summary>
        /// This Method calls the method to retrieve Symbol for Forex Fwd ScripInfo
        /// </summary>
        /// <param name="f_ArrayListSymbol">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns> 
        public Int16 GetTullettForexFWDSymbol(ref ArrayList f_ArrayListSymbol)
        {
            // Writes a CErrorLog entry under the TullettScripInfo.cs tag before returning -1, so a
            // failure leaves a trace. The log call does not change the return value.
            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettForexFWDSymbol(ref f_ArrayListSymbol))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettForexFWDSymbol()", "GetTullettForexFWDSymbol() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve Symbol for Forex Spot ScripInfo.
        /// </summary>
        /// <param name="f_ArrayListSymbol">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettForexSpotSymbol(ref ArrayList f_ArrayListSymbol)
        {
            // Spot symbol list with logging on failure. No lock is taken, unlike in the
            // string-keyed dispatchers.
            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettForexSpotSymbol(ref f_ArrayListSymbol))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettForexSpotSymbol()", "GetTullettForexSpotSymbol() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }

            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve Symbol for MM ScripInfo.
        /// </summary>
        /// <param name="f_ArrayListSymbol">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettMMSymbol(ref ArrayList f_ArrayListSymbol)
        {
            // Money market symbol list, logged on failure.
            if (-1 == m_objTullettMMScripInfo.GetTullettMMSymbol(ref f_ArrayListSymbol))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettMMSymbol()", "GetTullettMMSymbol() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve Symbol for Bond ScripInfo.
        /// </summary>
        /// <param name="f_ArrayListSymbol">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettBondSymbol(ref ArrayList f_ArrayListSymbol)
        {
            // Bond symbol list, logged on failure.
            if (-1 == m_objTullettBondScripInfo.GetTullettBondSymbol(ref f_ArrayListSymbol))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettBondSymbol()", "GetTullettBondSymbol() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve Symbol for FX Option ScripInfo.
        /// </summary>
        /// <param name="f_ArrayListSymbol">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettFXOptionSymbol(ref ArrayList f_ArrayListSymbol)
        {
            // FX option symbol list, logged on failure.
            if (-1 == m_objTullettFXOptionScripInfo.GetTullettFXOptionSymbol(ref f_ArrayListSymbol))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettFXOptionSymbol()", "GetTullettFXOptionSymbol() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve SymbolDescription for Forex Fwd ScripInfo
        /// </summary>
        /// <param name="f_strSymbol">ScripInfo Symbol.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettForexFWDSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            // The symbol string goes to the forward object unchanged, and the matching
            // descriptions arrive in the caller's list. A -1 is logged and returned.
            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettForexFWDSymbolDescription(f_strSymbol, ref f_strArrayList))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettForexFWDSymbolDescription()", "GetTullettForexFWDSymbolDescription() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve SymbolDescription for Forex Spot ScripInfo
        /// </summary>
        /// <param name="f_strSymbol">ScripInfo Symbol.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettForexSpotSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            // Spot description lookup. It follows the same pattern as the forward version, with
            // the symbol passed unchanged.
            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettForexSpotSymbolDescription(f_strSymbol, ref f_strArrayList))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettForexFWDSymbolDescription()", "GetTullettForexFWDSymbolDescription() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve SymbolDescription for MM ScripInfo
        /// </summary>
        /// <param name="f_strSymbol">ScripInfo Symbol.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettMMSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            // Money market description lookup, logged on failure.
            if (-1 == m_objTullettMMScripInfo.GetTullettMMSymbolDescription(f_strSymbol, ref f_strArrayList))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettMMSymbolDescription()", "GetTullettMMSymbolDescription() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve SymbolDescription for Bond ScripInfo
        /// </summary>
        /// <param name="f_strSymbol">ScripInfo Symbol.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettBondSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            // Bond description lookup, logged on failure.
            if (-1 == m_objTullettBondScripInfo.GetTullettBondSymbolDescription(f_strSymbol, ref f_strArrayList))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettBondSymbolDescription()", "GetTullettBondSymbolDescription() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);

                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve SymbolDescription for FXOPtion ScripInfo
        /// </summary>
        /// <param name="f_strSymbol">ScripInfo Symbol.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettFXOptionSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            // FX option description lookup, logged on failure.
            if (-1 == m_objTullettFXOptionScripInfo.GetTullettFXOptionSymbolDescription(f_strSymbol, ref f_strArrayList))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettFXOptionSymbolDescription()", "GetTullettFXOptionSymbolDescription() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This Method will Call the method for retreiving Country Code
        /// </summary>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettCountryCode(string f_strInstrumentType, ref ArrayList f_strArrayList)
        {
            // Switches on an exact, case-sensitive string: "FWD", "SPOT", "MM", "BOND" or "FX
            // OPTION" (with a space). Any other string, including null, matches no case and
            // returns 0 with the list untouched. Each case holds the same per-type lock as the
            // numeric dispatcher for that type.
            switch (f_strInstrumentType)
            {
                case "FWD":
                    {
                        lock (CTullettDataInfo.m_objMRETullettWDScrip)
                        {
                            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettForexFWDCountryCode(ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettCountryCode()", "m_objTullettFOREXFwdScripInfo.GetTullettForexFWDCountryCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            // This break leaves the switch as well as the lock block. The lock is
                            // released on the way out, and no case runs on into the next.
                            break;
                        }
                    }
                case "SPOT":
                    {
                        lock (CTullettDataInfo.m_objMRETullettSpotScrip)
                        {
                            // Spot country codes are read under the spot lock object.
                            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettForexSpotCountryCode(ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettCountryCode()", "m_objTullettFOREXSpotScripInfo.GetTullettForexSpotCountryCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "MM":
                    {
                        lock (CTullettDataInfo.m_objMRETullettMMScrip)
                        {
                            // Money market country codes are read under the MM lock object.
                            if (-1 == m_objTullettMMScripInfo.GetTullettMMCountryCode(ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettMMCountryCode()", "m_objTullettMMScripInfo.GetTullettMMCountryCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "BOND":
                    {
                        lock (CTullettDataInfo.m_objMRETullettBondScrip)
                        {
                            // Bond country codes are read under the bond lock object.
                            if (-1 == m_objTullettBondScripInfo.GetTullettBondCountryCode(ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettBondCountryCode()", "m_objTullettBondScripInfo.GetTullettBondCountryCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "FX OPTION":
                    {
                        lock (CTullettDataInfo.m_objMRETullettOptionScrip)
                        {
                            // FX option country codes are read under the option lock object.
                            if (-1 == m_objTullettFXOptionScripInfo.GetTullettFXOptionCountryCode(ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettFXOptionCountryCode()", "m_objTullettFXOptionScripInfo.GetTullettFXOptionCountryCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
            }
            return 0;
        }
        /// <summary>
        /// This Method will Call the method for retreiving Product Code
        /// </summary>
        /// <param name="f_strCountryCode">Country Code.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettProductCode(string f_strInstrumentType, string f_strCountryCode, ref ArrayList f_strArrayList)
        {
            // Uses the same string dispatch and per-type locking as GetTullettCountryCode. The
            // country code is passed unchanged to the per-type product-code method. An
            // unrecognised type string returns 0.
            switch (f_strInstrumentType)
            {
                case "FWD":
                    {
                        lock (CTullettDataInfo.m_objMRETullettWDScrip)
                        {
                            // The forward product codes for the given country are appended to or
                            // set in the caller's list by the forward object, inside the forward
                            // lock.
                            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettForexFWDProductCode(f_strCountryCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettProductCode()", "m_objTullettFOREXFwdScripInfo.GetTullettForexFWDProductCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "SPOT":
                    {
                        lock (CTullettDataInfo.m_objMRETullettSpotScrip)
                        {
                            // Spot product codes are fetched under the spot lock.
                            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettForexSpotProductCode(f_strCountryCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettProductCode()", "m_objTullettFOREXSpotScripInfo.GetTullettForexSpotProductCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "MM":
                    {
                        lock (CTullettDataInfo.m_objMRETullettMMScrip)
                        {
                            // Money market product codes are fetched under the MM lock.
                            if (-1 == m_objTullettMMScripInfo.GetTullettMMProductCode(f_strCountryCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettProductCode()", "m_objTullettMMScripInfo.GetTullettMMProductCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "BOND":
                    {
                        lock (CTullettDataInfo.m_objMRETullettBondScrip)
                        {
                            // Bond product codes are fetched under the bond lock.
                            if (-1 == m_objTullettBondScripInfo.GetTullettBondProductCode(f_strCountryCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettProductCode()", "m_objTullettBondScripInfo.GetTullettBondProductCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "FX OPTION":
                    {
                        lock (CTullettDataInfo.m_objMRETullettOptionScrip)
                        {
                            // FX option product codes are fetched under the option lock.
                            if (-1 == m_objTullettFXOptionScripInfo.GetTullettFXOptionProductCode(f_strCountryCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettProductCode()", "m_objTullettFXOptionScripInfo.GetTullettFXOptionProductCode Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
            }
            return 0;
        }
        /// <summary>
        /// This Method will Call the method for retreiving Instrument Code
        /// </summary>
        /// <param name="f_strCountryCode">Country Code.</param>
        /// <param name="f_strProductCode">Product Code.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettInstrumentCodeDescription(string f_strInstrumentType, string f_strCountryCode, string f_strProductCode, ref ArrayList f_strArrayList)
        {
            // The string dispatchers each take one more code than the one before: country, then
            // product, then instrument. Each passes all its codes through unchanged. Here, country
            // and product codes go to the per-type instrument-code method under that type's lock.
            switch (f_strInstrumentType)
            {
                case "FWD":
                    {
                        lock (CTullettDataInfo.m_objMRETullettWDScrip)
                        {
                            // A forward failure is logged under the TullettDataInfo.cs tag and
                            // returned as -1 while the forward lock is still held. The lock is
                            // released as the method returns.
                            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettForexFWDInstrumentCodeDescription(f_strCountryCode, f_strProductCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettFOREXFwdScripInfo.GetTullettForexFWDInstrumentCodeDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "SPOT":
                    {
                        lock (CTullettDataInfo.m_objMRETullettSpotScrip)
                        {
                            // Spot instrument codes are fetched under the spot lock.
                            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettForexSpotInstrumentCodeDescription(f_strCountryCode, f_strProductCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettFOREXSpotScripInfo.GetTullettForexSpotInstrumentCodeDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "MM":
                    {
                        lock (CTullettDataInfo.m_objMRETullettMMScrip)
                        {
                            // Money market instrument codes are fetched under the MM lock.
                            if (-1 == m_objTullettMMScripInfo.GetTullettMMInstrumentCodeDescription(f_strCountryCode, f_strProductCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettMMScripInfo.GetTullettMMInstrumentCodeDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "BOND":
                    {
                        lock (CTullettDataInfo.m_objMRETullettBondScrip)
                        {
                            // Bond instrument codes are fetched under the bond lock.
                            if (-1 == m_objTullettBondScripInfo.GetTullettBondInstrumentCodeDescription(f_strCountryCode, f_strProductCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettBondScripInfo.GetTullettBondInstrumentCodeDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "FX OPTION":
                    {
                        lock (CTullettDataInfo.m_objMRETullettOptionScrip)
                        {
                            // FX option instrument codes are fetched under the option lock.
                            if (-1 == m_objTullettFXOptionScripInfo.GetTullettFXOptionInstrumentCodeDescription(f_strCountryCode, f_strProductCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettFXOptionScripInfo.GetTullettFXOptionInstrumentCodeDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
            }
            return 0;
        }
        /// <summary>
        /// This Method will Call the method for retreiving Long Description
        /// </summary>
        /// <param name="f_strCountryCode">Country Code.</param>
        /// <param name="f_strProductCode">Product Code.</param>
        /// <param name="l_strInstrumentCode">Instrument Code.</param>
        /// <param name="f_strArrayList">Reference Parameter.</param>
        /// <returns>-1 if Failed else 0</returns>
        public Int16 GetTullettLongDescription(string f_strInstrumentType, string f_strCountryCode, string f_strProductCode, string l_strInstrumentCode, ref ArrayList f_strArrayList)
        {
            // This is the last step of the string-keyed chain. Country, product and instrument
            // codes all go to the per-type long-description method. An unknown type string leaves
            // the list untouched and returns 0.
            switch (f_strInstrumentType)
            {
                case "FWD":
                    {
                        lock (CTullettDataInfo.m_objMRETullettWDScrip)
                        {
                            // The forward long descriptions are fetched inside the forward lock,
                            // like the other forward string cases.
                            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettForexFWDLongDescription(f_strCountryCode, f_strProductCode, l_strInstrumentCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettFOREXFwdScripInfo.GetTullettLongDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "SPOT":
                    {
                        lock (CTullettDataInfo.m_objMRETullettSpotScrip)
                        {
                            // Spot long descriptions are fetched under the spot lock.
                            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettForexSpotLongDescription(f_strCountryCode, f_strProductCode, l_strInstrumentCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettFOREXSpotScripInfo.GetTullettForexSpotLongDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "MM":
                    {
                        lock (CTullettDataInfo.m_objMRETullettMMScrip)
                        {
                            // Money market long descriptions are fetched under the MM lock.
                            if (-1 == m_objTullettMMScripInfo.GetTullettMMLongDescription(f_strCountryCode, f_strProductCode, l_strInstrumentCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettMMScripInfo.GetTullettMMLongDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "BOND":
                    {
                        lock (CTullettDataInfo.m_objMRETullettBondScrip)
                        {
                            // Bond long descriptions are fetched under the bond lock.
                            if (-1 == m_objTullettBondScripInfo.GetTullettBondLongDescription(f_strCountryCode, f_strProductCode, l_strInstrumentCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettBondScripInfo.GetTullettBondLongDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "FX OPTION":
                    {
                        lock (CTullettDataInfo.m_objMRETullettOptionScrip)
                        {
                            // FX option long descriptions are fetched under the option lock.
                            if (-1 == m_objTullettFXOptionScripInfo.GetTullettFXOptionLongDescription(f_strCountryCode, f_strProductCode, l_strInstrumentCode, ref f_strArrayList))
                            {
                                CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()", "m_objTullettFXOptionScripInfo`.GetTullettFXOptionLongDescription Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve ScripInfo for QuickWatch 
        /// </summary>
        /// <param name="f_strSymbol">Symbol.</param>
        /// <param name="f_strSymbolDescription">SymbolDescription.</param>
        /// <param name="f_objTickerPlantTulletScripInfo">TickerPlantTulletScripInfo.</param>
        /// <returns>-1 if Failed else 0</returns> 
        public Int16 GetTullettForQuickWatch(string f_strInstrumentType, string f_strSymbol, string f_strSymbolDescription, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Symbol and description are passed together to the per-type quick-watch lookup, which
            // receives the result object by ref and may replace it. It uses the same string keys
            // and locks as the other string dispatchers. An unknown type returns 0 and leaves the
            // object as it was.
            switch (f_strInstrumentType)
            {
                case "FWD":
                    {
                        lock (CTullettDataInfo.m_objMRETullettWDScrip)
                        {
                            // Forward quick-watch lookup under the forward lock. A -1 is logged
                            // and returned.
                            if (-1 == m_objTullettFOREXFwdScripInfo.GetTullettForexFWDForQuickWatch(f_strSymbol, f_strSymbolDescription, ref f_objTickerPlantTulletScripInfo))
                            {
                                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettForexFWDForQuickWatch()", "GetTullettForexFWDForQuickWatch() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "SPOT":
                    {
                        lock (CTullettDataInfo.m_objMRETullettSpotScrip)
                        {
                            // Spot quick-watch lookup under the spot lock.
                            if (-1 == m_objTullettFOREXSpotScripInfo.GetTullettForexSpotForQuickWatch(f_strSymbol, f_strSymbolDescription, ref f_objTickerPlantTulletScripInfo))
                            {
                                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettForexSpotForQuickWatch()", "GetTullettForexSpotForQuickWatch() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "MM":
                    {
                        lock (CTullettDataInfo.m_objMRETullettMMScrip)
                        {
                            // Money market quick-watch lookup under the MM lock.
                            if (-1 == m_objTullettMMScripInfo.GetTullettMMForQuickWatch(f_strSymbol, f_strSymbolDescription, ref f_objTickerPlantTulletScripInfo))
                            {
                                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettMMForQuickWatch()", "GetTullettMMForQuickWatch() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "BOND":
                    {
                        lock (CTullettDataInfo.m_objMRETullettBondScrip)
                        {
                            // Bond quick-watch lookup under the bond lock.
                            if (-1 == m_objTullettBondScripInfo.GetTullettBondForQuickWatch(f_strSymbol, f_strSymbolDescription, ref f_objTickerPlantTulletScripInfo))
                            {
                                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettMMForQuickWatch()", "GetTullettMMForQuickWatch() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
                case "FX OPTION":
                    {
                        lock (CTullettDataInfo.m_objMRETullettOptionScrip)
                        {
                            // FX option quick-watch lookup under the option lock.
                            if (-1 == m_objTullettFXOptionScripInfo.GetTullettFXOptionForQuickWatch(f_strSymbol, f_strSymbolDescription, ref f_objTickerPlantTulletScripInfo))
                            {
                                CErrorLog.WriteLog("TullettScripInfo.cs", "GetTullettMMForQuickWatch()", "GetTullettMMForQuickWatch() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                                return (-1);
                            }
                            break;
                        }
                    }
            }
            return 0;
        }
        /// <summary>
        /// This Method calls the method to retrieve Symbol for the Bond ScripInfo
        /// </summary>
        /// <param name="f_objSymbolHashTable">Symbol HashTable.</param>
        /// <returns>-1 if Failed else 0</returns>

        public Int16 GetTullettBondSymbol(ref Hashtable f_objSymbolHashTable)
        {
            // This overload fills a Hashtable, passed by ref, instead of an ArrayList. It takes no
            // lock and logs on failure.
            if (-1 == m_objTullettBondScripInfo.GetTullettBondSymbol(ref f_objSymbolHashTable))
            {
                CErrorLog.WriteLog("TullettDataInfo.cs", " GetTullettBondSymbol()", " GetTullettBondSymbol() Failed.", (int)TickerPlant_Common.CLOGMESSAGEINFO.enmTheSoftware);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This mwthod Will read the Symbol Master Change File from the specified path and Update the database accordingly
        /// </summary>
        /// <param name="f_strFileName">Name of the change file.</param>
        /// <returns>0</returns>
        public Int16 UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Every type's range restarts from zero for each file, so the getters describe the
            // last file loaded.
            m_nMaxWDTempLastUpdatetime = 0;
            m_nMinWDTempLastUpdatetime = 0;
            m_nMaxSpotTempLastUpdatetime = 0;
            m_nMinSpotTempLastUpdatetime = 0;
            m_nMaxMMTempLastUpdatetime = 0;
            m_nMinMMTempLastUpdatetime = 0;
            m_nMaxBondTempLastUpdatetime = 0;
            m_nMinBondTempLastUpdatetime = 0;
            m_nMaxFXOptionTempLastUpdatetime = 0;
            m_nMinFXOptionTempLastUpdatetime = 0;
            // f_bSymbol is set to false again for every record. It becomes true only when the
            // select finds at least one existing row for the record's key.
            bool f_bSymbol = false;
            m_strQueryString = "";
            FileStream l_objFileStream;
            object l_objStructToObject;
            tagInfoFeedTullettScripInfo l_objScripInfo;

            // The folder path is relative, so it resolves against the process's current working
            // directory. The folder is created on first use.
            string l_strPathName = "MarketViewTerminalMasters";
            if (((l_strPathName != null)))
            {
                if (!Directory.Exists(l_strPathName))
                {
                    Directory.CreateDirectory(l_strPathName);
                }
            }
            // A backslash is appended so the file name can be joined by plain concatenation. The
            // result is MarketViewTerminalMasters\ followed by f_strFileName.
            if (!(l_strPathName.EndsWith("\\")))
            {
                l_strPathName += "\\";
            }

            string l_strFileName = l_strPathName + f_strFileName;

            // A missing file is first created empty and closed. The open below then finds a file,
            // the loop reads nothing, and every range stays at 0.
            if (!(File.Exists(l_strFileName)))
            {
                l_objFileStream = new FileStream(l_strFileName, FileMode.CreateNew);
                l_objFileStream.Close();
            }
            // The file is opened read-only. The outer finally closes it even if a marshal step or
            // a query throws.
            l_objFileStream = new FileStream(l_strFileName, FileMode.Open, FileAccess.Read);
            try
            {
            // The buffer holds exactly one unmanaged record, and each Read places the next
            // record's bytes into it. The loop ends when Read returns 0 at end of file.
            byte[] l_byTemp = new byte[Marshal.SizeOf(typeof(tagInfoFeedTullettScripInfo))];
            while (l_objFileStream.Read(l_byTemp, 0, l_byTemp.Length) > 0)
            {
                f_bSymbol = false;
                l_objScripInfo = new tagInfoFeedTullettScripInfo();
                // A block of unmanaged scratch memory the size of one record. The inner finally
                // frees it after every record, whether or not that record's queries succeed.
                IntPtr lptTrade = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objScripInfo));
                try
                {
                // The bytes are copied into unmanaged memory, and PtrToStructure builds a managed
                // struct from them using the struct's marshalling layout. This step turns the raw
                // file bytes into typed header and detail fields.
                Marshal.Copy(l_byTemp, 0, lptTrade, Marshal.SizeOf(l_objScripInfo));
                l_objStructToObject = Marshal.PtrToStructure(lptTrade, l_objScripInfo.GetType());
                //copy to values in the structure to class
                l_objScripInfo = (tagInfoFeedTullettScripInfo)l_objStructToObject;
                // DestroyStructure releases any unmanaged memory that marshalled fields may own
                // inside the block. The block itself is freed separately by FreeCoTaskMem.
                Marshal.DestroyStructure(lptTrade, l_objScripInfo.GetType());
                string l_strValue;
                // Each of the five branches does three things for its own type. It seeds the
                // minimum while it is still 0, widens the max/min range, and builds a select for
                // the row keyed by FT code and exchange symbol. For example, forward times 500,
                // 300, 800 give a minimum of 500 then 300, and a maximum of 500 then 800.
                if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFWD == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // Zero means the minimum is still unset for this load, so the first forward
                    // record seeds it.
                    if (0 == m_nMinWDTempLastUpdatetime)
                    {
                        m_nMinWDTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime > m_nMaxWDTempLastUpdatetime)
                    {
                        m_nMaxWDTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime < m_nMinWDTempLastUpdatetime)
                    {
                        m_nMinWDTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    // The exchange symbol goes through RemoveTrailingNullCharAndHandleSingleQoute
                    // and is placed between quotes. The FT code is inserted as a number.
                    m_strQueryString = "select * from TullettForexFWDScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                }
                else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmSPOT == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // The first spot record of the load seeds the spot minimum.
                    if (0 == m_nMinSpotTempLastUpdatetime)
                    {
                        m_nMinSpotTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime > m_nMaxSpotTempLastUpdatetime)
                    {
                        m_nMaxSpotTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime < m_nMinSpotTempLastUpdatetime)
                    {
                        m_nMinSpotTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    // The spot key is looked up in TullettForexSPOTScripMaster.
                    m_strQueryString = "select * from TullettForexSPOTScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                }
                else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmMM == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // The first MM record of the load seeds the MM minimum.
                    if (0 == m_nMinMMTempLastUpdatetime)
                    {
                        m_nMinMMTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime > m_nMaxMMTempLastUpdatetime)
                    {
                        m_nMaxMMTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime < m_nMinMMTempLastUpdatetime)
                    {
                        m_nMinMMTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    // Money market rows live in TullettMoneyMarketScripMaster.
                    m_strQueryString = "select * from TullettMoneyMarketScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                }
                else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmBOND == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // The first bond record of the load seeds the bond minimum.
                    if (0 == m_nMinBondTempLastUpdatetime)
                    {
                        m_nMinBondTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime > m_nMaxBondTempLastUpdatetime)
                    {
                        m_nMaxBondTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime < m_nMinBondTempLastUpdatetime)
                    {
                        m_nMinBondTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    // The bond key is looked up in TullettBondScripMaster.
                    m_strQueryString = "select * from TullettBondScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                }
                else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFXOPTION == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // The first FX option record of the load seeds the FX option minimum.
                    if (0 == m_nMinFXOptionTempLastUpdatetime)
                    {
                        m_nMinFXOptionTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime > m_nMaxFXOptionTempLastUpdatetime)
                    {
                        m_nMaxFXOptionTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (l_objScripInfo.ScripDetail.LastUpdateTime < m_nMinFXOptionTempLastUpdatetime)
                    {
                        m_nMinFXOptionTempLastUpdatetime = l_objScripInfo.ScripDetail.LastUpdateTime;
                    }
                    // The FX option key is looked up in TullettFXOptionScripMaster.
                    m_strQueryString = "select * from TullettFXOptionScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                }
                // This is an existence check. The reader is read through only to learn whether any
                // row came back, and the row contents are ignored. A null reader skips both the
                // delete and the insert for this record, and the loop moves on.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // The reader is read to the end, so f_bSymbol is true when one or more rows
                    // match.
                    while (m_objDataReader.Read())
                    {
                        f_bSymbol = true;
                    }
                    // The reader is closed and disposed before the field is reused for the delete
                    // or insert.
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }

                    // Deleting the existing row first makes the insert below act as a replace. A
                    // single delete removes every row matching the FT code and symbol.
                    if (f_bSymbol == true)
                    {
                        if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFWD == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from TullettForexFWDScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                        }
                        else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmSPOT == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from TullettForexSPOTScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                        }
                        else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmMM == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from TullettMoneyMarketScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                        }
                        else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmBOND == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from TullettBondScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                        }
                        else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFXOPTION == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from TullettFXOptionScripMaster where nFTCode = " + l_objScripInfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "'";
                        }
                        // The delete also goes through ExecuteQuery, and any reader it returns is
                        // closed straight away.
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                        if (m_objDataReader != null)
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    }
                    // This is the shared tail of the insert: the FT code, eighteen quoted text
                    // fields, four numbers, two more quoted text fields, then eight numbers,
                    // ending with the closing parenthesis of the VALUES list. Every text field
                    // goes through the same null-trimming and quote-handling helper.
                    l_strValue = l_objScripInfo.ScripDetail.FTCode + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.Symbol) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ExchangeSymbol) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.MarketGroup) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.MarketGroupDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.InstrumentCode) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.InstrumentCodeDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.Stub) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.StubDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.CurrencyCode) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.CurrencyCodeDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.CountryCode) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.CountryCodeDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.BasisCode) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.BasisCodeDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ProductCode) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.LongDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ShortDescription) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.ISIN) + "'," +
                                  l_objScripInfo.ScripDetail.CouponRate + "," +
                                  l_objScripInfo.ScripDetail.MaturityDate + "," +
                                  l_objScripInfo.ScripDetail.SettlementDate + "," +
                                  l_objScripInfo.ScripDetail.ListingDate + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.Tenor) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objScripInfo.ScripDetail.Ratings) + "'," +
                                  l_objScripInfo.ScripDetail.PriceMultiplier + "," +
                                  l_objScripInfo.ScripDetail.ConversionMultiplier + "," +
                                  l_objScripInfo.ScripDetail.FaceValue + "," +
                                  l_objScripInfo.ScripDetail.IssueCapital + "," +
                                  l_objScripInfo.ScripDetail.CreationTime + "," +
                                  l_objScripInfo.ScripDetail.LastUpdateTime + "," +
                                  l_objScripInfo.ScripDetail.UpdateFlag + "," +
                                  l_objScripInfo.ScripDetail.RealtimeProcessFlag + ")";
                    // The insert has no column list, so the values must follow the table's column
                    // order. The first seven are the feed type, the enmTPInfo code, the
                    // instrument-type constant, the scrip-info message type, the record's
                    // MsgTimeStamp, a single-space string and 0. l_strValue follows them.
                    if (((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFWD == l_objScripInfo.InfoFeedMsgHeader.InstrumentType))
                    {
                        m_strQueryString = "insert into TullettForexFWDScripMaster values(" +
                        (int)ENUM_INFO_FEED_TYPE.enmTullettScripInfo + "," +
                        (int)Globals.enmTPInfo + "," +
                        (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFWD + "," +
                        (int)ENUM_FNO_RT_MSG_TYPE.enmScripInfo + "," +
                        l_objScripInfo.InfoFeedMsgHeader.MsgTimeStamp + "," +
                        "' ',0,"
                        + l_strValue;
                    }
                    else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmSPOT == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                    {
                        // The spot insert differs from the forward one only in table name and
                        // instrument constant.
                        m_strQueryString = "insert into TullettForexSPOTScripMaster values(" +
                        (int)ENUM_INFO_FEED_TYPE.enmTullettScripInfo + "," +
                        (int)Globals.enmTPInfo + "," +
                        (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmSPOT + "," +
                        (int)ENUM_FNO_RT_MSG_TYPE.enmScripInfo + "," +
                        l_objScripInfo.InfoFeedMsgHeader.MsgTimeStamp + "," +
                        "' ',0,"
                        + l_strValue;
                    }
                    else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmMM == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                    {
                        // The money market insert writes enmMM into the instrument-type column.
                        m_strQueryString = "insert into TullettMoneyMarketScripMaster values(" +
                        (int)ENUM_INFO_FEED_TYPE.enmTullettScripInfo + "," +
                        (int)Globals.enmTPInfo + "," +
                        (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmMM + "," +
                        (int)ENUM_FNO_RT_MSG_TYPE.enmScripInfo + "," +
                        l_objScripInfo.InfoFeedMsgHeader.MsgTimeStamp + "," +
                        "' ',0,"
                        + l_strValue;

                    }
                    else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmBOND == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                    {
                        // The bond insert writes enmBOND into the instrument-type column.
                        m_strQueryString = "insert into TullettBondScripMaster values(" +
                        (int)ENUM_INFO_FEED_TYPE.enmTullettScripInfo + "," +
                        (int)Globals.enmTPInfo + "," +
                        (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmBOND + "," +
                        (int)ENUM_FNO_RT_MSG_TYPE.enmScripInfo + "," +
                        l_objScripInfo.InfoFeedMsgHeader.MsgTimeStamp + "," +
                        "' ',0,"
                        + l_strValue;
                    }
                    else if ((int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFXOPTION == l_objScripInfo.InfoFeedMsgHeader.InstrumentType)
                    {
                        // The FX option insert writes enmFXOPTION into the instrument-type column.
                        m_strQueryString = "insert into TullettFXOptionScripMaster values(" +
                        (int)ENUM_INFO_FEED_TYPE.enmTullettScripInfo + "," +
                        (int)Globals.enmTPInfo + "," +
                        (int)ENUM_FNO_RT_INSTRUMENT_TYPE.enmFXOPTION + "," +
                        (int)ENUM_FNO_RT_MSG_TYPE.enmScripInfo + "," +
                        l_objScripInfo.InfoFeedMsgHeader.MsgTimeStamp + "," +
                        "' ',0,"
                        + l_strValue;
                    }
                    // The insert runs whether or not a row was deleted. After a successful insert,
                    // each key has exactly one row in that type's table.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                }
                finally
                {
                // This runs for every record, including when a query throws, so unmanaged memory
                // does not build up across a large file.
                Marshal.FreeCoTaskMem(lptTrade);
                }
            }
            }
            finally
            {
            // Closes the file on every exit. An exception from the loop still reaches the caller
            // after this.
            l_objFileStream.Close();
            }

            // Returns 0 on normal completion. A null reader from a select skips that record
            // without changing the return value.
            return 0;
        }
     }
}
