/*
 * Computes the parity/disparity between one contract's live price, converted with a currency rate,
 * and another contract's live price, and keeps the form's DataTable and grid up to date as prices
 * tick. Instrument keys are pipe-separated strings (segment | market | scrip code | ...),
 * sometimes prefixed with text ending in "@@", which the update loops strip before comparing. When
 * a currency rate changes, CalculateParityOnUSDINRValueChange stores the rate in every row that
 * uses that instrument and recomputes those rows. When a base price changes, SearchKeyInBaseColumn
 * stores the price and recomputes using the rate already stored in the row. Both read prices from
 * m_objOnlineValuesHashTable and call CalculateParity, which picks a formula from the base key's
 * scrip code, while FillSymbolInfo writes display labels into empty contract cells.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;

using ZedGraph;


using TickerPlant_Common;
using FennoRel;
using TorveZo;

namespace TickerPlant_UI
{
	public partial class CFrmParityCalculator : TickerPlant_UI.frmUIBase, IGeneralUIWindow
	{
        #region " Private Methods "

        /// <summary>
        /// Returns one contract's converted price minus the other contract's live price, for a
        /// row's base and future keys and the row's currency rate. CheckForContractScrip on the
        /// base key chooses the formula. Every branch ends as converted value minus
        /// dbFutureOnlineValue, and for a domestic base the sign is flipped at the end. Exceptions
        /// from parsing the keys or the gold and silver constant strings are not caught here, so
        /// they reach the caller's handler and end its loop.
        /// </summary>
        private double CalculateParity(string f_strBaseSymbolKey, string f_strFutureSymbolKey, double f_dbCurrencyRateValue)
		{
			double dbBaseOnlineValue = 0, dbFutureOnlineValue = 0, dbDiscount = 0, dbPremium = 0, dbLeasingRate= 0, dbConvRateOfImport = 0, dbCurrencyRate = 0, dbConvFactor = 0, dbDutyTax = 0, dbDiscountRate = 0, dbSpread = 0;
			// "R" is the default duty type. A gold or silver constant string without the optional
			// duty fields therefore adds the flat spread rather than a percentage duty.
			string strDutyType = "R";
			double dbDutyRate = 0, dbIndiaDiscountRate = 0, dbImportPrice = 0, dbIndiaDutyRate = 0, dbSpotPrice = 0, dbBasePrice = 0, dbConversionFactor = 0, dbParityOrDisp = 0, dbConvertedCopper = 0, dbRawData = 0;
			string strConstName;
			string[] strSplitSpread;
			int iSegmentId = 0,iFutSegmentId=0, iScripCode = 0;
			
			dbCurrencyRate = f_dbCurrencyRateValue;

			// The commodity always comes from the base key's scrip code (third pipe field), even
			// when the base is domestic. A code that matches no constant yields "", which falls
			// through to the gold/silver branch at the end.
			strConstName = CheckForContractScrip(f_strBaseSymbolKey);
			// Both segments are read because copper checks whether either key is in segment 7,
			// while the swap and the sign flip look only at the base key's segment.
			iSegmentId = GetSegmentId(f_strBaseSymbolKey);
			iFutSegmentId = GetSegmentId(f_strFutureSymbolKey);
			// The international contract's price is the one converted to rupees below. It is the
			// base key's for an international base; for a domestic base (MCX 2, NCDEX 9) it is the
			// future key's, and the sign flip at the end gives that row base minus converted future.
			if (iSegmentId == 2 || iSegmentId == 9)
            {
                dbFutureOnlineValue = Convert.ToDouble(m_objOnlineValuesHashTable[f_strBaseSymbolKey]);
                dbBaseOnlineValue = Convert.ToDouble(m_objOnlineValuesHashTable[f_strFutureSymbolKey]);
            }
            else
            {
                dbFutureOnlineValue = Convert.ToDouble(m_objOnlineValuesHashTable[f_strFutureSymbolKey]);
                dbBaseOnlineValue = Convert.ToDouble(m_objOnlineValuesHashTable[f_strBaseSymbolKey]);
            }

            // Copper is the only commodity whose scale depends on segment. If either key is in
            // segment 7, the price is divided by 1000 like the other base metals; otherwise
            // m_dbCopperMultiplyConst is applied instead.
            if (strConstName == "COPPER")
            {
                if (iSegmentId == 7 || iFutSegmentId == 7)
                {
                    // Example: a price of 8500 at rate 83 gives 8500 * 83 / 1000 = 705.5, and the
                    // future's live price is then subtracted.
                    dbConvertedCopper = dbBaseOnlineValue * dbCurrencyRate / 1000;
                }
                else
                {
                    dbConvertedCopper = (Double)(m_dbCopperMultiplyConst * dbBaseOnlineValue * dbCurrencyRate);
                }

                dbParityOrDisp = dbConvertedCopper - dbFutureOnlineValue;
            }
            else if (strConstName == "ALUMINIUM" || strConstName == "ZINC" || strConstName == "TIN" || strConstName == "NICKEL" || strConstName == "LEAD")
            {
                // This is the same per-1000 conversion as copper in segment 7. For example, 2200
                // at rate 83 gives 182.6 before the future's price is subtracted.
                dbConvertedCopper = dbBaseOnlineValue * dbCurrencyRate / 1000;

                dbParityOrDisp = dbConvertedCopper - dbFutureOnlineValue;
            }
            else if (strConstName == "PLATINUM")
            {
                // Platinum multiplies by m_dbKgPerTroyOz before dividing by 1000. A change to that
                // field therefore also moves the gold and silver results below.
                dbSpotPrice = m_dbKgPerTroyOz * dbBaseOnlineValue * dbCurrencyRate /1000;

                dbParityOrDisp = dbSpotPrice - dbFutureOnlineValue;
            }
            else if(strConstName == "CRUDEOIL" || strConstName == "NATURALGAS"  || strConstName == "GASOLINE" || strConstName == "HEATINGOIL")
			{
				// Energy contracts use the rate alone with no scale factor. For example, 80 at
				// rate 83 gives 6640.
				dbConvertedCopper = dbBaseOnlineValue * dbCurrencyRate;

				dbParityOrDisp = dbConvertedCopper - dbFutureOnlineValue;
			}
			else
			{
				// The result is also kept in the field m_bIsGoldContract. It is true only for the
				// gold spot scrip code. Every other code reaching this branch, including one that
				// CheckForContractScrip did not recognise, takes the silver constants.
				m_bIsGoldContract = CheckForGoldORSilverContract(f_strBaseSymbolKey);

				if(m_bIsGoldContract == true)
				{
					strSplitSpread = m_strGoldConstants.Split('-');
					dbLeasingRate = Convert.ToDouble(strSplitSpread[0]);
					dbSpread = Convert.ToDouble(strSplitSpread[1]);
					dbDiscountRate = Convert.ToDouble(strSplitSpread[2]);
					dbConvFactor = Convert.ToDouble(strSplitSpread[3]);
					// With more than four parts, both index 4 and index 5 are read, so the duty
					// rate and the duty type must be given together.
					if(strSplitSpread.Length > 4)
					{
						dbDutyRate = Convert.ToDouble(strSplitSpread[4]);
						strDutyType = Convert.ToString(strSplitSpread[5]);
					}
				}
				else
				{
					// m_strSilverConstants has the same layout as the gold string but without the
					// conversion factor: leasing rate, spread and discount rate, followed by an
					// optional duty rate and duty type.
					strSplitSpread = m_strSilverConstants.Split('-');
					dbLeasingRate = Convert.ToDouble(strSplitSpread[0]);
					dbSpread = Convert.ToDouble(strSplitSpread[1]);
					dbDiscountRate = Convert.ToDouble(strSplitSpread[2]);
					// With more than three parts, both index 3 and index 4 are read, so here too
					// the duty rate and duty type must appear as a pair.
					if(strSplitSpread.Length > 3)
					{
						dbDutyRate = Convert.ToDouble(strSplitSpread[3]);
						strDutyType = Convert.ToString(strSplitSpread[4]);
					}
				}

				// The leasing rate is added to the live price before any scaling, so it is scaled
				// by m_dbKgPerTroyOz along with the price.
				dbBasePrice = dbBaseOnlineValue + dbLeasingRate;
				dbSpotPrice = dbBasePrice * m_dbKgPerTroyOz;
				// Only gold is scaled by its conversion factor over m_dbDefaultBaseFineness.
				// Silver's scaled price goes straight into the rate conversion.
				if(m_bIsGoldContract == true)
					dbConversionFactor = dbConvFactor/m_dbDefaultBaseFineness * dbSpotPrice;
				else
					dbConversionFactor = dbSpotPrice;
				dbImportPrice = dbConversionFactor * dbCurrencyRate;												
				
				// Example with an import price of 1000: type "R" with spread 50 gives 1050. Any
				// other type with duty rate 10 gives 1000 + 10 * 1000 / 100 = 1100. In that case
				// the spread is not used.
				if(strDutyType == "R")
					dbDutyTax = dbImportPrice + dbSpread;
				else
					dbDutyTax = dbImportPrice + dbDutyRate * dbImportPrice / 100;

				// The discount is added as a percentage on top of the duty-inclusive price. For
				// example, 1050 with discount rate 2 gives 1050 * 2 / 100 + 1050 = 1071.
				dbConvertedCopper = dbDutyTax * dbDiscountRate / 100 + dbDutyTax;

				if(m_bIsGoldContract == true)
				{
					// The gold result is divided by 100 before the future price is subtracted.
					// Silver, and any unrecognised code taking the silver path, is compared
					// without that division.
					dbRawData = dbConvertedCopper / 100;			
					dbParityOrDisp = dbRawData - dbFutureOnlineValue;
				}
				else
				{
					dbParityOrDisp = dbConvertedCopper - dbFutureOnlineValue;
				}
			}
			
			// Example for an energy row whose base key is domestic. The future key's price is 80
			// at rate 83, giving 6640, and the base key's price is 6600. The computed 6640 - 6600
			// = 40 is negated to -40.
			if (iSegmentId == 2 || iSegmentId == 9)
            {
                dbParityOrDisp = -1 * dbParityOrDisp;
            }
			
			return dbParityOrDisp;
        }

        /// <summary>
        /// Returns true only when the key's third pipe field equals BASE_GOLD_SPOT_FTCODE. A key
        /// with fewer than three fields or a non-numeric code is logged at level 3 and reported as
        /// false. CalculateParity then treats that key as silver rather than failing.
        /// </summary>
        private bool CheckForGoldORSilverContract(string f_strKey)
        {
            try
            {
                string[] splitStringArray = f_strKey.Split('|');
                int iScripCode = Convert.ToInt32(splitStringArray[2]);

                if (iScripCode == BASE_GOLD_SPOT_FTCODE)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckForGoldORSilverContract()", e.Message, 3);
                return false;
            }
        }

        /// <summary>
        /// Maps the key's scrip code to the commodity name that CalculateParity branches on, or ""
        /// when no constant matches. Unlike CheckForGoldORSilverContract, it catches nothing, so a
        /// short key or a non-numeric code throws to the caller. If two of the constants shared a
        /// value, the first test in this order would win.
        /// </summary>
        private string CheckForContractScrip(string f_strKey)
        {
            string strContractType = "";

            string[] splitStringArray = f_strKey.Split('|');
            int iScripCode = Convert.ToInt32(splitStringArray[2]);

            if (iScripCode == BASE_GOLD_SPOT_FTCODE)
            {
                strContractType = "GOLD";
            }
            else if (iScripCode == BASE_SILVER_SPOT_FTCODE)
            {
                strContractType = "SILVER";
            }
            else if (iScripCode == BASE_COPPER_SPOT_FTCODE)
            {
                strContractType = "COPPER";
            }
            else if (iScripCode == BASE_PLATINUM_SPOT_FTCODE)
            {
                strContractType = "PLATINUM";
            }
            else if (iScripCode == CRUDEOIL_FTCODE)
            {
                strContractType = "CRUDEOIL";
            }
            else if (iScripCode == GASOLINE_FTCODE)
            {
                strContractType = "GASOLINE";
            }
            else if (iScripCode == NATURALGAS_FTCODE)
            {
                strContractType = "NATURALGAS";
            }
            else if (iScripCode == HEATINGOIL_FTCODE)
            {
                strContractType = "HEATINGOIL";
            }
            else if (iScripCode == ALUMINIUM_FTCODE)
            {
                strContractType = "ALUMINIUM";
            }
            else if (iScripCode == TIN_FTCODE)
            {
                strContractType = "TIN";
            }
            else if (iScripCode == ZINC_FTCODE)
            {
                strContractType = "ZINC";
            }
            else if (iScripCode == LEAD_FTCODE)
            {
                strContractType = "LEAD";
            }
            else if (iScripCode == NICKEL_FTCODE)
            {
                strContractType = "NICKEL";
            }
            else
            {
                strContractType = "";
            }

            return strContractType;
        }

        /// <summary>
        /// Returns the first pipe field as the segment number and throws if that field is not
        /// numeric. CalculateParity treats segments 2 and 9 as domestic and segment 7 specially for
        /// copper.
        /// </summary>
        private int GetSegmentId(string f_strKey)
        {
            string[] splitStringArray = f_strKey.Split('|');
            int iSegment = Convert.ToInt32(splitStringArray[0]);

            return iSegment;
        }

        /// <summary>
        /// Writes a display label into the BaseContract or FutureContract cell of each row whose
        /// key, after any "@@" prefix, equals f_strKey. It does this first for m_objDataTable and
        /// then for m_dgvGridView. A cell is filled only while it is empty, so an existing label is
        /// never overwritten. Errors are logged at level 3 and stop the remaining rows.
        /// </summary>
        private void FillSymbolInfo(string f_strKey, string f_strSymbolInfo)
        {
            try
            {
                string strKeyValue = "";
                string strFutureKey = "";
                bool bIsBaseKeyFound = false;
                string strFormattedSymbol = "";

                if (m_objDataTable.Rows.Count != 0)
                {
                    for (int row = 0; row < m_objDataTable.Rows.Count; row++)
                    {
                        bIsBaseKeyFound = false;
                        if (m_objDataTable.Columns.Contains("BaseContractKey"))
                        {
                            // strKeyValue is not reset per row. If the column were missing, the
                            // previous row's key would be compared again.
                            strKeyValue = Convert.ToString(m_objDataTable.Rows[row]["BaseContractKey"]);
                        }
                        // Only the text after the first "@@", up to any later "@@", is kept. For
                        // example, "A@@2|1|123" becomes "2|1|123".
                        if (strKeyValue.Contains("@@"))
                        {
                            strKeyValue = strKeyValue.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        if (f_strKey == strKeyValue)
                        {
                            // Convert.ToString gives "" for a null or DBNull cell, so a cell that
                            // was never set counts as empty and is filled.
                            if (m_objDataTable.Columns.Contains("BaseContract") &&
                               Convert.ToString(m_objDataTable.Rows[row]["BaseContract"]) == "")
                            {
                                bIsBaseKeyFound = true;

                                // GetSymbolInfoParityCalc leaves "" for segments and markets it
                                // does not format. Such cells stay empty and are offered again on
                                // the next call.
                                GetSymbolInfoParityCalc(f_strKey, f_strSymbolInfo, ref strFormattedSymbol);

                                if (strFormattedSymbol != "")
                                {
                                    m_objDataTable.Rows[row]["BaseContract"] = strFormattedSymbol;
                                }
                            }
                        }

                        // The future key is compared only when the base side did not take the
                        // label in this row. A key that fills a row's base cell is therefore not
                        // also written into that row's future cell.
                        if (bIsBaseKeyFound == false)
                        {
                            if (m_objDataTable.Columns.Contains("FutureContractKey"))
                            {
                                strFutureKey = Convert.ToString(m_objDataTable.Rows[row]["FutureContractKey"]);
                            }
                            if (strFutureKey.Contains("@@"))
                            {
                                strFutureKey = strFutureKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                            if (f_strKey == strFutureKey)
                            {
                                if (m_objDataTable.Columns.Contains("FutureContract") &&
                                   Convert.ToString(m_objDataTable.Rows[row]["FutureContract"]) == "")
                                {
                                    bIsBaseKeyFound = true;

                                    GetSymbolInfoParityCalc(f_strKey, f_strSymbolInfo, ref strFormattedSymbol);

                                    if (strFormattedSymbol != "")
                                    {
                                        m_objDataTable.Rows[row]["FutureContract"] = strFormattedSymbol;
                                    }
                                }
                            }
                        }
                    }
                }

                // The grid is updated separately under the same rules, reading and writing its
                // cells by column name rather than through the DataTable.
                if (m_dgvGridView.Rows.Count != 0)
                {
                    for (int grdRow = 0; grdRow < m_dgvGridView.Rows.Count; grdRow++)
                    {
                        bIsBaseKeyFound = false;
                        if (m_dgvGridView.Columns.Contains("BaseContractKey"))
                        {
                            strKeyValue = Convert.ToString(m_dgvGridView.Rows[grdRow].Cells["BaseContractKey"].Value);
                        }
                        if (strKeyValue.Contains("@@"))
                        {
                            strKeyValue = strKeyValue.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        if (f_strKey == strKeyValue)
                        {
                            if (m_dgvGridView.Columns.Contains("BaseContract") &&
                               Convert.ToString(m_dgvGridView.Rows[grdRow].Cells["BaseContract"].Value) == "")
                            {
                                bIsBaseKeyFound = true;

                                GetSymbolInfoParityCalc(f_strKey, f_strSymbolInfo, ref strFormattedSymbol);

                                if (strFormattedSymbol != "")
                                {
                                    m_dgvGridView.Rows[grdRow].Cells["BaseContract"].Value = strFormattedSymbol;
                                }
                            }
                        }

                        if (bIsBaseKeyFound == false)
                        {
                            if (m_dgvGridView.Columns.Contains("FutureContractKey"))
                            {
                                strFutureKey = Convert.ToString(m_dgvGridView.Rows[grdRow].Cells["FutureContractKey"].Value);
                            }
                            if (strFutureKey.Contains("@@"))
                            {
                                strFutureKey = strFutureKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                            if (f_strKey == strFutureKey)
                            {
                                if (m_dgvGridView.Columns.Contains("FutureContract") &&
                                   Convert.ToString(m_dgvGridView.Rows[grdRow].Cells["FutureContract"].Value) == "")
                                {
                                    bIsBaseKeyFound = true;

                                    GetSymbolInfoParityCalc(f_strKey, f_strSymbolInfo, ref strFormattedSymbol);

                                    if (strFormattedSymbol != "")
                                    {
                                        m_dgvGridView.Rows[grdRow].Cells["FutureContract"].Value = strFormattedSymbol;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolInfo()", e.Message, 3);
            }
        }

        /// <summary>
        /// Builds "&lt;segment name&gt; &lt;symbol&gt;" into f_strSymbolInfo from the pipe fields
        /// of f_strKey, adding an expiry date for segments 2 and 9; f_strSymbol supplies the symbol
        /// text. It returns 0 even when no format applies and the output is left "". It returns -1,
        /// after logging, when a needed field is missing or not numeric.
        /// </summary>
        private short GetSymbolInfoParityCalc(string f_strKey, string f_strSymbol, ref string f_strSymbolInfo)
        {
            short sRetVal;
            string strRetVal;
            string[] splitStringArray;
            int iSegment;
            int iMarket;
            int iScripCode;
            DateTime objTempDateTime, objTempDateTime2;
            int iExpEpochVal;
            int iOpenInt;

            // The output is cleared first, so every path that does not format it, including the
            // catch, leaves "" for the caller to test.
            f_strSymbolInfo = "";

            try
            {
                strRetVal = "";
                splitStringArray = f_strKey.Split('|');
                iSegment = Convert.ToInt32(splitStringArray[0]);
                iMarket = Convert.ToInt32(splitStringArray[1]);
                iScripCode = Convert.ToInt32(splitStringArray[2]);

                switch (iSegment)
                {

                    // Segment 2, market 1, needs at least seven fields. Indices 3, 5 and 6 are
                    // read and parsed as well as the expiry in index 4, so a shorter key throws
                    // and returns -1 even though only the expiry reaches the label.
                    case 2:
                        switch (iMarket)
                        {
                            case 1:

                                int iBseFOId = Convert.ToInt32(splitStringArray[3]);
                                Encoding.ASCII.GetBytes(splitStringArray[6]);
                                iExpEpochVal = Convert.ToInt32(splitStringArray[4]);
                                iOpenInt = Convert.ToInt32(splitStringArray[5]);
                                // Field 4 is a count of seconds after the start of 1970, so a
                                // value of 86400 gives the following day. Both parts of "01/01"
                                // are 1, so day-first and month-first parsing produce the same
                                // start date.
                                objTempDateTime = DateTime.Parse("01/01/1970");
                                strRetVal = objTempDateTime.AddSeconds(iExpEpochVal).ToString("ddMMMyyyy").ToUpper();
                                strRetVal = f_strSymbol + " " + strRetVal;
                                f_strSymbolInfo = CCommonFunctions.GetStringForSegment(iSegment) + " " + strRetVal;
                                break;

                            default:
                                break;
                        }
                        break;

                    case 9:
                        switch (iMarket)
                        {
                            case 1:

                                int iExpiryDate = Convert.ToInt32(splitStringArray[4]);
                                strRetVal = f_strSymbol;

                                int iTempExp = iExpiryDate;
                                // Segment 9 counts its expiry seconds from the start of 1980
                                // instead, so the same field value gives a later date than it
                                // would in segment 2.
                                objTempDateTime2 = DateTime.Parse("01/01/1980");
                                objTempDateTime2 = objTempDateTime2.AddSeconds(iTempExp);
                                // "yyy" writes the year with at least three digits, so a
                                // four-digit year still prints in full.
                                strRetVal += " " + objTempDateTime2.ToString("ddMMMyyy").ToUpper();
                                f_strSymbolInfo += CCommonFunctions.GetStringForSegment(iSegment) + " " + strRetVal;
                                break;

                            default:
                                break;
                        }
                        break;

                    // Segment 7, market 1, has no expiry field; the label is just the segment name
                    // followed by the symbol.
                    case 7:
                        switch (iMarket)
                        {
                            case 1:

                                f_strSymbolInfo = CCommonFunctions.GetStringForSegment(iSegment) + " " + f_strSymbol;
                                break;

                            default:
                                break;
                        }
                        break;

                    // Segment 8, every unlisted segment and every market other than 1 leave
                    // f_strSymbolInfo empty but still return 0.
                    case 8:
                        break;

                    default:
                        break;
                }

                sRetVal = 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "GetSymbolInfoParityCalc()", e.Message, 3);
                sRetVal = -1;
            }
            return sRetVal;
        }

        /// <summary>
        /// Called with the key of a currency instrument whose rate in
        /// m_objOnlineCurrencyValuesHashTable has changed. For each row whose currency key matches,
        /// it stores the rate rounded to 4 places. When both the row's base and future keys have
        /// live prices, it also recomputes parity with that rate; rows using another currency key
        /// are left untouched. The DataTable pass stores values only, while the grid pass also
        /// colours each changed cell by comparing the new value with the one it replaces. Errors
        /// are logged at level 3 and stop the remaining rows.
        /// </summary>
        private void CalculateParityOnUSDINRValueChange(string f_strKey)
        {
            try
            {
                // The window title and Tag are reset on every rate update, not only the first.
                if (IsTitleVisible)
                {
                    this.Text = "Parity Calculator ";
                }
                this.Tag = "Parity Calculator ";

                double dbTotValue = 0;
                string strParityDispPrevValue = "";
                double dbParityDispPrevValue = 0;
                double dbCurrencyRateValue = 0;
                string strBaseCurrencyValue = "";
                double dbBaseCurrencyValue = 0;
                string strInstrument = "";

                if (m_objDataTable.Rows.Count != 0)
                {
                    for (int iIndex = 0; iIndex < m_objDataTable.Rows.Count; iIndex++)
                    {
                        string strBaseKeyValue = "";
                        if (m_objDataTable.Columns.Contains("BaseContractKey"))
                        {
                            strBaseKeyValue = Convert.ToString(m_objDataTable.Rows[iIndex]["BaseContractKey"]);
                        }
                        if (strBaseKeyValue.Contains("@@"))
                        {
                            strBaseKeyValue = strBaseKeyValue.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        string strFutureKeyValue = "";
                        if (m_objDataTable.Columns.Contains("FutureContractKey"))
                        {
                            strFutureKeyValue = Convert.ToString(m_objDataTable.Rows[iIndex]["FutureContractKey"]);
                        }
                        if (strFutureKeyValue.Contains("@@"))
                        {
                            strFutureKeyValue = strFutureKeyValue.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        // This is reset per row so that a missing currency column yields "" rather
                        // than the previous row's key.
                        strInstrument = "";
                        if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY))
                        {
                            strInstrument = Convert.ToString(m_objDataTable.Rows[iIndex][TERMINAL_COLUMN_BASE_CURRENCY_KEY]);
                        }
                        if (strInstrument.Contains("@@"))
                        {
                            strInstrument = strInstrument.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        if (strInstrument == f_strKey)
                        {
                            // Only a matching row reads the rate, so dbCurrencyRateValue is set
                            // before the parity step below, which requires the same match.
                            dbCurrencyRateValue = Convert.ToDouble(m_objOnlineCurrencyValuesHashTable[f_strKey]);

                            m_objDataTable.Rows[iIndex]["BaseCurrencyValue"] = Math.Round(dbCurrencyRateValue, 4);
                        }

                        // The instrument test is repeated here, so the parity always uses the rate
                        // just read for this row rather than one left over from an earlier row.
                        if (m_objOnlineValuesHashTable.ContainsKey(strBaseKeyValue) == true
                            && m_objOnlineValuesHashTable.ContainsKey(strFutureKeyValue) == true && strInstrument == f_strKey)
                        {
                            strParityDispPrevValue = "";

                            if (m_objDataTable.Columns.Contains("Parity/DisParity"))
                            {
                                // Storing is rounded to 4 places, but CalculateParity itself works
                                // on the unrounded rate.
                                dbTotValue = CalculateParity(strBaseKeyValue, strFutureKeyValue, dbCurrencyRateValue);


                                m_objDataTable.Rows[iIndex]["Parity/DisParity"] = Math.Round(dbTotValue, 4);
                            }
                        }
                    }
                }

                // The grid pass repeats the DataTable work and also records the direction of each
                // change as a cell colour.
                if (m_dgvGridView.Rows.Count != 0)
                {
                    for (int iRwCnt = 0; iRwCnt < m_dgvGridView.Rows.Count; iRwCnt++)
                    {
                        string strBaseKeyValue = "";
                        if (m_dgvGridView.Columns.Contains("BaseContractKey"))
                        {
                            strBaseKeyValue = Convert.ToString(m_dgvGridView.Rows[iRwCnt].Cells["BaseContractKey"].Value);
                        }
                        if (strBaseKeyValue.Contains("@@"))
                        {
                            strBaseKeyValue = strBaseKeyValue.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        string strFutureKeyValue = "";
                        if (m_dgvGridView.Columns.Contains("FutureContractKey"))
                        {
                            strFutureKeyValue = Convert.ToString(m_dgvGridView.Rows[iRwCnt].Cells["FutureContractKey"].Value);
                        }
                        if (strFutureKeyValue.Contains("@@"))
                        {
                            strFutureKeyValue = strFutureKeyValue.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        strInstrument = "";
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY))
                        {
                            strInstrument = Convert.ToString(m_dgvGridView.Rows[iRwCnt].Cells[TERMINAL_COLUMN_BASE_CURRENCY_KEY].Value);
                        }
                        if (strInstrument.Contains("@@"))
                        {
                            strInstrument = strInstrument.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        if (strInstrument == f_strKey)
                        {
                            strBaseCurrencyValue = "";
                            dbBaseCurrencyValue = 0;
                            dbCurrencyRateValue = Convert.ToDouble(m_objOnlineCurrencyValuesHashTable[f_strKey]);

                            if (m_dgvGridView.Columns.Contains("BaseCurrencyValue"))
                            {
                                strBaseCurrencyValue = "";
                                // The old cell text is read before the new rate overwrites it. An
                                // empty old cell, as on the first update, leaves the colour as it
                                // was.
                                strBaseCurrencyValue = Convert.ToString(m_dgvGridView.Rows[iRwCnt].Cells["BaseCurrencyValue"].Value);
                                if (strBaseCurrencyValue != "")
                                {
                                    dbBaseCurrencyValue = Convert.ToDouble(strBaseCurrencyValue);
                                }

                                m_dgvGridView.Rows[iRwCnt].Cells["BaseCurrencyValue"].Value = Math.Round(dbCurrencyRateValue, 4);

                                if (strBaseCurrencyValue != "")
                                {
                                    // The cell gets the up-tick colour when the new rate is
                                    // higher, the down-tick colour when it is lower, and the
                                    // normal row colour when the two are equal.
                                    if (dbCurrencyRateValue > dbBaseCurrencyValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells["BaseCurrencyValue"].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dbCurrencyRateValue < dbBaseCurrencyValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells["BaseCurrencyValue"].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (dbCurrencyRateValue == dbBaseCurrencyValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells["BaseCurrencyValue"].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }
                        }
                        if (m_objOnlineValuesHashTable.ContainsKey(strBaseKeyValue) == true
                            && m_objOnlineValuesHashTable.ContainsKey(strFutureKeyValue) == true && strInstrument == f_strKey)
                        {
                            strParityDispPrevValue = "";
                            if (m_dgvGridView.Columns.Contains("Parity/DisParity"))
                            {
                                // The previous parity is captured before recomputing, for the same
                                // up/down/equal colouring used for the rate cell.
                                strParityDispPrevValue = Convert.ToString(m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Value);
                                if (strParityDispPrevValue != "")
                                {
                                    dbParityDispPrevValue = Convert.ToDouble(strParityDispPrevValue);
                                }

                                dbTotValue = CalculateParity(strBaseKeyValue, strFutureKeyValue, dbCurrencyRateValue);

                                m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Value = Math.Round(dbTotValue, 4);

                                if (strParityDispPrevValue != "")
                                {
                                    if (dbTotValue > dbParityDispPrevValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dbTotValue < dbParityDispPrevValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (dbTotValue == dbParityDispPrevValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "CalculateParityOnUSDINRValueChange()", e.Message, 3);
            }
        }

        /// <summary>
        /// Called with the key of a base contract whose live price has changed. Each row with that
        /// base key gets the price, rounded to 4 places, in the base value column. When the row's
        /// future key also has a live price and its BaseCurrencyValue is filled, the parity is
        /// recomputed with that stored rate. A row whose rate has not arrived yet keeps its old
        /// parity until CalculateParityOnUSDINRValueChange supplies one. Errors are logged at level
        /// 3 and stop the remaining rows.
        /// </summary>
        private void SearchKeyInBaseColumn(string f_strBaseKey)
        {

            try
            {
                if (IsTitleVisible)
                {
                    this.Text = "Parity Calculator ";
                }
                this.Tag="Parity Calculator ";

                double dbBaseSpot = 0;
                double dbTotValue = 0;
                double dbCurrencyRateValue = 0;
                string strForParityDispValue = "";
                double dbParityDispValue=0;
                string strBaseContractValue = "";
                double dbBaseConValue=0;
                string strBaseContractKey = "";
                string strFutureContractKey = "";

                if (m_objDataTable.Rows.Count != 0)
                {
                    for (int iIndex = 0; iIndex < m_objDataTable.Rows.Count; iIndex++)
                    {
                        strBaseContractKey = "";
                        strFutureContractKey = "";
                        if (m_objDataTable.Columns.Contains("BaseContractKey"))
                        {
                            strBaseContractKey= Convert.ToString(m_objDataTable.Rows[iIndex]["BaseContractKey"]);
                        }
                        if (strBaseContractKey.Contains("@@"))
                        {
                            strBaseContractKey = strBaseContractKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        if (strBaseContractKey == f_strBaseKey)
                        {
                            strForParityDispValue = "";
                            if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_BASE_CONTRACT_VALUE))
                            {
                                // The price is read straight from the live table rather than
                                // passed in, so it is whatever value was stored before this call.
                                dbBaseSpot = Convert.ToDouble(m_objOnlineValuesHashTable[f_strBaseKey]);

                                m_objDataTable.Rows[iIndex][TERMINAL_COLUMN_BASE_CONTRACT_VALUE] = Math.Round(dbBaseSpot, 4);
                            }
                            if (m_objDataTable.Columns.Contains("FutureContractKey"))
                            {
                                strFutureContractKey = Convert.ToString(m_objDataTable.Rows[iIndex]["FutureContractKey"]);
                            }
                            if (strFutureContractKey.Contains("@@"))
                            {
                                strFutureContractKey = strFutureContractKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                            if (m_objOnlineValuesHashTable.ContainsKey(strFutureContractKey) == true)
                            {
                                strForParityDispValue = "";
                                // The rate comes from the row's stored BaseCurrencyValue, not from
                                // the currency table. Parity here therefore uses the last rate
                                // written into the row.
                                string strBaseCurrencyValue = Convert.ToString(m_objDataTable.Rows[iIndex]["BaseCurrencyValue"]);
                                
                                double dbCurrencyValue = 0;
                                if (strBaseCurrencyValue != "")
                                {
                                    dbCurrencyValue = Convert.ToDouble(strBaseCurrencyValue);

                                    // The key checks skip the parity step for rows whose future
                                    // key is blank, which matters only if a blank key happens to
                                    // exist in the live table.
                                    if (m_objDataTable.Columns.Contains("Parity/DisParity") && f_strBaseKey != "" && strFutureContractKey != "")
                                    {
                                        dbTotValue = CalculateParity(f_strBaseKey, strFutureContractKey, dbCurrencyValue);

                                        m_objDataTable.Rows[iIndex]["Parity/DisParity"] = Math.Round(dbTotValue, 4);
                                    }
                                }
                            }
                        }
                               
                    }
                }

                if (m_dgvGridView.Rows.Count != 0)
                {
                    for (int iRwCnt = 0; iRwCnt < m_dgvGridView.Rows.Count; iRwCnt++)
                    {
                        strBaseContractKey = "";
                        strFutureContractKey = "";
                        if (m_dgvGridView.Columns.Contains("BaseContractKey"))
                        {
                            strBaseContractKey = Convert.ToString(m_dgvGridView.Rows[iRwCnt].Cells["BaseContractKey"].Value);
                        }
                        if (strBaseContractKey.Contains("@@"))
                        {
                            strBaseContractKey = strBaseContractKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        if (strBaseContractKey == f_strBaseKey)
                        {
                            strForParityDispValue = "";
                            strBaseContractValue = "";
                            // The rate for a grid row is read from the DataTable row at the same
                            // index. The grid and m_objDataTable must therefore hold the same rows
                            // in the same order.
                            string strBaseCurrencyValue = Convert.ToString(m_objDataTable.Rows[iRwCnt]["BaseCurrencyValue"]);
                            
                            double dbCurrencyValue = 0;

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BASE_CONTRACT_VALUE))
                            {
                                // The old base value is parsed before being overwritten, so the
                                // colour can show whether the new price moved up, down or not at
                                // all.
                                if (m_dgvGridView.Rows[iRwCnt].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Value.ToString() != "")
                                {
                                    strBaseContractValue = m_dgvGridView.Rows[iRwCnt].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Value.ToString();
                                    dbBaseConValue = Convert.ToDouble(strBaseContractValue);
                                }
                                dbBaseSpot = Convert.ToDouble(m_objOnlineValuesHashTable[f_strBaseKey]);

                                // The new price is compared unrounded with the previous value,
                                // which was stored rounded.
                                m_dgvGridView.Rows[iRwCnt].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Value = Math.Round(dbBaseSpot, 4);
                                if (strBaseContractValue != "")
                                {
                                    if (dbBaseSpot > dbBaseConValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dbBaseSpot < dbBaseConValue)
                                    {

                                        m_dgvGridView.Rows[iRwCnt].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (dbBaseSpot == dbBaseConValue)
                                    {
                                        m_dgvGridView.Rows[iRwCnt].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("FutureContractKey"))
                            {
                                strFutureContractKey = Convert.ToString(m_dgvGridView.Rows[iRwCnt].Cells["FutureContractKey"].Value);
                            }
                            if (strFutureContractKey.Contains("@@"))
                            {
                                strFutureContractKey = strFutureContractKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                            // As in the DataTable pass, parity is recomputed only when the future
                            // key has a live price and the row already holds a rate.
                            if (m_objOnlineValuesHashTable.ContainsKey(strFutureContractKey) == true)
                            {
                                strForParityDispValue = "";
                                if (strBaseCurrencyValue != "")
                                {
                                    dbCurrencyValue = Convert.ToDouble(strBaseCurrencyValue);

                                    if (m_dgvGridView.Columns.Contains("Parity/DisParity") && f_strBaseKey != "" && strFutureContractKey != "")
                                    {
                                        // The previous parity is captured before recomputing, so
                                        // its colour follows the same up/down/equal rule as the
                                        // other cells.
                                        if (m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Value.ToString() != "")
                                        {
                                            strForParityDispValue = m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Value.ToString();
                                            dbParityDispValue = Convert.ToDouble(strForParityDispValue);
                                        }

                                        dbTotValue = CalculateParity(f_strBaseKey, strFutureContractKey, dbCurrencyValue);

                                        m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Value = Math.Round(dbTotValue, 4);

                                        if (strForParityDispValue != "")
                                        {
                                            if (dbTotValue > dbParityDispValue)
                                            {
                                                m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Style.ForeColor = m_UpTickColor;
                                            }
                                            else if (dbTotValue < dbParityDispValue)
                                            {
                                                m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Style.ForeColor = m_DownTickColor;
                                            }
                                            else if (dbTotValue == dbParityDispValue)
                                            {
                                                m_dgvGridView.Rows[iRwCnt].Cells["Parity/DisParity"].Style.ForeColor = m_RowForeColor;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "SearchKeyInBaseColumn()", e.Message, 3);
            }
        }        
        #endregion
    }
}
