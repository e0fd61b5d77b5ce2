/*
 * Reads and maintains the CCILRBINDSOMScripMaster table through one shared data layer, turning its
 * rows into pipe-delimited keys, symbol lists, DataTable rows, linked-list nodes and filled scrip
 * info objects for lookups by symbol, ISIN, book and settlement. Each query is built as SQL text,
 * run through ExecuteQuery, and read through a single reader field, so calls on one instance share
 * that field and cannot run at the same time without disturbing each other.
 * UpdateScripMasterIncrementalFileInfo applies a binary feed file record by record, replacing
 * matching rows and recording the smallest and largest update times, which the two Temp getters
 * then return. GetCCILRBINDSOMScrip keeps a per-instance cache keyed by the same pipe layout that
 * CreateKey builds and IsKeyExist parses.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Holds the reader, the last query text, the update-time bounds of the last incremental run
    /// and the scrip cache as instance state, so values seen by one call can depend on earlier
    /// calls on the same object.
    /// </summary>
    public class CCCILRBINDSOMScripInfo
    {
        /// <summary>
        /// Shared by every query method. Each method overwrites it with a new reader and closes it
        /// after reading, so a second call made before the first has finished reading would replace
        /// the reader the first call is still using.
        /// </summary>
        OleDbDataReader m_objDataReader;
        /// <summary>
        /// Keeps the text of the most recent query or statement. Every method assigns it before
        /// executing, and the incremental update reuses it for the select, delete and insert it
        /// runs for each record.
        /// </summary>
        string m_strQueryString = "";
        /// <summary>
        /// All queries and statements in this class go through this one data layer object, which is
        /// read from CDataLayer.DataLayer when the instance is created.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        /// <summary>
        /// Largest LastUpdateTime among the type-1 records of the last file passed to
        /// UpdateScripMasterIncrementalFileInfo; reset to 0 at the start of each run.
        /// </summary>
        private int m_nMaxRBINDSOMTempLastUpdatetime;
        /// <summary>
        /// Smallest LastUpdateTime among the type-1 records of the last file applied. It is also
        /// reset to 0 at the start of each run, and 0 doubles as the not-yet-set marker while the
        /// file is being read.
        /// </summary>
        private int m_nMinRBINDSOMTempLastUpdatetime;
        /// <summary>
        /// Returns the maximum recorded by the last incremental run, not a table value. It stays 0
        /// before any run, and after a run whose file held no type-1 records.
        /// </summary>
        public Int32 GetRBINDSOMTempMaxLastUpdateTime()
        {
            return (m_nMaxRBINDSOMTempLastUpdatetime);
        }

        /// <summary>
        /// Returns the minimum recorded by the last incremental run. For records with times 500,
        /// 300 and 800 it is 300; with no type-1 records it stays 0.
        /// </summary>
        public Int32 GetRBINDSOMTempMinLastUpdateTime()
        {
            return (m_nMinRBINDSOMTempLastUpdatetime);
        }

        /// <summary>
        /// Asks the database for the highest nLstUpdTim over the whole table. This differs from
        /// GetRBINDSOMTempMaxLastUpdateTime, which only covers the last file applied.
        /// </summary>
        public Int32 GetMaxLastUpdateTime()
        {
            Int32 _nMaxLastUpdateTime;

            _nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from CCILRBINDSOMScripMaster";
            // A null result passes through the cast and is handled by the check below. A non-null
            // result of any other reader type makes the cast throw InvalidCastException.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                // An aggregate returns at most one row. On an empty table MAX returns NULL, which
                // leaves the result 0.
                while (m_objDataReader.Read() == true)
                {
                    // GetInt32 requires the aggregate to come back as a 32-bit integer; a column
                    // of another type makes it throw instead of returning 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        _nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                // The reader is closed and disposed before returning so the shared field does not
                // leave an open result set behind for the next query.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The result is 0 when no reader was returned or the table is empty.
            return (_nMaxLastUpdateTime);
        }

        /// <summary>
        /// Asks the database for the lowest nLstUpdTim over the whole table, unlike
        /// GetRBINDSOMTempMinLastUpdateTime, which only covers the last file applied.
        /// </summary>
        public Int32 GetMinLastUpdateTime()
        {
            Int32 _nMinLastUpdateTime;

            _nMinLastUpdateTime = 0;
            m_strQueryString = "select min(nLstUpdTim) as mintime from CCILRBINDSOMScripMaster";
            // Goes through the same cast and null handling as the maximum query: a null reader
            // skips the loop and the method returns 0.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                // Same rule as the maximum: an empty table yields NULL and the result stays 0.
                while (m_objDataReader.Read() == true)
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        _nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (_nMinLastUpdateTime);
        }

        /// <summary>
        /// Returns 1 when at least one table row matches every part of a key laid out as CreateKey
        /// builds it, and 0 otherwise. Parts 0 and 1 of the key are not used in the query. A key
        /// with fewer than ten parts throws IndexOutOfRangeException, and a non-numeric third part
        /// throws FormatException.
        /// </summary>
        public Int16 IsKeyExist(String f_strCCILRBINDSOMScripKey)
        {
            string[] _strValues;
            string _strFTCode;
            string _strISIN;
            string _strInstrument;
            string _strSettlementIndicator;
            string _strInstrumentShortDescription;
            string _strTypeOfMarket;
            string _strBookIndicator;
            string _strSymbolType;

            // The split expects the fixed order segment, instrument type, FT code, ISIN,
            // instrument, settlement indicator, short description, type of market, book indicator,
            // symbol type, for example 34|1|42|IN000|GSXX|T1XX|7.26 GS|CONT|RGLR|P.
            _strValues = f_strCCILRBINDSOMScripKey.Split('|');
            // Parsing and re-printing normalises the FT code before it is placed unquoted in the
            // SQL, so " 0042" becomes 42. Only the digits of a valid Int32 can reach the query.
            _strFTCode = Int32.Parse(_strValues[2], NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            _strISIN = EscapeSingleQuote(_strValues[3]);
            _strInstrument = EscapeSingleQuote(_strValues[4]);
            _strSettlementIndicator = EscapeSingleQuote(_strValues[5]);
            _strInstrumentShortDescription = EscapeSingleQuote(_strValues[6]);
            _strTypeOfMarket = EscapeSingleQuote(_strValues[7]);
            _strBookIndicator = EscapeSingleQuote(_strValues[8]);
            _strSymbolType = EscapeSingleQuote(_strValues[9]);

            // Matches on all eight stored key columns at once, so a row only counts when every
            // text value, after quote doubling, equals the stored value exactly.
            m_strQueryString = "select * from CCILRBINDSOMScripMaster where nFTCode = " + _strFTCode +
                                                                    " and sISIN = '" + _strISIN +
                                                                    "' and sInstrumnt = '" + _strInstrument +
                                                                    "' and sSetIndi = '" + _strSettlementIndicator +
                                                                    "' and sInstSDesc = '" + _strInstrumentShortDescription +
                                                                    "' and sTypeOMrkt = '" + _strTypeOfMarket +
                                                                    "' and sBookIndi = '" + _strBookIndicator +
                                                                    "' and cSymType = '" + _strSymbolType + "'";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                // The first row is enough to answer, so the reader is closed inside the loop and 1
                // is returned without reading any further rows.
                while (m_objDataReader.Read() == true)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    return (1);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Also reached when ExecuteQuery returns null, so a failed query reads as key not
            // found.
            return (0);
        }

        /// <summary>
        /// Builds the key by joining the segment id, instrument type, FT code and the string forms
        /// of the seven byte fields with '|'. The field order here must match the positions
        /// IsKeyExist reads and the key GetCCILRBINDSOMBondSearch puts in column 5. It returns 0 in
        /// every case.
        /// </summary>
        private static Int16 CreateKey(Int32 f_nSegmentId,
                                        Int32 f_nInstrumentType,
                                        Int32 f_nFTCode,
                                        Byte[] f_btISIN,
                                        Byte[] f_btInstrument,
                                        Byte[] f_btSettlementIndicator,
                                        Byte[] f_btInstrumentShortDescription,
                                        Byte[] f_btTypeOfMarket,
                                        Byte[] f_btBookIndicator,
                                 Byte f_btSymbolType,
                                        ref String f_strCCILRBINDSOMScripKey)
        {
            // For segment 34, type 1, FT code 42 and byte fields reading IN000, GSXX, T1XX, 7.26
            // GS, CONT, RGLR and P the result is 34|1|42|IN000|GSXX|T1XX|7.26 GS|CONT|RGLR|P. A
            // '|' inside any field would shift the later positions.
            f_strCCILRBINDSOMScripKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btISIN) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSettlementIndicator) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentShortDescription) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btTypeOfMarket) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btBookIndicator) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSymbolType);
            return (0);
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null value is returned as null, and an empty string comes back
        /// unchanged.
        /// </summary>
        private static string EscapeSingleQuote(string f_strValue)
        {
            if (f_strValue == null)
            {
                return (f_strValue);
            }
            return (f_strValue.Replace("'", "''"));
        }

        /// <summary>
        /// Fills the caller's DataTable with bond rows that match a pipe-delimited filter string.
        /// Matching rows are appended to any rows the table already holds, and the method returns 0
        /// whether or not anything matched.
        /// </summary>
        public Int16 GetCCILRBINDSOMBondSearch(string f_strFilters, ref DataTable f_strArrayListSymbol)
        {
            string[] _strFilters;
            string _strSymbolType;
            string _strInstrument;
            string _strSymbol;
            string _strMaturityDate;
            string[] _strMaturityDateTime;
            double _dblDecimalPart;
            DataRow _objSymbolList;
            string _strISIN;

            // Positions used are 1 instrument, 2 symbol type, 3 symbol pattern, 5 mode, 6 ISIN and
            // 7 maturity range, so the filter string needs at least eight parts or an
            // IndexOutOfRangeException is thrown.
            _strFilters = f_strFilters.Split('|');

            _strInstrument = EscapeSingleQuote(_strFilters[1]);
            _strSymbolType = _strFilters[2];
            _strSymbol = EscapeSingleQuote(_strFilters[3]);
            _strMaturityDate = _strFilters[7];
            _strMaturityDateTime = _strFilters[7].Split('~');
            // ALL becomes the wildcard %%. Because the query then appends a further %, the
            // instrument condition matches every value.
            if (_strInstrument == "ALL")
            {
                _strInstrument = "%%";
            }

            // When mode is "0" the search runs on pattern, instrument, maturity range and symbol
            // type. Any other mode value ignores those filters and matches by exact ISIN instead.
            if (_strFilters[5] == "0")
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster.dbf where csymtype = 'P' and sbookindi ='RGLR' and  UPPER(sinstsdesc) like '" + _strSymbol + "' and sinstrumnt like '" + _strInstrument + "%'  and sIsin in (select sIsin from BondScheduleInfo.dbf) and stypeomrkt not like 'WHIS'";
                // The range is given as from~to, and "0~0" means no range. For "1000~2000" the
                // query keeps rows with nMatdate above 1000 and below 2000, both ends excluded. A
                // range without '~' throws IndexOutOfRangeException when the second part is read.
                if (_strMaturityDate != "0~0")
                {
                    m_strQueryString = m_strQueryString +
                        "and nMatdate > " + Int64.Parse(_strMaturityDateTime[0], NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) +
                        " and nMatdate < " + Int64.Parse(_strMaturityDateTime[1], NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
                // A symbol type other than %% is read as a number and printed with two decimals,
                // padded to two integer digits: 7.5 becomes 07.50, 8 becomes 08.00 and 12.25 stays
                // 12.25. The result is then used as a prefix match on the short description.
                if (_strSymbolType != "%%")
                {
                    _dblDecimalPart = Convert.ToDouble(_strSymbolType);
                    if (_dblDecimalPart < 10)
                    {
                        _strSymbolType = "0" + _dblDecimalPart.ToString("0.00");
                    }
                    else
                    {
                        _strSymbolType = _dblDecimalPart.ToString("0.00");
                    }
                    m_strQueryString = m_strQueryString +
                    "and sinstsdesc like '" + _strSymbolType + "%'";
                }
            }
            else
            {
                // In ISIN mode the instrument, pattern, maturity and symbol type filters are not
                // applied; only the fixed P, RGLR, schedule and non-WHIS conditions remain
                // alongside the ISIN.
                m_strQueryString = "select * from CCILRBINDSOMScripMaster.dbf where csymtype = 'P' and sbookindi ='RGLR' and sIsin in (select sIsin from BondScheduleInfo.dbf) and stypeomrkt not like 'WHIS' and sIsin = '" + EscapeSingleQuote(_strFilters[6]) + "'";
            }

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read() == true)
                {

                    // The table must have at least six columns, because values are set by
                    // position: 0 a fixed source label, 1 ISIN, 2 short description, 3 empty, 4
                    // maturity text and 5 the full row key.
                    _objSymbolList = f_strArrayListSymbol.NewRow();
                    _strISIN = "";

                    _objSymbolList[0] = "CCIL";
                    _objSymbolList[1] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().Trim();
                    _objSymbolList[2] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstsDesc")).ToString().Trim();
                    _objSymbolList[3] = "";

                    _objSymbolList[4] = ConvertToDateTime(Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nMatdate"))));

                    // Builds a key in the same ten-part order as CreateKey, using the row's own
                    // values, so column 5 can be split later in the same way IsKeyExist splits its
                    // key.
                    _strISIN= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nSegmentid")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nInsttype")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nftcode")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstrumnt")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetindi")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstsdesc")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOmrkt")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookindi")).ToString().Trim() + '|' +
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymtype")).ToString().Trim();

                    _objSymbolList[5] = _strISIN;
                    f_strArrayListSymbol.Rows.Add(_objSymbolList);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }


        /// <summary>
        /// Treats the number as minutes after 01 January 1980 00:00 and returns the date part as
        /// upper-case ddMMMyyyy text. For example, 1440 gives 02JAN1980 and 43200 gives 31JAN1980
        /// when the current culture uses English month names.
        /// </summary>
        private string ConvertToDateTime(Double f_dblSeconds)
        {
            string _strDefaultDateTime;
            DateTime _objDefaultDateTime;
            Double _dblMinutes;
            string _strDate;
            string _strActualDate;

            try
            {
                _strDefaultDateTime = "01/01/1980 00:00:00";
                // Both day and month are 01, so the base date reads the same in day-first and
                // month-first cultures.
                _objDefaultDateTime = DateTime.Parse(_strDefaultDateTime);
                _dblMinutes = Convert.ToDouble(f_dblSeconds);
                // Only the date is kept, so minutes that land within the same day give the same
                // text: both 1500 and 2800 give 02JAN1980.
                _strDate = _objDefaultDateTime.AddMinutes(_dblMinutes).ToString("ddMMMyyyy").ToUpper();
                _strActualDate = _strDate.Trim();
            }
            catch (Exception)
            {
                // Any failure, such as a minute count that goes past the range DateTime supports,
                // gives an empty string instead of an exception.
                _strActualDate = "";
            }
            return (_strActualDate);
        }

        /// <summary>
        /// Adds the distinct short descriptions that match the portfolio's instrument, book and
        /// optional ISIN to the caller's list, leaving entries already in the list in place. It
        /// returns 0 in every case, including when nothing was added.
        /// </summary>
        public Int16 GetCCILRBINDSOMSymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            string _strInstrument = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument));
            string _strBookIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btBookIndicator);
            string _strSymbolType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSymbolType);
            string _strSettlementDealType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);
            string _strISINNo = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btISINNo));

            // With no instrument or no book there is nothing to filter on, so the method returns
            // before running any query.
            if (_strInstrument == "" || _strBookIndicator == "")
            {
                return (0);
            }

            string _strBookIndicatorXX = "";
            string _strBookIndicatorYY = "";
            // The XX value selects the query variant and YY is the book stored in the table. The
            // WI forms map to the same stored book but switch the market type from CONT to WHIS.
            // Any other book value leaves both empty, and the method then returns 0 without
            // touching the list.
            switch (_strBookIndicator)
            {
                case "REGULAR":
                    _strBookIndicatorXX = "RGLR";
                    _strBookIndicatorYY = "RGLR";
                    break;
                case "ODDLOT":
                    _strBookIndicatorXX = "ODDX";
                    _strBookIndicatorYY = "ODDX";
                    break;
                case "WI REGULAR":
                    _strBookIndicatorXX = "WIRGLR";
                    _strBookIndicatorYY = "RGLR";
                    break;
                case "WI ODDLOT":
                    _strBookIndicatorXX = "WIODDX";
                    _strBookIndicatorYY = "ODDX";
                    break;
            }

            // ALL is the only book value allowed to pass without a mapping. Any other unknown
            // value ends the method here.
            if (_strBookIndicator != "ALL" && _strBookIndicatorXX == "")
            {
                return (0);
            }

            // With both filters set to ALL, the whole table is listed unless a real ISIN was
            // chosen.
            if (_strInstrument == "ALL" && _strBookIndicator == "ALL")
            {
                m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster";
                // "-SELECT-" and an empty string both mean no ISIN was chosen.
                if (_strISINNo != "-SELECT-" && _strISINNo != "")
                {
                    m_strQueryString = m_strQueryString + " where sISIN = '" + _strISINNo + "'";
                
                }
            }
            else
            {
                // Stored instrument codes carry an XX suffix, so GS is searched as GSXX. With book
                // ALL no market-type condition is added, so both CONT and WHIS rows match.
                if (_strInstrument != "ALL" && _strBookIndicator == "ALL")
                {
                    m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sInstrumnt = '" + _strInstrument + "XX'";
                }
                else if (_strInstrument == "ALL" && _strBookIndicator != "ALL")
                {
                    // Regular and odd-lot books each have a plain form that selects CONT rows and
                    // a WI form that selects WHIS rows. XX holds exactly one of the four values
                    // here, so only one of the two if chains assigns the query.
                    if (_strBookIndicatorXX == "RGLR")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'CONT'";
                    }
                    else if (_strBookIndicatorXX == "WIRGLR")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'WHIS'";
                    }
                    if (_strBookIndicatorXX == "ODDX")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'CONT'";
                    }
                    else if (_strBookIndicatorXX == "WIODDX")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'WHIS'";
                    }
                }
                else if (_strInstrument != "ALL" && _strBookIndicator != "ALL")
                {
                    if (_strBookIndicatorXX == "RGLR")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'CONT' and sInstrumnt = '" + _strInstrument + "XX'";
                    }
                    else if (_strBookIndicatorXX == "WIRGLR")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'WHIS' and sInstrumnt = '" + _strInstrument + "XX'";
                    }
                    if (_strBookIndicatorXX == "ODDX")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'CONT' and sInstrumnt = '" + _strInstrument + "XX'";
                    }
                    else if (_strBookIndicatorXX == "WIODDX")
                    {
                        m_strQueryString = "select sInstSDesc from CCILRBINDSOMScripMaster where sBookIndi = '" + _strBookIndicatorYY + "' and sTypeOMrkt = 'WHIS' and sInstrumnt = '" + _strInstrument + "XX'";
                    }
                }
                // The ISIN condition is added to whichever of the three variants was built above.
                if (_strISINNo != "-SELECT-" && _strISINNo != "")
                {
                    m_strQueryString = m_strQueryString + "and sISIN = '" + _strISINNo + "'";

                }
            }



            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            string _strSymb;
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read() == true)
                {
                    _strSymb = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim();
                    // A description held by several rows, for example one per settlement
                    // indicator, is added only once. Contains searches the whole list each time,
                    // so the cost grows with the list size.
                    if (!f_strArrayListSymbol.Contains(_strSymb))
                    {
                        f_strArrayListSymbol.Add(_strSymb);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }


        /// <summary>
        /// Returns 0 when the size is a whole number of feed records and -1 otherwise. With a
        /// record size of 200 bytes, 600 passes and 650 fails. A size of 0 passes, which the
        /// incremental update reads as a file with no records.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            // The record size comes from the marshalled layout of
            // tagInfoFeedCCILRBINDSOMScripInfo, the same size UpdateScripMasterIncrementalFileInfo
            // reads per record, so a passing file divides into whole records with no partial one
            // at the end.
            if (f_nFileSize % Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMScripInfo()) == 0)
            {
                return (0);
            }
            else
            {
                return (-1);
            }
        }        

        /// <summary>
        /// Fills the caller's scrip info from the row matching symbol, book and symbol type, plus
        /// settlement when one is known. The instrument argument is not used in the query, and the
        /// method returns 0 whether or not a row was found.
        /// </summary>
        public Int16 GetCCILRBINDSOMQuickWatch(string f_strInstrument, string f_strSettlementIndicator, 
                                                string f_strBookIndicator, string f_strSymbolType, string f_strSymbol,
                                                 ref CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            // T+0, T+1 and T+2, after trimming, become the stored codes T0XX, T1XX and T2XX. Any
            // other value is kept exactly as passed.
            switch (f_strSettlementIndicator.Trim())
            {
                case "T+0":
                    f_strSettlementIndicator = "T0XX";
                    break;
                case "T+1":
                    f_strSettlementIndicator = "T1XX";
                    break;
                case "T+2":
                    f_strSettlementIndicator = "T2XX";
                    break;
            }

            f_strSymbol = EscapeSingleQuote(f_strSymbol);
            f_strBookIndicator = EscapeSingleQuote(f_strBookIndicator);
            f_strSymbolType = EscapeSingleQuote(f_strSymbolType);
            
            // Only a recognised code adds the settlement condition. Other values drop it, so rows
            // with any settlement indicator can match.
            if (f_strSettlementIndicator == "T1XX" || f_strSettlementIndicator == "T0XX" || f_strSettlementIndicator == "T2XX")
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + f_strSettlementIndicator +
                                                                    "' and sInstSDesc = '" + f_strSymbol +
                                                                    "' and sBookIndi = '" + f_strBookIndicator +
                                                                    "' and cSymType = '" + f_strSymbolType + "'";
            }
            else
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sInstSDesc = '" + f_strSymbol +
                                                                   "' and sBookIndi = '" + f_strBookIndicator +
                                                                   "' and cSymType = '" + f_strSymbolType + "'";
            }

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                // Each matching row overwrites the same object, so when several rows match, the
                // last one read is what the caller gets. With no rows the object is left as it
                // was.
                while (m_objDataReader.Read() == true)
                {
                    // Every filled object gets segment id 24 and instrument type 1, whatever the
                    // row holds in its own segment and type columns.
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    // BlockCopy writes only as many bytes as the trimmed ASCII text has, into the
                    // start of the existing array. Bytes past that point keep what they held
                    // before, and a text longer than the array makes BlockCopy throw. Non-ASCII
                    // characters are encoded as '?'.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISINSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);

                    // The multiplier and previous close price are read as 32-bit integers and
                    // widened to double, with no scaling applied.
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nWISettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nWISetDate"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    // Only the first ASCII byte of the symbol type is kept. An empty cSymType
                    // gives an empty array, so indexing it throws IndexOutOfRangeException.
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Appends every ISIN in the table to the caller's list in reader order. Unlike the symbol
        /// list, duplicates are not filtered out, and existing entries stay in place.
        /// </summary>
        public Int16 GetCCILRBINDSOMISINNo(ref ArrayList f_objArrISINNo)
        {
            m_strQueryString = "select sisin from CCILRBINDSOMScripMaster";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read() == true)
                {
                    // GetString throws on a NULL value, so a row without an ISIN stops the listing
                    // with an exception.
                    f_objArrISINNo.Add(m_objDataReader.GetString(m_objDataReader.GetOrdinal("sisin")));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Looks up the ISIN for one symbol, book, symbol type and instrument. If no row matches,
        /// the ref string keeps its incoming value. The method returns 0 in both cases.
        /// </summary>
        public Int16 GetCCILRBINDSOMISINNo(string f_strSettlementIndicator, string f_strBookIndicator, string f_strSymbolType,string f_strSymbol, ref string f_strISINNo)
        {
            // The value passed as f_strSettlementIndicator is compared with the sinstrumnt column,
            // not sSetIndi, so callers must pass a stored instrument code such as GSXX here.
            m_strQueryString = "select sisin from CCILRBINDSOMScripMaster where sInstSDesc='" + EscapeSingleQuote(f_strSymbol) + "' and sBookIndi = '" + EscapeSingleQuote(f_strBookIndicator) + "' and cSymType = '" + EscapeSingleQuote(f_strSymbolType) + "' and sinstrumnt = '" + EscapeSingleQuote(f_strSettlementIndicator) + "'";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read() == true)
                {
                    // When more than one row matches, each overwrites the result, so the last row
                    // read wins.
                    f_strISINNo = m_objDataReader.GetString(m_objDataReader.GetOrdinal("sisin"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }        

        /// <summary>
        /// Fills the caller's scrip info from the portfolio's symbol, settlement deal type, book,
        /// instrument and symbol type. The portfolio's ALL values widen the query, and as in the
        /// other fill methods the last matching row wins.
        /// </summary>
        public Int16 GetCCILRBINDSOMQuickWatchData(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                 ref CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            string _strCodeSymbol = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol));
            string _strInstrument = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument));
            string _strBookIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btBookIndicator);
            string _strSettlementDealType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);
            // The symbol type is a single byte in the portfolio. It is turned into a one-character
            // string and escaped before use.
            string _strSymbolType = EscapeSingleQuote(Convert.ToChar(f_objTickerPlantPortFolioInfo.m_btSymbolType).ToString());
            string _strSettlmntInd = "";
            string _strBookInd = ""; 
            switch (_strSettlementDealType)
            {
                case "T+1":
                    _strSettlmntInd = "T1XX"; 
                    break;
                case "T+0":
                    _strSettlmntInd = "T0XX";
                    break;
                case "T+2":
                    _strSettlmntInd = "T2XX";
                    break;
            }

            // A deal type that is not one of T+0, T+1 or T+2, empty included, becomes NONE. The
            // query then only matches rows whose sSetIndi is exactly NONE.
            if (_strSettlmntInd == "")
                _strSettlmntInd = "NONE";

            // WI and plain forms map to the same stored book here, and no market-type condition
            // follows, so WHIS and CONT rows are not told apart. Any other book, including ALL,
            // leaves the book value empty.
            switch (_strBookIndicator)
            {
                case "REGULAR":
                case "WI REGULAR":
                    _strBookInd = "RGLR";
                    break;
                case "ODDLOT":
                case "WI ODDLOT":
                    _strBookInd = "ODDX";
                    break;
            }
            

            // Only the branch with both instrument and book given adds the symbol type condition.
            // The other three branches ignore the portfolio's symbol type.
            if (_strBookIndicator.Equals("ALL") && _strInstrument.Equals("ALL"))
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "'";
            }
            else if (_strBookIndicator.Equals("ALL"))
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "' and sInstrumnt = '" + _strInstrument + "XX'";
            }
            else if (_strInstrument.Equals("ALL"))
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "' and sBookIndi = '" + _strBookInd + "'";
            }
            else
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "' and sBookIndi = '" + _strBookInd + "' and sInstrumnt = '" + _strInstrument + "XX' and cSymType = '" + _strSymbolType + "'";
            }
            
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                // The same per-row fill as GetCCILRBINDSOMQuickWatch: header values 24 and 1, text
                // fields copied into the existing byte arrays, and numeric fields read as Int32.
                while (m_objDataReader.Read() == true)
                {
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISINSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nWISettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nWISetDate"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        // Get Settlement Type on selected symbol
        public Int16 GetCCILRBINDSOMSettlementType(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            // Lists the distinct settlement types held by rows with the given short description.
            // Stored codes are turned back into T+0, T+1 and T+2 form, and the list is appended
            // to, not cleared.
            string _strSettlementIndicator = "";
            m_strQueryString = "select * from CCILRBINDSOMScripMaster where sInstSDesc = '" + EscapeSingleQuote(f_strSymbol) + "'";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {

                while (m_objDataReader.Read() == true)
                {
                    _strSettlementIndicator = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim();
                    // Maps the stored codes back to the form the quick-watch methods accept. For
                    // example, a row holding T1XX is added as T+1.
                    if (_strSettlementIndicator == "T1XX")
                    {
                        _strSettlementIndicator = "T+1";
                    }
                    else if (_strSettlementIndicator == "T2XX")
                    {
                        _strSettlementIndicator = "T+2";
                    }
                    else if (_strSettlementIndicator == "T0XX")
                    {
                        _strSettlementIndicator = "T+0";
                    }
                    else
                    {
                        // Any unrecognised or empty stored code becomes an empty string, so one
                        // empty entry can appear in the list next to the T+ forms.
                        _strSettlementIndicator = "";
                    }
                    // Several rows usually share a settlement code, so each display value is added
                    // only once, whether it came from this call or was already in the list.
                    if (!f_strArrayList.Contains(_strSettlementIndicator))
                    {
                        f_strArrayList.Add(_strSettlementIndicator);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Finds the scrip for a full key, first in the instance cache and then in the table. On
        /// success it sets f_nExistStatus to 1 and returns 0. When nothing is found it returns -1
        /// and leaves f_nExistStatus unchanged.
        /// </summary>
        public Int16 GetCCILRBINDSOMScrip(Int32 f_nFTCode,
                                Byte[] f_btISIN,
                                Byte[] f_btInstrument,
                                Byte[] f_btSettlementIndicator,
                                Byte[] f_btInstrumentShortDescription,
                                Byte[] f_btTypeOfMarket,
                                Byte[] f_btBookIndicator,
                            Byte f_btSymbolType,
                                ref Int16 f_nExistStatus,
                                ref CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            // An FT code of 0 is logged and rejected before any key is built or query is run.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILRBINDSOMScrip()", "FTCode Zero Found ", 18);
                return (-1);
            }

            Int16 _nExistStatus = 0;
            string _strKey = "";
            // The cache key uses 34 and 1 as its first two parts. These are fixed values for the
            // key and differ from the 24 written into the header of the filled object.
            if (-1 == CreateKey(34, 1, f_nFTCode, f_btISIN, f_btInstrument, f_btSettlementIndicator, f_btInstrumentShortDescription, f_btTypeOfMarket, f_btBookIndicator, f_btSymbolType, ref _strKey))
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILRBINDSOMScrip()", "create key failed ", 18);
                return (-1);
            }


            // On a cache hit no query runs, and the caller's reference is replaced by the cached
            // entry for this key.
            if (m_objScripInfoHashtable.Contains(_strKey))
            {
                _nExistStatus = 1;
                f_objTickerPlantCCILRBINDSOMScripInfo = (CTickerPlantCCILRBINDSOMScripInfo)m_objScripInfoHashtable[_strKey];

            }
            else
            {
                // The FT code is an Int32 inserted as a number. The byte fields are converted and
                // quote-handled by CCommonFunctions, and the symbol type is the single byte's
                // string form.
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where nFTCode = " + f_nFTCode +
                                                                        " and sISIN = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btISIN) +
                                                                        "' and sInstrumnt = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument) +
                                                                        "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSettlementIndicator) +
                                                                        "' and sInstSDesc = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentShortDescription) +
                                                                        "' and sTypeOMrkt = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btTypeOfMarket) +
                                                                        "' and sBookIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btBookIndicator) +
                                                                        "' and cSymType = '" + CCommonFunctions.RemoveTrailingNullChar(f_btSymbolType) + "'";
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (null != m_objDataReader)
                {
                    while (m_objDataReader.Read() == true)
                    {
                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISINSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);

                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));

                        // Maturity values with fewer than ten digits are multiplied by 60 and
                        // stored as Int64. For example, 15000000 (log10 about 7.2, floor 7)
                        // becomes 900000000, while 1500000000 (floor 9) is kept as read. Zero is
                        // kept, and a negative value gives NaN from Log10, which fails the
                        // comparison and is also kept.
                        if(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 && Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))) < 9)
                        {
                            f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                        }
                        else
                        {
                            f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                            
                        }

                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nWISettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nWISetDate"));
                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim().Length);

                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                        f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];

                        // Set for each row read, so any single matching row is enough for the
                        // method to report success.
                        _nExistStatus = 1;

                        // The object is cached under the key built from the caller's arguments,
                        // not from the row's values, so later calls with the same arguments are
                        // answered without a query. The Contains check stops a second matching row
                        // from adding the key twice, which Hashtable.Add would reject.
                        if (!m_objScripInfoHashtable.Contains(_strKey))
                        {
                            m_objScripInfoHashtable.Add(_strKey, f_objTickerPlantCCILRBINDSOMScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // Success depends only on the local flag, which a cache hit or at least one row sets.
            // A null reader or an empty result both lead to -1.
            if (_nExistStatus == 1)
            {
                f_nExistStatus = 1;
                return (0);
            }
            else
            {
                return (-1);
            }
        }

        /// <summary>
        /// Fills the caller's scrip info for one ISIN, limited to regular-book, continuous-market P
        /// rows whose instrument is not TBXX. It returns 0 whether or not a row matched, and when
        /// several match, the last row read wins.
        /// </summary>
        public Int16 GetCCILRBINDSOMISINScrip(
                                Byte[] f_btISIN,                         
                                ref CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            // Unlike GetCCILRBINDSOMScrip, the maturity date here is copied as read, without the
            // multiply-by-60 adjustment.
            m_strQueryString = "select * from CCILRBINDSOMScripMaster where sISIN = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btISIN) + "'and csymtype='P' and sinstrumnt!='TBXX' and sbookindi='RGLR' and stypeomrkt='CONT'";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read() == true)
                {
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISINSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nWISettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nWISetDate"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        public Int16 GetCCILRBINDSOMScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                        ref CLINKLIST f_objLinkListCCILRBINDSOMScripMaster)
        {
            return (0);
        }


        /// <summary>
        /// Adds one new scrip info node to the caller's linked list for every row matching the
        /// portfolio's symbol, settlement, book and instrument. It returns 0 whether or not
        /// anything was added.
        /// </summary>
        public Int16 GetCCILRBINDSOMScripInfo(
                            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                            ref CLINKLIST f_objLinkListCCILRBINDSOMScripMaster)
        {
            CTickerPlantCCILRBINDSOMScripInfo objTickerPlantCCILRBINDSOMScripInfo;
            string _strCodeSymbol = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol));
            string _strInstrument = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument));
            string _strBookIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btBookIndicator);
            string _strSettlementDealType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);
            string _strSettlmntInd = "";
            string _strBookInd = "";
            switch (_strSettlementDealType)
            {
                case "T+1":
                    _strSettlmntInd = "T1XX";
                    break;
                case "T+0":
                    _strSettlmntInd = "T0XX";
                    break;
                case "T+2":
                    _strSettlmntInd = "T2XX";
                    break;
            }

            // Here only an empty deal type becomes NONE. An unrecognised non-empty value leaves
            // the code empty, so the query then matches rows whose sSetIndi is an empty string.
            // GetCCILRBINDSOMQuickWatchData instead turns both cases into NONE.
            if (_strSettlementDealType == "")
                _strSettlmntInd = "NONE";

            switch (_strBookIndicator)
            {
                case "REGULAR":
                case "WI REGULAR":
                    _strBookInd = "RGLR";
                    break;
                case "ODDLOT":
                case "WI ODDLOT":
                    _strBookInd = "ODDX";
                    break;
            }


            // Same four query shapes as GetCCILRBINDSOMQuickWatchData, except that the fully
            // specific branch has no symbol type condition.
            if (_strBookIndicator.Equals("ALL") && _strInstrument.Equals("ALL"))
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "'";
            }
            else if (_strBookIndicator.Equals("ALL"))
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "' and sInstrumnt = '" + _strInstrument + "XX'";

            }
            else if (_strInstrument.Equals("ALL"))
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "' and sBookIndi = '" + _strBookInd + "'";
            }
            else
            {
                m_strQueryString = "select * from CCILRBINDSOMScripMaster where sSetIndi = '" + _strSettlmntInd + "' and sInstSDesc = '" + _strCodeSymbol + "' and sBookIndi = '" + _strBookInd + "' and sInstrumnt = '" + _strInstrument + "XX'";
            }

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read() == true)
                {
                    // A fresh object is made for each row so that every node holds its own values.
                    // The byte arrays copied into below are those of the new object.
                    objTickerPlantCCILRBINDSOMScripInfo = new CTickerPlantCCILRBINDSOMScripInfo();
                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrumnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISINSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINSpec")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTypeOMrkt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);

                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nWISettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nWISetDate"));
                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIFlag")).ToString().Trim().Length);

                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    objTickerPlantCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];
                    // Nodes are added in the order the reader returns rows, after every field of
                    // the row has been set.
                    f_objLinkListCCILRBINDSOMScripMaster.AddNode(objTickerPlantCCILRBINDSOMScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Applies every type-1 record of an incremental feed file to CCILRBINDSOMScripMaster, one by one
        /// in file order. Each record replaces the row with the same key, and the method tracks the
        /// smallest and largest LastUpdateTime seen in the file. It always returns 0; failures
        /// surface as exceptions.
        /// </summary>
        public Int16 UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            bool _bExist;
            tagInfoFeedCCILRBINDSOMScripInfo objInfoFeedCCILRBINDSOMScripInfo;
            Object objObject;
            byte[] btBuffer;
            IntPtr ptrIntPtr;
            string _strInsertValues;

            FileStream objFileStreamIncremental;
            // The folder name is relative, so it resolves against the process's current working
            // directory and is created there on first use.
            string _strFilePath = "MarketViewTerminalMasters";
            if (_strFilePath != null && !Directory.Exists(_strFilePath))
            {
                Directory.CreateDirectory(_strFilePath);
            }

            if (!_strFilePath.EndsWith("\\"))
            {
                _strFilePath = _strFilePath + "\\";
            }
            string _strIncrFilename = _strFilePath + f_strFileName;

            m_nMaxRBINDSOMTempLastUpdatetime = 0;
            m_nMinRBINDSOMTempLastUpdatetime = 0;
            _bExist = false;

            m_strQueryString = "";

            // A missing file is created empty so that the open below succeeds. An empty file gives
            // no records, and the method then returns with both update-time bounds at 0.
            if (!File.Exists(_strIncrFilename))
            {
                objFileStreamIncremental = new FileStream(_strIncrFilename, FileMode.CreateNew);
                objFileStreamIncremental.Close();
            }

            objFileStreamIncremental = new FileStream(_strIncrFilename, FileMode.Open, FileAccess.Read);
            try
            {

            // The buffer is exactly one marshalled record long, and the file is read in fixed
            // steps of that size.
            btBuffer = new byte[Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMScripInfo())];

            // Read can return fewer bytes than a record. The whole buffer is still decoded, so
            // files are expected to pass CheckFileSizeIntegrity so that every read lines up with a
            // full record.
            while (objFileStreamIncremental.Read(btBuffer, 0, btBuffer.Length) > 0)
            {
                _bExist = false;
                objInfoFeedCCILRBINDSOMScripInfo = new tagInfoFeedCCILRBINDSOMScripInfo();

                // Unmanaged memory is allocated on every record and released when the loop body
                // ends, including when an exception leaves it.
                ptrIntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedCCILRBINDSOMScripInfo));
                try
                {
                Marshal.Copy(btBuffer, 0, ptrIntPtr, Marshal.SizeOf(objInfoFeedCCILRBINDSOMScripInfo));
                // The raw bytes are copied into unmanaged memory and marshalled back as the feed
                // struct, which gives the header and detail fields from the file layout.
                objObject = Marshal.PtrToStructure(ptrIntPtr, objInfoFeedCCILRBINDSOMScripInfo.GetType());
                objInfoFeedCCILRBINDSOMScripInfo = (tagInfoFeedCCILRBINDSOMScripInfo)objObject;
                // Frees any memory the marshaller holds for reference-type fields of the struct at
                // this address. The block itself is released in the finally below.
                Marshal.DestroyStructure(ptrIntPtr, objInfoFeedCCILRBINDSOMScripInfo.GetType());

                // Records of any other instrument type are skipped.
                if (1 != objInfoFeedCCILRBINDSOMScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    continue;
                }

                if (1 == objInfoFeedCCILRBINDSOMScripInfo.InfoFeedMsgHeader.InstrumentType)
                {

                    // 0 is treated as not yet set, so the first type-1 record's time becomes the
                    // minimum. For times 500, 300 and 800 the minimum goes 500, then 300, and the
                    // maximum goes 500, then 800. A record with time 0 sets the minimum to 0, and
                    // the next record then replaces it.
                    if (m_nMinRBINDSOMTempLastUpdatetime == 0)
                    {
                        m_nMinRBINDSOMTempLastUpdatetime = objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.LastUpdateTime;
                    }

                    if (objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.LastUpdateTime > m_nMaxRBINDSOMTempLastUpdatetime)
                    {
                        m_nMaxRBINDSOMTempLastUpdatetime = objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.LastUpdateTime < m_nMinRBINDSOMTempLastUpdatetime)
                    {
                        m_nMinRBINDSOMTempLastUpdatetime = objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.LastUpdateTime;
                    }

                    // Looks for an existing row with the same FT code and seven key text columns,
                    // which together form the identity each record replaces.
                    m_strQueryString = "select * from CCILRBINDSOMScripMaster where nFTCode = " + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.FTCode +
                                                                    " and sISIN = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.ISIN) +
                                                                    "' and sInstrumnt = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.Instrument) +
                                                                    "' and sInstSDesc = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.InstrumentShortDescription) +
                                                                    "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.SettlementIndicator) +
                                                                    "' and cSymType = '" + CCommonFunctions.RemoveTrailingNullChar(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.SymbolType) +
                                                                    "' and sTypeOMrkt = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.TypeOfMarket) +
                                                                    "' and sBookIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.BookIndicator) + "'";
                }

                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (null != m_objDataReader)
                {
                    // The rows are only counted for existence. One match or many sets the same
                    // flag.
                    while (m_objDataReader.Read() == true)
                    {
                        _bExist = true;
                    }

                    if (null != m_objDataReader)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }


                    // Existing rows are deleted and the record is then inserted, so after each
                    // record exactly one row with its key comes from this file. A key repeated
                    // later in the file replaces the earlier one.
                    if (_bExist == true)
                    {
                        if (1 == objInfoFeedCCILRBINDSOMScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from CCILRBINDSOMScripMaster where nFTCode = " + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.FTCode +
                                                                    " and sISIN = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.ISIN) +
                                                                    "' and sInstrumnt = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.Instrument) +
                                                                    "' and sInstSDesc = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.InstrumentShortDescription) +
                                                                    "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.SettlementIndicator) +
                                                                    "' and cSymType = '" + CCommonFunctions.RemoveTrailingNullChar(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.SymbolType) +
                                                                    "' and sTypeOMrkt = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.TypeOfMarket) +
                                                                    "' and sBookIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.BookIndicator) + "'";
                        }
                        m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                        if (null != m_objDataReader)
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }

                    }

                    // The insert has no column list, so these values must follow the table's
                    // physical column order: FT code, ISIN, short description, description,
                    // instrument, ISIN specification, market type, book, multiplier, maturity, WI
                    // settlement date, previous close, issue flag, last update time, creation
                    // time, settlement indicator and symbol type.
                    _strInsertValues = objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.FTCode +
                                    ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.ISIN) +
                                    "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.InstrumentShortDescription) +
                                    "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.InstrumentDescription) +
                                    "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.Instrument) +
                                    "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.ISINSpecification) +
                                    "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.TypeOfMarket) +
                                    "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.BookIndicator) +
                                    "'," + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.PriceMultiplier +
                                    "," + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.MaturityDate +
                                    "," + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.WISettlementDate +
                                    "," + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.PreviousClosePrice +
                                    ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.InstrumentIssueFlag) +
                                    "'," + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.LastUpdateTime +
                                    "," + objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.CreationTime +
                                    ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.SettlementIndicator) +
                                    "','" + CCommonFunctions.RemoveTrailingNullChar(objInfoFeedCCILRBINDSOMScripInfo.ScripDetail.SymbolType) + "')";

                    if (1 == objInfoFeedCCILRBINDSOMScripInfo.InfoFeedMsgHeader.InstrumentType)
                    {
                        // Seven leading values go before the record's own fields: 24, 0, 1, 0, the
                        // message timestamp from the file header, a single space and 0. That makes
                        // 24 values in total, which must match the table's column count.
                        m_strQueryString = "insert into CCILRBINDSOMScripMaster values(" + 24 + "," + 0 + "," + 1 + "," + 0 + "," + objInfoFeedCCILRBINDSOMScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",' '," + 0 + "," + _strInsertValues;
                    }

                    m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                    if (null != m_objDataReader)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                }
                finally
                {
                    // Runs after every record, including skipped ones and ones whose queries
                    // threw, so each allocation made for a record is freed before the next one.
                    Marshal.FreeCoTaskMem(ptrIntPtr);
                }
            }
            }
            finally
            {
                // The stream is closed on both the normal and the exception path.
                objFileStreamIncremental.Close();
            }

            // Reached only when every record has been applied. Any exception on the way leaves the
            // records already handled in the table and propagates to the caller.
            return (0);
        }

        /// <summary>
        /// Maps CreateKey-style keys to filled scrip info objects. Only GetCCILRBINDSOMScrip reads
        /// or adds entries, and nothing in this class removes them, so entries last for the life of
        /// the instance even after an incremental update changes the table.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

    }
}
