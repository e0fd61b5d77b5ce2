/*
 * Indexes market picture records in a hashtable keyed by a pipe-joined string built from the fixed
 * values 69 and 1 plus the contract fields. Updates go through
 * AddOrUpdateBSECOMMarketPictureDetail, which builds the key and then either refreshes the stored
 * CBSECOMMarketPicture or creates and adds one. Reads and deletes rebuild the same key from their
 * arguments and act on the same table. Results are C_ErrorCodes return values, and a log entry is
 * written when key building or the update step reports an error.
 */
using System.Data.SqlClient;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BSECOM
{
    public class CBSECOMMarketPictureDetail
    {

        /// <summary>
        /// Maps each composite key string to its CBSECOMMarketPicture. Entries stay until they are
        /// deleted by key or CleanUp clears them.
        /// </summary>
        Hashtable m_objBSECOMMarketPictureDetailHashtable = new Hashtable();

        /// <summary>
        /// Works as an upsert, so the table keeps one entry per key. The instrument-type byte array
        /// fills the instrument-name slot of the key, the same slot that readers and deleters fill
        /// with their instrument-name argument.
        /// </summary>
        private short AddOrUpdateBSECOMMarketPictureDetail(CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo)
        {
            string l_strBSECOMMarketPictureDetailKey = "";

            // The first two key parts are fixed at 69 and 1, the same literals the read and delete
            // methods pass, so keys built on update and on lookup agree.
            if (C_ErrorCodes.C_OLT_RETCODE_ERROR  == CreateKey(69 ,1 ,f_objTickerPlantBSECOMMarketPictureInfo.m_nFTCode ,f_objTickerPlantBSECOMMarketPictureInfo.m_nScripCode  ,f_objTickerPlantBSECOMMarketPictureInfo.m_btInstrumentType  ,f_objTickerPlantBSECOMMarketPictureInfo.m_btSymbol  ,f_objTickerPlantBSECOMMarketPictureInfo.m_nExpiryDate  ,f_objTickerPlantBSECOMMarketPictureInfo.m_nStrikePrice  ,f_objTickerPlantBSECOMMarketPictureInfo.m_btOptionType , ref l_strBSECOMMarketPictureDetailKey) )
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "AddOrUpdateBSECOMMarketPictureDetail()", "CreateKey() Failed.", 54);
                return (C_ErrorCodes.C_OLT_RETCODE_ERROR);
            }

            CBSECOMMarketPicture l_objBSECOMMarketPicture;

            if (1 == IsKeyExist(l_strBSECOMMarketPictureDetailKey))
            {
                // Hashtable returns object, so the entry is cast back. A null value stored under
                // the key skips the refresh but still ends in success.
                l_objBSECOMMarketPicture = (CBSECOMMarketPicture)m_objBSECOMMarketPictureDetailHashtable[l_strBSECOMMarketPictureDetailKey];
                if (l_objBSECOMMarketPicture != null)
                {
                    l_objBSECOMMarketPicture.UpdateBSECOMMarketPicture(f_objTickerPlantBSECOMMarketPictureInfo);
                }
            }
            else
            {
                l_objBSECOMMarketPicture = new CBSECOMMarketPicture();
                if (l_objBSECOMMarketPicture != null)
                {
                    l_objBSECOMMarketPicture.UpdateBSECOMMarketPicture(f_objTickerPlantBSECOMMarketPictureInfo);
                    // Hashtable.Add throws on a duplicate key, and the IsKeyExist branch above
                    // keeps this path to new keys only.
                    m_objBSECOMMarketPictureDetailHashtable.Add(l_strBSECOMMarketPictureDetailKey, l_objBSECOMMarketPicture);
                }
            }
            return (C_ErrorCodes.C_OLT_RETCODE_SUCCESS);
        }

        /// <summary>
        /// Trailing null characters are stripped from the byte arrays and the nine parts are joined
        /// with '|'. For example, the inputs 69, 1, 5, 1001, A, B, 0, 0, C, where A, B and C are
        /// the stripped texts, give "69|1|5|1001|A|B|0|0|C".
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nScripCode, byte[] f_btInstrumentName, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string l_strBSECOMMarketPictureDetailKey)
        {
            l_strBSECOMMarketPictureDetailKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nScripCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return (C_ErrorCodes.C_OLT_RETCODE_SUCCESS);
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers compare against these
        /// literals rather than a bool.
        /// </summary>
        private short IsKeyExist(string f_strBSECOMMarketPictureKey)
        {
            // Determine whether the BSECOM Market Picture Key is present in the  BSECOM Market
            // Picture Detail Hashtable 
            if (m_objBSECOMMarketPictureDetailHashtable.ContainsKey(f_strBSECOMMarketPictureKey) == false)
            {
                //BSECOM Market Picture with the given key is not present  
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Rebuilds the key from the passed fields and copies the stored record into the caller's
        /// object. An unknown key returns the error code and leaves that object untouched.
        /// </summary>
        public short GetBSECOMMarketPictureDetail(int f_nFTCode, int f_nScripCode, byte[] f_btInstrumentName, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo)
        {

            string l_strBSECOMMarketPictureDetailKey = "";
            CBSECOMMarketPicture l_objBSECOMMarketPicture = new CBSECOMMarketPicture();

            if (C_ErrorCodes.C_OLT_RETCODE_ERROR == CreateKey(69 , 1 ,f_nFTCode ,f_nScripCode ,f_btInstrumentName , f_btSymbol  ,f_nExpiryDate ,f_nStrikePrice ,f_btOptionType  , ref l_strBSECOMMarketPictureDetailKey))
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "GetBSECOMMarketPictureDetail()", "CreateKey() Failed.", 54);
                return C_ErrorCodes.C_OLT_RETCODE_ERROR;
            }

            if (1 == IsKeyExist(l_strBSECOMMarketPictureDetailKey))
            {
                l_objBSECOMMarketPicture = (CBSECOMMarketPicture)m_objBSECOMMarketPictureDetailHashtable[l_strBSECOMMarketPictureDetailKey];
                // When the stored value is null the copy is skipped, yet success is still returned
                // with the caller's object unchanged.
                if (l_objBSECOMMarketPicture != null && C_ErrorCodes.C_OLT_RETCODE_ERROR == l_objBSECOMMarketPicture.GetBSECOMMarketPicture(f_objTickerPlantBSECOMMarketPictureInfo))
                {
                    return C_ErrorCodes.C_OLT_RETCODE_ERROR;
                }
            }
            else
            {
                return C_ErrorCodes.C_OLT_RETCODE_ERROR;
            }
            return C_ErrorCodes.C_OLT_RETCODE_SUCCESS;
        }


        /// <summary>
        /// Public entry point for updates; it wraps the upsert and writes a log entry when the
        /// upsert reports an error.
        /// </summary>
        public short UpdateBSECOMMarketPictureDetail(CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo)
        {

            if (C_ErrorCodes.C_OLT_RETCODE_ERROR == AddOrUpdateBSECOMMarketPictureDetail(f_objTickerPlantBSECOMMarketPictureInfo))
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "UpdateBSECOMMarketPictureDetail()", "AddOrUpdateBSECOMMarketPictureDetail() Failed.", 54);
                return C_ErrorCodes.C_OLT_RETCODE_ERROR;
            }
            return C_ErrorCodes.C_OLT_RETCODE_SUCCESS;
        }


        /// <summary>
        /// An absent key returns the error code without writing a log entry; a present key is
        /// removed and success is returned.
        /// </summary>
        public short DeleteBSECOMMarketPictureDetail(int f_nFTCode, int f_nScripCode, byte[] f_btInstrumentName, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {

            string l_strBSECOMMarketPictureDetailKey = "";

            if (C_ErrorCodes.C_OLT_RETCODE_ERROR == CreateKey(69 , 1 ,f_nFTCode ,f_nScripCode  ,f_btInstrumentName  ,f_btSymbol  ,f_nExpiryDate ,f_nStrikePrice ,f_btOptionType , ref l_strBSECOMMarketPictureDetailKey))
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "DeleteBSECOMMarketPictureDetail()", "CreateKey() Failed.", 54);
                return C_ErrorCodes.C_OLT_RETCODE_ERROR;
            }

            if (0 == IsKeyExist(l_strBSECOMMarketPictureDetailKey))
            {
                return C_ErrorCodes.C_OLT_RETCODE_ERROR;
            }
            // Removes the sample of the table with the specified key.
            m_objBSECOMMarketPictureDetailHashtable.Remove(l_strBSECOMMarketPictureDetailKey);
            return C_ErrorCodes.C_OLT_RETCODE_SUCCESS;
        }

      
        /// <summary>
        /// Empties the whole table, so later reads and deletes fail until updates add records
        /// again.
        /// </summary>
        public short CleanUp()
        {
            // Removes all keys and values from the m_objBSECOMMarketPictureDetailHashtable Hashtable.
            m_objBSECOMMarketPictureDetailHashtable.Clear();
            return (C_ErrorCodes.C_OLT_RETCODE_SUCCESS);
        }

        /// <summary>
        /// Number of distinct keys currently stored.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objBSECOMMarketPictureDetailHashtable.Count;
        }

        /// <summary>
        /// Uses the same key building and removal steps as DeleteBSECOMMarketPictureDetail, but it
        /// can only be called within this assembly.
        /// </summary>
        internal short DeleteBSECOMTouchlineDetail(int f_nFTCode, int f_nScripCode, byte[] f_btInstrument , byte[] f_btSymbol , int f_nExpiryDate , int f_nStrikePrice , byte[] f_btoptionType)
        {
            string l_strBSECOMMarketPictureDetailKey = "";

            if (C_ErrorCodes.C_OLT_RETCODE_ERROR == CreateKey(69 , 1 ,f_nFTCode ,f_nScripCode ,f_btInstrument  ,f_btSymbol  ,f_nExpiryDate  ,f_nStrikePrice  ,f_btoptionType , ref l_strBSECOMMarketPictureDetailKey))
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", " DeleteBSECOMTouchlineDetail()", " CreateKey() Failed.", 54);
                return C_ErrorCodes.C_OLT_RETCODE_ERROR;
            }

            if (0 == IsKeyExist(l_strBSECOMMarketPictureDetailKey))
            {
                return C_ErrorCodes.C_OLT_RETCODE_ERROR;
            }
            m_objBSECOMMarketPictureDetailHashtable.Remove(l_strBSECOMMarketPictureDetailKey);
            return C_ErrorCodes.C_OLT_RETCODE_SUCCESS;
        }
    };
}
