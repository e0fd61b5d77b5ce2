/*
 * Combines the result tables of several strategy query conditions into one report table.
 * ProcessFunctionAsync runs a request under a lock and, while a relation is being applied, stores
 * a copy of the first returned table in m_DataSetForTempRelations under a running number, then
 * signals m_MREWndHandleSync. FillValuesInDataSet reads the stored tables in insertion order and
 * builds an instrument key for each row from its segment and instrument type. It reduces those
 * keys to an intersection when m_strConditionDesc contains "AND", or to a union when it contains
 * "OR". Rows whose keys survive are imported once each into a table with the first table's schema,
 * sorted descending by a symbol column and placed in a new m_objDataSetMain; FillValuesInDataSet
 * only sees tables that ProcessFunctionAsync has already stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_MCX_SE;


namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        #region implemented functions and properties of "Base Abstract Class"

        /// <summary>
        /// Held by ProcessFunctionAsync around the request and the add to
        /// m_DataSetForTempRelations, so concurrent calls cannot interleave the counter increment,
        /// the table naming and the Add.
        /// </summary>
        private readonly object m_objRelationStoreLock = new object();

        /// <summary>
        /// Runs one query through RaiseBaseEvent, which receives m_objDataSetMain by ref. When
        /// m_bIsRelationApplied is set, the first table of the result is kept as one operand of a
        /// relation for FillValuesInDataSet. When the flag is clear nothing is stored and
        /// m_MREWndHandleSync is not set here.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objRelationStoreLock)
            {
                // m_objDataSetMain is passed by ref, so after this call it may reference a
                // different DataSet or null; the checks below test the value this call leaves
                // behind.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetMain);
                if (m_bIsRelationApplied)
                {
                    // The counter advances before the null and table checks, so it moves once per
                    // relation call even when nothing is stored. For example, calls that return
                    // data, then nothing, then data store tables named "1" and "3".
                    m_nCurrentRelationCount++;
                    if (m_objDataSetMain != null)
                    {
                        // Only Tables[0] of the result is used; any further tables in the result
                        // are ignored.
                        if (m_objDataSetMain.Tables.Count > 0)
                        {
                            DataTable objIndividualRelationDataTable = new DataTable();
                            objIndividualRelationDataTable = m_objDataSetMain.Tables[0].Clone();
                            // Each assignment replaces the previous object, so only this Copy is
                            // kept. It is a separate table with the schema and all rows, so it
                            // stays independent of m_objDataSetMain, which the next request
                            // replaces.
                            objIndividualRelationDataTable = m_objDataSetMain.Tables[0].Copy();
                            // Table names in a DataSet must be unique, and the counter gives each
                            // stored table its own name.
                            objIndividualRelationDataTable.TableName = m_nCurrentRelationCount.ToString();

                            // Insertion order matters to FillValuesInDataSet: index 0 is the first
                            // relation, seeds the key list and supplies the output schema.
                            m_DataSetForTempRelations.Tables.Add(objIndividualRelationDataTable);

                            // Set is reached in every branch under the relation flag: when a table
                            // was stored, when the result had no tables, and when the result was
                            // null. The signal is therefore raised once per relation call either
                            // way.
                            m_MREWndHandleSync.Set();
                        }
                        else
                        {
                            // The result had no tables, so nothing is stored, but the counter has
                            // already advanced.
                            m_MREWndHandleSync.Set();
                        }
                    }
                    else
                    {
                        // The result was null, so nothing is stored, but the counter has already
                        // advanced.
                        m_MREWndHandleSync.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Merges the stored relation tables into m_objDataSetMain. Each row is reduced to a string
        /// key built by a feed-specific CreateKey. Keys from table 0 seed a list, each later table
        /// narrows it (AND) or extends it (OR), and a last pass imports one row per surviving key.
        /// Any exception is logged and swallowed, so the caller gets no error signal.
        /// </summary>
        public void FillValuesInDataSet()
        {
            try
            {
                // arlCommonKeys holds the running set of keys without duplicates, and
                // arlAccumulatedKeys is a snapshot of it taken before each later table.
                // ArrayList.Contains is a linear search, so each pass costs roughly rows times
                // keys comparisons.
                ArrayList arlCommonKeys = new ArrayList();
                ArrayList arlAccumulatedKeys = new ArrayList();
                Boolean bAndApplied = false;
                Boolean bOrApplied = false;

                // "AND" is tested first, so a description containing both words is treated as AND.
                // String.Contains is a case-sensitive ordinal substring test.
                if (m_strConditionDesc.Contains("AND")) { bAndApplied = true; }
                else if (m_strConditionDesc.Contains("OR")) { bOrApplied = true; }
                else
                {
                    // With neither word present the method returns before touching
                    // m_objDataSetMain, so the earlier result stays in place.
                    return;
                }

                // These locals are shared by all three passes and are not reset per row. nFt and
                // nInstrId still hold the last row's values when the sort column is chosen at the
                // end.
                int nFt = 0;
                int nInstrId = 0;
                int nCode = 0;
                String strSerie = "";
                String strInstrumentSymbol = "";
                String strKey = "";
                String strMarketType = "";

                int nExpDate = 0;
                int nStrikePrice = 0;
                String strOptionType = "";
                int nIntUnderlyingunique = 0;

                #region FIRST RELATION



                // With no stored tables the whole merge is skipped and m_objDataSetMain is left as
                // it was.
                if (m_DataSetForTempRelations.Tables.Count > 0)
                {
                    // First pass: every row of table 0 contributes its key to the seed list.
                    for (int nRowCount = 0; nRowCount < m_DataSetForTempRelations.Tables[0].Rows.Count; nRowCount++)
                    {
                        DataRow objDataRow = m_DataSetForTempRelations.Tables[0].Rows[nRowCount];
                        // nSegmentId selects the feed family and nInstrumentType the key format.
                        // Both columns must exist and convert to int, otherwise Convert throws and
                        // the method ends in the catch.
                        nFt = Convert.ToInt32(objDataRow["nSegmentId"]);
                        nInstrId = Convert.ToInt32(objDataRow["nInstrumentType"]);

                        // A row whose segment and instrument pair matches no case below leaves
                        // strKey holding the key built for the previous row, and that key is then
                        // added or tested unchanged.
                        switch (nFt)
                        {
                            case (int)enumFeedType.NSECM:
                                switch (nInstrId)
                                {
                                    case (int)enumInstrumentType.NSECM_EQ:
                                        nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                        strSerie = Convert.ToString(objDataRow["sSeries"]);
                                        strMarketType = Convert.ToString(objDataRow["cMarketType"]);

                                        // NSE cash equity keys use the row's own segment and
                                        // instrument ids, plus the code, the series bytes and the
                                        // first character of cMarketType as a byte. An empty
                                        // cMarketType throws IndexOutOfRangeException, which the
                                        // catch then logs.
                                        CNSEEQTouchlineDetail.CreateKey(nFt, nInstrId, nCode,
                                                ASCIIEncoding.ASCII.GetBytes(strSerie), Convert.ToByte(strMarketType[0]), ref strKey);


                                        break;
                                    case (int)enumInstrumentType.NSECM_FAO:
                                        nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                        strInstrumentSymbol = Convert.ToString(objDataRow["sInstrument"]);
                                        nExpDate = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                        // Futures-style keys pass a fixed option type "XX" and
                                        // strike 0, so rows differ in key only by code, symbol or
                                        // underlying, and expiry.
                                        strOptionType = "XX";
                                        nStrikePrice = 0;
                                        // This branch and the MCX-SX and MCX branches pass the
                                        // form's m_nSegmentId and m_nInstrumentId to CreateKey
                                        // rather than the row's nFt and nInstrId.
                                        CNSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                ASCIIEncoding.ASCII.GetBytes(strInstrumentSymbol), nExpDate, Convert.ToInt32(nStrikePrice), ASCIIEncoding.ASCII.GetBytes(strOptionType), ref strKey);

                                        break;
                                }
                                break;
                            case (int)enumFeedType.BSECM:
                                // Unlike the other feeds, the BSE branch switches on the form's
                                // m_nInstrumentId rather than the row's nInstrumentType.
                                switch (m_nInstrumentId)
                                {
                                    case (int)enumInstrumentType.BSECM_EQ:
                                        nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                        // BSE equity keys are built only from the row's segment,
                                        // instrument type and code.
                                        CBSEEQMarketPictureInfo.CreateKey(nFt, nInstrId, nCode, ref strKey);
                                        break;
                                }
                                break;
                            case (int)enumFeedType.MCXSE:
                                switch (nInstrId)
                                {
                                    case (int)enumInstrumentType.MCXSX_EQ:
                                        nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                        strSerie = Convert.ToString(objDataRow["sSeries"]);
                                        // MCX-SX equity keys always pass enMcxSEEQSeries.EQ
                                        // together with the row's series bytes.
                                        CMCXSEEQTouchlineInfo.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                            ASCIIEncoding.ASCII.GetBytes(strSerie), enMcxSEEQSeries.EQ, ref strKey);
                                        break;
                                    case (int)enumInstrumentType.MCXSX_FUTIDX:
                                        nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                        nIntUnderlyingunique = Convert.ToInt32(objDataRow["nUnderlyingUniqueIdentifier"]);
                                        nExpDate = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                        strOptionType = "XX";
                                        nStrikePrice = 0;
                                        // Here the option type bytes come before the expiry and
                                        // strike, an argument order unlike the NSE and MCX futures
                                        // keys.
                                        CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                           nIntUnderlyingunique, ASCIIEncoding.ASCII.GetBytes(strOptionType), nExpDate, Convert.ToInt32(nStrikePrice), ref strKey);
                                        break;
                                }
                                break;

                            case (int)enumFeedType.MCX:
                                switch (nInstrId)
                                {
                                    case (int)enumInstrumentType.MCX_FUTCOM:
                                        nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                        // MCX commodity rows take the underlying and expiry from
                                        // nIdentifierOfTheUnderLying and nMCXContractExpiry,
                                        // column names that differ from the MCX-SX futures branch.
                                        nIntUnderlyingunique = Convert.ToInt32(objDataRow["nIdentifierOfTheUnderLying"]);
                                        nExpDate = Convert.ToInt32(objDataRow["nMCXContractExpiry"]);
                                        strOptionType = "XX";
                                        nStrikePrice = 0;

                                        CMCXFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                            nIntUnderlyingunique, nExpDate, Convert.ToInt32(nStrikePrice), ASCIIEncoding.ASCII.GetBytes(strOptionType), ref strKey);
                                        break;
                                }
                                break;
                        }
                        // A key repeated within the first table is stored once, so the seed list
                        // behaves as a set.
                        if (!arlCommonKeys.Contains(strKey))
                        {
                            arlCommonKeys.Add(strKey);
                        }
                    }
                    #endregion FIRST

                    // Starts at 1 because table 0 already seeded the list. With only one stored
                    // table this loop does nothing, and the final pass returns table 0's rows, one
                    // per key.
                    for (int nDataSetCount = 1; nDataSetCount < m_DataSetForTempRelations.Tables.Count; nDataSetCount++)
                    {
                        // AND needs this snapshot because the live list is cleared next and
                        // rebuilt. Membership is then tested against the keys that survived all
                        // earlier tables.
                        arlAccumulatedKeys = (ArrayList)arlCommonKeys.Clone();
                        if (bAndApplied)
                        {
                            // AND example: table 0 keys {A,B,C} and table 1 keys {B,C,D} leave
                            // {B,C}, and a table 2 with {C,E} leaves {C}. An empty later table
                            // empties the list, so the report comes out with no rows.
                            arlCommonKeys.Clear();
                        }
                        for (int nRowCount = 0; nRowCount < m_DataSetForTempRelations.Tables[nDataSetCount].Rows.Count; nRowCount++)
                        {
                            DataRow objDataRow = m_DataSetForTempRelations.Tables[nDataSetCount].Rows[nRowCount];
                            nFt = Convert.ToInt32(objDataRow["nSegmentId"]);
                            nInstrId = Convert.ToInt32(objDataRow["nInstrumentType"]);

                            // Key construction repeats the first pass exactly. It must stay
                            // identical in all three passes, or rows for the same instrument would
                            // not match across tables.
                            switch (nFt)
                            {
                                case (int)enumFeedType.NSECM:
                                    switch (nInstrId)
                                    {
                                        case (int)enumInstrumentType.NSECM_EQ:
                                            nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                            strSerie = Convert.ToString(objDataRow["sSeries"]);
                                            strMarketType = Convert.ToString(objDataRow["cMarketType"]);

                                            CNSEEQTouchlineDetail.CreateKey(nFt, nInstrId, nCode,
                                                    ASCIIEncoding.ASCII.GetBytes(strSerie), Convert.ToByte(strMarketType[0]), ref strKey);


                                            break;
                                        case (int)enumInstrumentType.NSECM_FAO:
                                            nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                            strInstrumentSymbol = Convert.ToString(objDataRow["sInstrument"]);
                                            nExpDate = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                            strOptionType = "XX";
                                            nStrikePrice = 0;
                                            CNSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                    ASCIIEncoding.ASCII.GetBytes(strInstrumentSymbol), nExpDate, Convert.ToInt32(nStrikePrice), ASCIIEncoding.ASCII.GetBytes(strOptionType), ref strKey);

                                            break;
                                    }
                                    break;
                                case (int)enumFeedType.BSECM:
                                    switch (m_nInstrumentId)
                                    {
                                        case (int)enumInstrumentType.BSECM_EQ:
                                            nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                            CBSEEQMarketPictureInfo.CreateKey(nFt, nInstrId, nCode, ref strKey);
                                            break;
                                    }
                                    break;
                                case (int)enumFeedType.MCXSE:
                                    switch (nInstrId)
                                    {
                                        case (int)enumInstrumentType.MCXSX_EQ:
                                            nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                            strSerie = Convert.ToString(objDataRow["sSeries"]);
                                            CMCXSEEQTouchlineInfo.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                ASCIIEncoding.ASCII.GetBytes(strSerie), enMcxSEEQSeries.EQ, ref strKey);
                                            break;
                                        case (int)enumInstrumentType.MCXSX_FUTIDX:
                                            nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                            nIntUnderlyingunique = Convert.ToInt32(objDataRow["nUnderlyingUniqueIdentifier"]);
                                            nExpDate = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                            strOptionType = "XX";
                                            nStrikePrice = 0;
                                            CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                               nIntUnderlyingunique, ASCIIEncoding.ASCII.GetBytes(strOptionType), nExpDate, Convert.ToInt32(nStrikePrice), ref strKey);
                                            break;
                                    }
                                    break;

                                case (int)enumFeedType.MCX:
                                    switch (nInstrId)
                                    {
                                        case (int)enumInstrumentType.MCX_FUTCOM:
                                            nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                            nIntUnderlyingunique = Convert.ToInt32(objDataRow["nIdentifierOfTheUnderLying"]);
                                            nExpDate = Convert.ToInt32(objDataRow["nMCXContractExpiry"]);
                                            strOptionType = "XX";
                                            nStrikePrice = 0;

                                            CMCXFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                nIntUnderlyingunique, nExpDate, Convert.ToInt32(nStrikePrice), ASCIIEncoding.ASCII.GetBytes(strOptionType), ref strKey);
                                            break;
                                    }
                                    break;


                            }
                            #region AND OR operation for two keys

                            if (bAndApplied)
                            {
                                // A key is kept only if the snapshot from earlier tables has it
                                // and it was not already re-added from an earlier row of this
                                // table.
                                if (arlAccumulatedKeys.Contains(strKey) && !arlCommonKeys.Contains(strKey))
                                {
                                    arlCommonKeys.Add(strKey);
                                }
                            }
                            if (bOrApplied)
                            {
                                // OR example: {A,B,C} followed by {B,C,D} gives {A,B,C,D}, in
                                // order of first appearance.
                                if (!arlCommonKeys.Contains(strKey))
                                {
                                    arlCommonKeys.Add(strKey);
                                }
                            }

                            #endregion AND OR END

                        }
                    }


                    #region FINAL DATASET CREATION


                    // The output table takes table 0's columns, and rows from every stored table
                    // are imported into that schema.
                    DataTable objDataTableForLastSelectedKeys = new DataTable();

                    if (m_DataSetForTempRelations.Tables.Count > 0)
                    {
                        // final datatable is cloned of first data table
                        objDataTableForLastSelectedKeys = m_DataSetForTempRelations.Tables[0].Clone();

                        // Tables are scanned in stored order, so each surviving key takes its row
                        // from the earliest table and row that has it. Under AND every surviving
                        // key is in table 0, so all output rows come from table 0.
                        for (int nDataSetCount = 0; nDataSetCount < m_DataSetForTempRelations.Tables.Count; nDataSetCount++)
                        {

                            for (int nRowCount = 0; nRowCount < m_DataSetForTempRelations.Tables[nDataSetCount].Rows.Count; nRowCount++)
                            {
                                DataRow objDataRow = m_DataSetForTempRelations.Tables[nDataSetCount].Rows[nRowCount];
                                nFt = Convert.ToInt32(objDataRow["nSegmentId"]);
                                nInstrId = Convert.ToInt32(objDataRow["nInstrumentType"]);

                                // The key is rebuilt exactly as in the earlier passes so it can be
                                // looked up in arlCommonKeys.
                                switch (nFt)
                                {
                                    case (int)enumFeedType.NSECM:
                                        switch (nInstrId)
                                        {
                                            case (int)enumInstrumentType.NSECM_EQ:
                                                nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                strSerie = Convert.ToString(objDataRow["sSeries"]);
                                                strMarketType = Convert.ToString(objDataRow["cMarketType"]);

                                                CNSEEQTouchlineDetail.CreateKey(nFt, nInstrId, nCode,
                                                        ASCIIEncoding.ASCII.GetBytes(strSerie), Convert.ToByte(strMarketType[0]), ref strKey);


                                                break;
                                            case (int)enumInstrumentType.NSECM_FAO:
                                                nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                strInstrumentSymbol = Convert.ToString(objDataRow["sInstrument"]);
                                                nExpDate = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                                strOptionType = "XX";
                                                nStrikePrice = 0;
                                                CNSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                        ASCIIEncoding.ASCII.GetBytes(strInstrumentSymbol), nExpDate, Convert.ToInt32(nStrikePrice), ASCIIEncoding.ASCII.GetBytes(strOptionType), ref strKey);

                                                break;
                                        }
                                        break;
                                    case (int)enumFeedType.BSECM:
                                        switch (m_nInstrumentId)
                                        {
                                            case (int)enumInstrumentType.BSECM_EQ:
                                                nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                CBSEEQMarketPictureInfo.CreateKey(nFt, nInstrId, nCode, ref strKey);
                                                break;
                                        }
                                        break;
                                    case (int)enumFeedType.MCXSE:
                                        switch (nInstrId)
                                        {
                                            case (int)enumInstrumentType.MCXSX_EQ:
                                                nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                strSerie = Convert.ToString(objDataRow["sSeries"]);
                                                CMCXSEEQTouchlineInfo.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                    ASCIIEncoding.ASCII.GetBytes(strSerie), enMcxSEEQSeries.EQ, ref strKey);
                                                break;
                                            case (int)enumInstrumentType.MCXSX_FUTIDX:
                                                nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                nIntUnderlyingunique = Convert.ToInt32(objDataRow["nUnderlyingUniqueIdentifier"]);
                                                nExpDate = Convert.ToInt32(objDataRow["nExpiryDate"]);
                                                strOptionType = "XX";
                                                nStrikePrice = 0;
                                                CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                   nIntUnderlyingunique, ASCIIEncoding.ASCII.GetBytes(strOptionType), nExpDate, Convert.ToInt32(nStrikePrice), ref strKey);
                                                break;
                                        }
                                        break;

                                    case (int)enumFeedType.MCX:
                                        switch (nInstrId)
                                        {
                                            case (int)enumInstrumentType.MCX_FUTCOM:
                                                nCode = Convert.ToInt32(objDataRow["nFTCode"]);
                                                nIntUnderlyingunique = Convert.ToInt32(objDataRow["nIdentifierOfTheUnderLying"]);
                                                nExpDate = Convert.ToInt32(objDataRow["nMCXContractExpiry"]);
                                                strOptionType = "XX";
                                                nStrikePrice = 0;

                                                CMCXFAOTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentId, nCode,
                                                    nIntUnderlyingunique, nExpDate, Convert.ToInt32(nStrikePrice), ASCIIEncoding.ASCII.GetBytes(strOptionType), ref strKey);
                                                break;
                                        }
                                        break;
                                }
                                // Only keys still in the final list are imported.
                                if (arlCommonKeys.Contains(strKey))
                                {
                                    // ImportRow copies the row with its values into the output
                                    // table. The source row stays in m_DataSetForTempRelations, so
                                    // this method does not empty the stored tables.
                                    objDataTableForLastSelectedKeys.ImportRow(objDataRow);
                                    // Removing the key after import skips later rows with the same
                                    // key, in this table or later ones, so the output has at most
                                    // one row per key.
                                    arlCommonKeys.Remove(strKey);
                                }
                            }
                        }
                    }

                    // final dataset being created

                    m_objDataSetMain = new DataSet();
                    // m_objDataSetMain was replaced with an empty DataSet just above, so the
                    // earlier result is gone from here on, even if no table is added below.
                    DataView objDataViewForLastRelation = new DataView();
                    String strSortingColumnName = "";
                    // The sort column is chosen from the nFt and nInstrId left by the last row
                    // read in the final pass, which is the last row of the last stored table; BSE
                    // again uses m_nInstrumentId. If every stored table had no rows, these still
                    // hold their starting values.
                    switch (nFt)
                    {
                        case (int)enumFeedType.NSECM:
                            switch (nInstrId)
                            {
                                case (int)enumInstrumentType.NSECM_EQ:
                                    strSortingColumnName = "sSymbol";
                                    break;
                                case (int)enumInstrumentType.NSECM_FAO:
                                    strSortingColumnName = "sSymbol";
                                    break;
                            }
                            break;
                        case (int)enumFeedType.BSECM:
                            switch (m_nInstrumentId)
                            {
                                case (int)enumInstrumentType.BSECM_EQ:
                                    strSortingColumnName = "sScripId";
                                    break;
                            }
                            break;
                        case (int)enumFeedType.MCXSE:
                            switch (nInstrId)
                            {
                                case (int)enumInstrumentType.MCXSX_EQ:
                                    strSortingColumnName = "sSymbol";
                                    break;
                                case (int)enumInstrumentType.MCXSX_FUTIDX:
                                    strSortingColumnName = "sSymbol";
                                    break;
                            }
                            break;
                        case (int)enumFeedType.MCX:
                            switch (nInstrId)
                            {
                                case (int)enumInstrumentType.MCX_FUTCOM:
                                    strSortingColumnName = "sSymbol";
                                    break;

                            }
                            break;
                    }

                    // If no case set a column name, no table is added and m_objDataSetMain stays
                    // an empty DataSet.
                    if (strSortingColumnName != "")
                    {
                        objDataViewForLastRelation = objDataTableForLastSelectedKeys.DefaultView;
                        // Sorting is set on the table's DefaultView and runs descending by the
                        // chosen column. For example, symbols "ABC" and "XYZ" come out as "XYZ"
                        // then "ABC".
                        objDataViewForLastRelation.Sort = strSortingColumnName + " DESC";

                        // ToTable builds a new table from the view's rows in sorted order, and
                        // Copy makes one more independent table. That copy becomes the only table
                        // in m_objDataSetMain.
                        m_objDataSetMain.Tables.Add(objDataViewForLastRelation.ToTable().Copy());
                    }
                }

                #endregion FINAL
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with the form name and method name. The
                // stack trace is not recorded and the exception does not reach the caller.
                CErrorLog.WriteLog(m_strFormName, "FillValuesInDataSet()", ex.Message );
            }
        }


        #endregion implemented functions and properties of "Base Abstract Class"

    }
}
