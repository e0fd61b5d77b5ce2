 /*
  * Checks a pipe-delimited instrument key against the user's privileges and, in most branches,
  * against an expiry date, and returns Constants.SUCCESS or Constants.FAILURE. CheckForExpiredKey
  * splits the key and uses field 0 and field 1 to choose a branch. Each branch it reaches first
  * asks m_objUserPrivilegesInfo.IsUserPrivilegesAllowed and fails on an answer of 0. Most branches
  * then take an expiry date, either straight from a key field or from a scrip record filled by one
  * of the per-market data-info members, and pass it with the shared m_nTimeStamp to
  * CCommonFunctions.CheckForExpiry. A -1 from any of these calls, or an expiry verdict of 0, is
  * logged through CErrorLog and returned as FAILURE; a key that matches no case falls through to
  * SUCCESS.
  */
 #region <NameSpace>
        using System;
        using System.Text;
        using System.Data;
        using System.Collections;
        using System.Net.Sockets;
        using System.Runtime.CompilerServices;
        using System.Windows.Forms;
        using TickerPlant_Common;
        using TickerPlant_ACE;
        using TickerPlant_BSE;
        using TickerPlant_BSECOM;
        using TickerPlant_BSEINX;
        using TickerPlant_BURSAMALAYSIA;
        using TickerPlant_CBOT;
        using TickerPlant_CCIL;
        using TickerPlant_CME;
        using TickerPlant_COMEX;
        using TickerPlant_CSE;
        using TickerPlant_DCE;
        using TickerPlant_DGCX;
        using TickerPlant_FBIL;
        using TickerPlant_FIMMDA;
        using TickerPlant_GlobalIndices;
        using Tickerplant_SpreadSymbol;
        using TickerPlant_GBOT;
        using TickerPlant_ICE;
        using TickerPlant_ICEX;
        using TickerPlant_INTL_FOREX;
        using TickerPlant_Insurance;
        using TickerPlant_LIFFE;
        using TickerPlant_LME;
        using TickerPlant_MCX;
        using TickerPlant_MCX_SE;
        using TickerPlant_MoneyMarket;
        using TickerPlant_MutualFund;
        using TickerPlant_NCDEX;
        using TickerPlant_NCX;
        using TickerPlant_NMCE;
        using TickerPlant_NSE;
        using TickerPlant_NSECOM;
        using TickerPlant_NYMEX;
        using TickerPlant_PRECIOUSMETAL;
        using TickerPlant_SGX;
        using TickerPlant_SMX;
        using TickerPlant_TPContributors;
        using TickerPlant_Tullett;
        using TickerPlant_USE;
        using TickerPlant_AgriWatch;
        using TickerPlant_UI;
        using VelviNor;
        using NorviNor;
        using TickerPlant_DowJonesNews;
        using TickerPlant_NorviNor;
        using TickerPlant_TPContentsNews;
        using TickerPlant_CMOTSNews;
        using SelveLor;
        using DalvaRix;
        using TorveZo;
        using TordaVia;
        using System.Net.Mail;


        #endregion

        namespace BriroDor
        {
        public partial class CMDITerminalApp : System.Windows.Forms.Form
        {
        /// <summary>
        /// Returns FAILURE when the key is blank, when the privilege answer is 0, when a scrip
        /// lookup fails, when CheckForExpiry returns -1, or when it writes a verdict of 0. Every
        /// other path reaches the single SUCCESS return at the end, including keys whose leading
        /// fields match no case. f_nMessageType matters only in branches that switch on it, and
        /// there only the value 1 parses further; any other value leaves the branch as soon as the
        /// privilege check passes.
        /// </summary>
        public short CheckForExpiredKey(System.String f_strKey, System.Int32 f_nMessageType)
        {
        // Only a null, empty or all-whitespace key is rejected here. Any other text goes on to
        // Split, so a malformed key is not caught by this test and instead fails through an
        // exception in the parsing below.
        if (f_strKey == null || f_strKey.Trim() == "") return (TickerPlant_Common.Constants.FAILURE);

        System.Int32 l_nIndex;
        System.Int32 l_nVendorNameLength = 0;
        // Starts at 1 and is passed by ref to CheckForExpiry, whose verdict replaces it. A branch
        // fails on this value only when it reads 0 after such a call. Each call of the method runs
        // at most one branch, so one variable serves every branch.
        System.Int16 l_nResult = 1;
        System.String l_strKey = f_strKey;
        // Split keeps empty fields, so "9||x" gives three elements with an empty middle one, and
        // Convert.ToInt32 on "" throws FormatException. A key with no '|' gives a single element,
        // so the read of index 1 below throws IndexOutOfRangeException. This method catches
        // neither exception, so each branch also needs enough fields for every index it reads.
        System.String[] l_strArray = l_strKey.Split('|');
        // Field 0 picks the outer case and field 1 the inner one. For the key "34|2|..." l_nIndex
        // becomes 34 and l_nVendorNameLength becomes 2. Both fields must hold decimal integers
        // within the Int32 range, or Convert throws FormatException or OverflowException before
        // any branch runs.
        l_nIndex = System.Convert.ToInt32(l_strArray[0].ToString());
        l_nVendorNameLength = System.Convert.ToInt32(l_strArray[1].ToString());

        // Outer dispatch on field 0. A value with no case here skips every privilege and expiry
        // check and returns SUCCESS.
        switch (l_nIndex)
        {

        case 66:
        {
        // Inner dispatch on field 1. As with the outer switch, a value with no case breaks out
        // without asking IsUserPrivilegesAllowed and returns SUCCESS.
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // The privilege is asked with the same pair of codes that chose this branch. Only an
        // answer of 0 fails; any other answer lets the branch go on.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        // Only message type 1 reads more of the key. With any other f_nMessageType the switch is
        // left at once and the method returns SUCCESS, because the privilege check has already
        // passed.
        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        System.Byte[] l_cSeries = null;
        // Field layout for this variant: 2 asset instrument, 3 security description, 4 symbol, 5
        // expiry date, 6 record count, 7 series. At least eight fields must be present and the
        // numeric ones must parse, because every conversion runs before the expiry check.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        // Encoding.ASCII gives one byte per UTF-16 character of the field and turns any character
        // above 127 into '?'.
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[5]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[6]);
        l_cSeries = System.Text.Encoding.ASCII.GetBytes(l_strArray[7].ToString());
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[4].ToString());
        // CheckForExpiry receives the outer code, the shared m_nTimeStamp and the key's expiry
        // field, and writes its verdict into l_nResult. The verdict depends on m_nTimeStamp as
        // well as on the key, so the same key can be judged differently while that member holds a
        // different value.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(66, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        // Each failure is logged with TERMINAL_FILE_NAME_BROADCAST_APP, the method label, a
        // message and LOG_LEVEL_1 before it returns. The log therefore records which step rejected
        // the key, while the caller only sees FAILURE.
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICEX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // A verdict of 0 rejects the key. Any other value falls through the breaks to SUCCESS.
        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        // These breaks leave the message-type switch, the vendor switch and the outer switch in
        // turn. Every accepting path in the method ends at the one SUCCESS return, not inside a
        // branch.
        break;
        }
        break;
        }
        case 2:
        {
        // This variant of the outer code is gated by its own privilege pair, (66, 2), so holding
        // one variant's privilege does not grant the other.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        System.Byte[] l_cSeries = null;
        // Reads the same positions as the first variant: 2 asset instrument, 3 description, 4
        // symbol, 5 expiry date, 6 record count, 7 series. A key laid out for either variant
        // therefore parses under both. As in every branch, a missing field or a non-numeric value
        // throws here.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[5]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[6]);
        l_cSeries = System.Text.Encoding.ASCII.GetBytes(l_strArray[7].ToString());
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[4].ToString());
        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 2:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Privilege pair (2, 1). As elsewhere, only 0 fails, and a vendor value other than 1 never
        // reaches this call.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        // Here the scrip code comes before the expiry date: 2 asset instrument, 3 scrip code, 4
        // expiry date, 5 record count, 6 security description. Seven fields are needed, because
        // index 6 is read.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[3]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[4]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[5]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        // The expiry date comes straight from field 4 of the key, not from a stored scrip record.
        // A -1 return is logged as a failed call and a verdict of 0 as an expired key, and both
        // give FAILURE.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 9:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Privilege pair (9, 1). Only vendor value 1 and message type 1 lead to an expiry check
        // for this outer code.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        System.Byte[] l_cSeries = null;
        // Layout for this code: 2 asset instrument, 3 description, 4 expiry date, 5 record count,
        // 6 symbol, 8 series. Field 7 is not read, but it must exist, because reading index 8
        // needs at least nine fields.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[4]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[5]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        l_cSeries = System.Text.Encoding.ASCII.GetBytes(l_strArray[8].ToString());
        // Field 4 is the date that CheckForExpiry judges under code 9. The failed-call and
        // expired-verdict tests follow the same pattern as the other key-field branches.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NCDEX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NCDEX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 5:
        {
        // This outer code has no vendor switch. Field 1 is parsed at the top of the method, but
        // any value reaches this path, and the privilege pair is fixed at (5, 1).
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        // The expiry date is not carried in the key. GetCOMEXFAOScripInfo finds the scrip record
        // from the scrip code in field 2 and the description in field 3, and fills this object
        // through ref.
        CTickerPlantCOMEXScripInfo l_objLorvaDexCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        // A lookup that returns -1 fails the key before any expiry check. Here the test is against
        // -1, while several branches below compare their lookup with Constants.FAILURE, so each
        // data-info method must report failure in the form its caller tests.
        if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(l_nScripCode, l_cSecurityDesc, ref l_objLorvaDexCOMEXScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetCOMEXFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // The date is read from m_objTickerPlantCOMEXScripDetail of the filled record, so the
        // check relies on the lookup having filled that detail member.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, l_objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() COMEX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 8:
        {
        // Same shape as the preceding outer code, using m_objNYMEXDataInfo: a fixed privilege pair
        // (8, 1) with no vendor switch, the scrip code from field 2, the description from field 3,
        // a lookup by ref tested against -1, and then the record's own expiry date.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        CTickerPlantNYMEXScripInfo l_objLorvaDexNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(l_nScripCode, l_cSecurityDesc, ref l_objLorvaDexNYMEXScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetNYMEXFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // The record's m_nExpiryDate, not a key field, goes to CheckForExpiry with code 8 and
        // m_nTimeStamp.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, l_objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NYMEX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 15:
        {
        CTickerPlantNMCEScripInfo l_objLorvaDexNMCEScripInfo = new CTickerPlantNMCEScripInfo();
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Privilege pair (15, 1). The vendor value 2 case below checks (15, 2) and reads a
        // different layout.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nSeriesCode;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        // Vendor 1 layout: 2 asset instrument, 3 series code, 4 scrip code, 5 symbol, 6 expiry
        // date, 7 record count, 8 description, 9 group id. Ten fields are needed.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nSeriesCode = System.Convert.ToInt32(l_strArray[3]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[4]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[6]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[7]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[8].ToString());
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[5].ToString());
        // Convert.ToChar needs a field of exactly one character, and Convert.ToByte then takes
        // that character's code. A field 9 of "A" gives 65 and "7" gives 55. A longer or empty
        // field throws FormatException, and a character above 255 throws OverflowException, all
        // before the expiry check.
        System.Byte l_cGroupId = System.Convert.ToByte(System.Convert.ToChar(l_strArray[9]));
        // The expiry date comes from field 6 of the key and is judged under code 15. Any throw in
        // the conversions above prevents this call.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(15, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NMCE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NMCE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 2:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nSeriesCode;
        System.Int32 l_nScripCode;
        System.Int32 l_nScripId;
        System.Int32 l_nExpiryDate;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        // Vendor 2 layout: 2 asset instrument, 3 series code, 4 scrip code, 5 symbol, 6 expiry
        // date, 8 group id. Field 7 is not read, but it must exist, because index 8 is read.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nSeriesCode = System.Convert.ToInt32(l_strArray[3]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[4]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[6]);
        l_nScripId = System.Convert.ToInt32(l_strArray[4]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[5].ToString());
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[4].ToString());
        // Unlike vendor 1, the group id is parsed here as a decimal number: "7" gives 7, "A"
        // throws FormatException, and a value above 255 throws OverflowException.
        System.Byte l_cGroupId = System.Convert.ToByte(l_strArray[8].ToString());
        // Both vendor values of this outer code pass code 15 and the key's field 6 to
        // CheckForExpiry, so they differ only in privilege pair and field parsing.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(15, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NMCE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NMCE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 4:
        {
        switch (l_nVendorNameLength)
        {
        case 2:
        {
        // For this outer code only vendor values 2 and 8 have cases. Any other field 1 value
        // returns SUCCESS without a privilege check.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nAssetInstrument;
        CTickerPlantNSEFAOScripInfo l_objLorvaDexNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        System.Int32 l_nScripId;
        // Layout: 2 asset instrument, 3 description, 4 scrip code, 5 scrip id, 6 symbol. Seven
        // fields are needed, and the integer fields must parse before the expiry call runs.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        l_nScripCode = System.Convert.ToInt32(l_strArray[4]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        l_nScripId = System.Convert.ToInt32(l_strArray[5]);

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_nScripCode, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NSE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 8:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nAssetInstrument;
        CTickerPlantNSEFAOASpreadScripInfo l_objLorvaDexNSEFAOASpreadScripInfo = new CTickerPlantNSEFAOASpreadScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        System.Int32 l_nScripId;
        System.Int32 l_nExpiryDate;
        System.Byte[] l_cSecSecDesc = null;
        System.Byte[] l_cSecSymbol = null;
        System.Int32 l_nSecScripId;
        System.Int32 l_nSecScripCode;
        // This variant carries two sets of scrip fields. Fields 2 to 7 hold the first set (asset
        // instrument, description, scrip code, scrip id, symbol, expiry date), and fields 8 to 11
        // hold the second (description, scrip code, scrip id, symbol). Twelve fields are needed.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        l_nScripCode = System.Convert.ToInt32(l_strArray[4]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        l_nScripId = System.Convert.ToInt32(l_strArray[5]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[7]);
        l_cSecSecDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[8].ToString());
        l_cSecSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[11].ToString());
        l_nSecScripId = System.Convert.ToInt32(l_strArray[10]);
        l_nSecScripCode = System.Convert.ToInt32(l_strArray[9]);
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_nScripCode, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NSE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 35:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Vendor values 1 and 2 of this outer code share one layout: 2 asset instrument, 3
        // description, 4 scrip code, 5 scrip id, 6 symbol. They differ only in the privilege pair
        // and in the log text.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nAssetInstrument;
        CTickerPlantNCXFAOScripInfo l_objLorvaDexNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        System.Int32 l_nScripId;
        // Seven fields are needed for this layout, and each integer field must parse, or the
        // method throws before CheckForExpiry is reached.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        l_nScripCode = System.Convert.ToInt32(l_strArray[4]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        l_nScripId = System.Convert.ToInt32(l_strArray[5]);

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_nScripCode, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 2:
        {
        // Privilege pair (35, 2) gates the second variant; the parsing and the expiry call that
        // follow repeat vendor 1 step for step.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nAssetInstrument;
        CTickerPlantNCXFAOScripInfo l_objLorvaDexNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        System.Int32 l_nScripId;
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        l_nScripCode = System.Convert.ToInt32(l_strArray[4]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        l_nScripId = System.Convert.ToInt32(l_strArray[5]);

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_nScripCode, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NCX IRD Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for NCX IRD Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 34:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Here the privilege result is switched on directly. A return of 0 reports FAILURE and only
        // a return of 1 runs the check; any other return skips it and the key reports SUCCESS.
        switch ((m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1)))
        {
        case 0:
        return TickerPlant_Common.Constants.FAILURE;
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        // Layout: 2 asset instrument, 3 scrip code, 4 description, 5 expiry date, 6 record count.
        // Seven fields are needed.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[3]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[4].ToString());
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[5]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[6]);
        // An expiry field of 0 skips CheckForExpiry altogether. For example, "34|1|3|100|ABC|0|5"
        // returns SUCCESS once the privilege answer is 1, while a non-zero expiry goes through the
        // usual -1 and zero-verdict tests.
        if (l_nExpiryDate != 0)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        }
        break;
        }
        }
        break;
        case 2:
        {
        // Gated by privilege (34, 1) as well, with the same rule: 0 reports FAILURE and only a
        // return of 1 runs the check.
        switch ((m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1)))
        {
        case 0:
        return TickerPlant_Common.Constants.FAILURE;
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        // Same layout and the same zero-expiry rule as vendor 1. A non-zero date is judged under
        // code 34, exactly as in vendor 1.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[3]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[4].ToString());
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[5]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[6]);
        if (l_nExpiryDate != 0)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.IRD", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed. IRD ", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        }
        break;
        }
        }
        break;
        }
        break;
        }
        case 45:
        {
        // Fixed privilege pair (45, 1) with no vendor switch; field 1 does not steer this branch.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(45, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        CTickerPlantSGXScripInfo l_objLorvaDexSGXScripInfo = new CTickerPlantSGXScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // The lookup object is passed without ref and read back below, so this branch relies on
        // GetSGXFAOScripInfo filling the instance it is given. A Constants.FAILURE return stops
        // the branch before the flag is read.
        if (TickerPlant_Common.Constants.FAILURE == m_objSGXDataInfo.GetSGXFAOScripInfo(l_nScripCode, l_cSecurityDesc, l_objLorvaDexSGXScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetSGXFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // The record's m_nCheckExpiryFlag gates the expiry check: only 1 runs CheckForExpiry, and
        // any other value lets the key pass once the lookup has succeeded.
        if (l_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == 1)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(45, m_nTimeStamp, l_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for SGX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for SGX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        case 46:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Four vendor values share one shape: field 2 is the scrip code, field 3 the symbol, one
        // lookup fills the record, and then comes the record's expiry date. They differ in their
        // privilege pair and in the lookup used: 1 GetICEFAOScripInfo, 2 GetICECommodityScripInfo,
        // 3 GetICEEUROPEFAOScripInfo, 4 GetICEEUROPECommodityScripInfo.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        CTickerPlantICEFutureScripInfo l_objLorvaDexICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSymbol = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // Compared with Constants.FAILURE rather than -1. The instance passed in is the one whose
        // detail member supplies the date below.
        if (TickerPlant_Common.Constants.FAILURE == m_objICEDataInfo.GetICEFAOScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexICEFutureScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetICEFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // All four vendor values pass code 46 to CheckForExpiry, so the choice of lookup is what
        // tells them apart.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICEFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 2:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        CTickerPlantICEFutureScripInfo l_objLorvaDexICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSymbol = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // Vendor 2 fills the same CTickerPlantICEFutureScripInfo type through
        // GetICECommodityScripInfo, so the expiry read below uses the same detail member.
        if (TickerPlant_Common.Constants.FAILURE == m_objICEDataInfo.GetICECommodityScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexICEFutureScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetICECommodityScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICEFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 3:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 3) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode;
        CTickerPlantICEFutureScripInfo l_objLorvaDexICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
        System.Byte[] l_cSymbol = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // Vendor 3 uses GetICEEUROPEFAOScripInfo. Its failure is logged under that lookup's name
        // before FAILURE is returned.
        if (TickerPlant_Common.Constants.FAILURE == m_objICEDataInfo.GetICEEUROPEFAOScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexICEFutureScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetICEEUROPEFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICEFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICE Europe FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 4:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 4) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        CTickerPlantICEFutureScripInfo l_objLorvaDexICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSymbol = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // Vendor 4 uses GetICEEUROPECommodityScripInfo. The rest of the steps match vendors 1 to
        // 3.
        if (TickerPlant_Common.Constants.FAILURE == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexICEFutureScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetICEEUROPECommodityScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, l_objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICEFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ICE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 48:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Vendor 1 reads through GetCBOTFXIDXScripInfo and vendor 2 through
        // GetCBOTCommodityScripInfo. Both take field 2 as the scrip code and field 3 as the
        // symbol, and both pass code 48 with the record's expiry date to CheckForExpiry.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        // The scrip code is converted as it is declared, so a non-numeric field 2 throws here,
        // after the privilege check has passed.
        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantCBOTScripInfo l_objLorvaDexCBOTScripInfo = new CTickerPlantCBOTScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        if (TickerPlant_Common.Constants.FAILURE == m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexCBOTScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetCBOTFXIDXScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(48, m_nTimeStamp, l_objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CBOT FXIDX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CBOT FXIDX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 2:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantCBOTScripInfo l_objLorvaDexCBOTScripInfo = new CTickerPlantCBOTScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // A lookup returning Constants.FAILURE ends the branch, so no expiry date is read from an
        // unfilled record.
        if (TickerPlant_Common.Constants.FAILURE == m_objCBOTDataInfo.GetCBOTCommodityScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexCBOTScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetCBOTCommodityScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(48, m_nTimeStamp, l_objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CBOT FXIDX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CBOT FXIDX Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 49:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Vendor 1 uses GetCMECURFAOScripInfo and vendor 2 uses GetCMECURIRDScripInfo. Apart from
        // the privilege pair and the lookup, the two paths are the same, and both judge the
        // record's date under code 49.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantCMEScripInfo l_objLorvaDexCMEScripInfo = new CTickerPlantCMEScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        if (TickerPlant_Common.Constants.FAILURE == m_objCMEDataInfo.GetCMECURFAOScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexCMEScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetCMECURFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(49, m_nTimeStamp, l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CME CURFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CME CURFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 2:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantCMEScripInfo l_objLorvaDexCMEScripInfo = new CTickerPlantCMEScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // The record filled here supplies m_objTickerPlantCMEScripDetail.m_nExpiryDate for the
        // check that follows.
        if (TickerPlant_Common.Constants.FAILURE == m_objCMEDataInfo.GetCMECURIRDScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexCMEScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetCMECURIRDScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(49, m_nTimeStamp, l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CME CURFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CME CURFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 50:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        // Four vendor values, each with its own privilege pair and lookup: 1
        // GetBURSAMALYSIACommodityFAOScripInfo, 2 GetBURSAMALYSIACommoditySPREADScripInfo, 3
        // GetBURSAMALYSIAFINANCIALFAOScripInfo, 4 GetBURSAMALYSIAFINANCIALSPREADScripInfo. All
        // read field 2 and field 3 and check the filled record's date under code 50.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantBURSAMALAYSIAScripInfo l_objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        if (TickerPlant_Common.Constants.FAILURE == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexBURSAMALAYSIAScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetBURSAMALYSIAFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // The date comes from m_objTickerPlantBURSAMALAYSIAScripDetail of the object the lookup
        // just filled.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(50, m_nTimeStamp, l_objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA COMMODITYFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA COMMODITYFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 2:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 2) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantBURSAMALAYSIAScripInfo l_objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // The spread lookup fills the same CTickerPlantBURSAMALAYSIAScripInfo type, so the expiry
        // read that follows is unchanged.
        if (TickerPlant_Common.Constants.FAILURE == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexBURSAMALAYSIAScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetBURSAMALYSIASPREADScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(50, m_nTimeStamp, l_objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA COMMODITYSPREAD Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA COMMODITYSPREAD Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 3:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 3) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantBURSAMALAYSIAScripInfo l_objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // Vendor 3 uses the financial lookup. Its failure is logged under that lookup's name.
        if (TickerPlant_Common.Constants.FAILURE == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexBURSAMALAYSIAScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetBURSAMALYSIAFINANCIALFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(50, m_nTimeStamp, l_objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA FINANCIALFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA FINANCIALFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 4:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 4) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        CTickerPlantBURSAMALAYSIAScripInfo l_objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
        System.Byte[] l_cSymbol = null;
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        // Vendor 4 uses the financial spread lookup and then repeats the -1 and zero-verdict
        // tests.
        if (TickerPlant_Common.Constants.FAILURE == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(l_nScripCode, l_cSymbol, l_objLorvaDexBURSAMALAYSIAScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetBURSAMALYSIAFINANCIALSPREADScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(50, m_nTimeStamp, l_objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA FINANCIALSPREAD Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BURSAMALAYSIA FINANCIALSPREAD Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 52:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(52, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        // The layout matches outer code 2: 2 asset instrument, 3 scrip code, 4 expiry date, 5
        // record count, 6 description. Unlike outer code 2, a zero expiry field here skips the
        // check.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[3]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[4]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[5]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        // For example, a key "52|1|3|100|0|5|ABC" has expiry 0, so no CheckForExpiry call is made
        // and the method returns SUCCESS after the privilege check.
        if (l_nExpiryDate != 0)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(52, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for SMX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for SMX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 10:
        {
        // Created before the vendor switch and filled only on the vendor 1, message type 1 path by
        // GetDGCXFAOScripInfo.
        CTickerPlantDGCXScripInfo l_objLorvaDexDGCXScripInfo = new CTickerPlantDGCXScripInfo();
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nScripCode;
        System.Byte[] l_cSymbol = null;
        System.Int32 l_nInstrumentSeriesID;
        System.Int32 l_nUnderlyingID;
        System.Int32 l_nExpiryDate;
        // Layout: 2 scrip code, 3 instrument series id, 4 expiry date, 5 underlying id, 6 symbol.
        // All five values go into the lookup, and the expiry check uses the key's own field 4, not
        // a value from the record.
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_nInstrumentSeriesID = System.Convert.ToInt32(l_strArray[3]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[4]);
        l_nUnderlyingID = System.Convert.ToInt32(l_strArray[5]);
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        // A -1 return fails the key. Otherwise the filled object's m_objLorvaDexDGCXScripDetail is
        // read below.
        if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(l_nScripCode, l_nInstrumentSeriesID, l_nExpiryDate, l_nUnderlyingID, l_cSymbol, l_objLorvaDexDGCXScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", " GetDGCXFAOScripInfo() Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // The record's m_nInstrumentID decides whether the date is checked. An id of 4 skips
        // CheckForExpiry, so the key passes after a successful lookup; every other id runs the
        // check.
        if (l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID != 4)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(10, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for DGCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for DGCX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }

        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 54:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        System.Int32 l_nScripCode;
        CTickerPlantLIFFEScripInfo l_objLorvaDexLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();
        System.Byte[] l_cSecurityDesc = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        // GetLIFFEFAOScripInfo fills the object through ref and is tested against -1, like the
        // other by-ref lookups. The date then comes from m_objTickerPlantLIFFEScripDetail.
        if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(l_nScripCode, l_cSecurityDesc, ref l_objLorvaDexLIFFEScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "m_objLIFFEDataInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(54, m_nTimeStamp, l_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for LIFFE Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for CME CURFAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        }
        break;
        }
        case 55:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        // Layout: 2 asset instrument, 3 scrip code, 4 expiry date, 5 record count, 6 description.
        // A zero expiry field skips the check, as in the branches for outer codes 34 and 52.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[3]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[4]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[5]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        // A non-zero date is judged under code 55; a zero date lets the key pass once the
        // privilege answer is non-zero.
        if (l_nExpiryDate != 0)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(55, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for GBOT FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for GBOT FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 56:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        // Same layout and zero-expiry rule as outer code 55, but checked under code 56 with its
        // own privilege pair (56, 1).
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[3]);
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[4]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[5]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[6].ToString());
        if (l_nExpiryDate != 0)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(56, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BFX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for BFX FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 36:
        {
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        System.Int32 l_nAssetInstrument;
        System.Int32 l_nScripCode;
        System.Int32 l_nExpiryDate;
        System.Int32 l_nRecordCount;
        System.Byte[] l_cSecurityDesc = null;
        System.Byte[] l_cSymbol = null;
        // Layout: 2 asset instrument, 3 scrip code, 4 symbol, 6 expiry date, 7 record count, 8
        // description. Field 5 is not read, but nine fields must be present for index 8.
        l_nAssetInstrument = System.Convert.ToInt32(l_strArray[2]);
        l_nScripCode = System.Convert.ToInt32(l_strArray[3]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[8].ToString());
        l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[4].ToString());
        l_nExpiryDate = System.Convert.ToInt32(l_strArray[6]);
        l_nRecordCount = System.Convert.ToInt32(l_strArray[7]);
        // A zero expiry field skips CheckForExpiry. A non-zero one is judged under code 36.
        if (l_nExpiryDate != 0)
        {
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(36, m_nTimeStamp, l_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for USE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for USE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        }
        break;
        }
        break;
        }
        }
        break;
        }
        case 57:
        {
        // Fixed privilege pair (57, 1) with no vendor switch. GetDCEFAOScripInfo is tested against
        // Constants.FAILURE, and the filled record's m_objTickerPlantDCEScripDetail supplies the
        // date.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(57, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        CTickerPlantDCEScripInfo l_objLorvaDexDCEScripInfo = new CTickerPlantDCEScripInfo();
        System.Int32 l_nScripCode;
        System.Byte[] l_cSecurityDesc = null;
        l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());

        if (TickerPlant_Common.Constants.FAILURE == m_objDCEDataInfo.GetDCEFAOScripInfo(l_nScripCode, l_cSecurityDesc, l_objLorvaDexDCEScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "GetDCEFAOScripInfo()", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(57, m_nTimeStamp, l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() DCE Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for DCE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        break;
        case 60:
        {
        // Created before the vendor switch and filled by GetACEFAOScripInfo on the vendor 1,
        // message type 1 path.
        CTickerPlantACEScripInfo l_objLorvaDexACEScripInfo = new CTickerPlantACEScripInfo();
        switch (l_nVendorNameLength)
        {
        case 1:
        {
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) == 0)
        {
        return TickerPlant_Common.Constants.FAILURE;
        }

        switch (f_nMessageType)
        {
        case 1:
        {
        // The list starts empty on every call of this method. The first GetExpiryDates call fills
        // it and the second reads from it.
        System.Collections.SortedList l_objSortedlist = new SortedList();
        System.Int32 l_nScripCode = System.Convert.ToInt32(l_strArray[2]);
        System.Byte[] l_cSecurityDesc = System.Text.Encoding.ASCII.GetBytes(l_strArray[3].ToString());
        System.Int32 l_iExpiryDate = 0;
        System.Int32 l_iSecurityType = 0;
        System.Byte[] l_cSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArray[4].ToString());
        // The expiry-date lookups key on this string form of the symbol, while GetACEFAOScripInfo
        // takes the raw symbol bytes.
        System.String l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_cSymbol);
        // Takes the scrip code from field 2, the symbol bytes from field 4 and the description
        // bytes from field 3. A -1 fails the key; otherwise m_objScripDetail.m_nSecurityType is
        // read from the filled object.
        if (-1 == m_objACEDataInfo.GetACEFAOScripInfo(l_nScripCode, l_cSymbol, l_cSecurityDesc, l_objLorvaDexACEScripInfo))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCustomIndexChartInfo()", " GetACEFAOScripInfo() Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        l_iSecurityType = l_objLorvaDexACEScripInfo.m_objScripDetail.m_nSecurityType;
        // Only security type 1 has its expiry checked. Any other type returns SUCCESS once the
        // lookup has succeeded.
        if (l_iSecurityType == 1)
        {

        // Two steps: the first GetExpiryDates collects the symbol's dates into l_objSortedlist
        // through ref, and the second takes that list with the description bytes and writes
        // l_iExpiryDate through ref. A -1 from either call fails the key.
        if (-1 != m_objACEDataInfo.GetExpiryDates(l_strSymbol, ref l_objSortedlist))
        {
        if (-1 == m_objACEDataInfo.GetExpiryDates(l_strSymbol, l_cSecurityDesc, l_objSortedlist, ref l_iExpiryDate))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }
        }
        else

        {
        // A -1 from the first call takes this path, so the second call never runs on a list that
        // failed to load.
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        // Here the date that CheckForExpiry judges under code 60 is the one found through the
        // sorted list, not a key field.
        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(60, m_nTimeStamp, l_iExpiryDate, ref l_nResult))
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ACE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        if (l_nResult == 0)
        {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckForExpiredKey()", "CCommonFunctions.CheckForExpiry() for ACE FAO Failed.", TickerPlant_Common.Constants.LOG_LEVEL_1);
        return TickerPlant_Common.Constants.FAILURE;
        }

        }
        }
        break;
        }
        break;
        }
        }
        break;
        }
        }
        // Reached when no return has fired. Either a matched branch passed all its checks, or
        // field 0, field 1 or f_nMessageType matched no case, in which case an unknown key kind is
        // accepted rather than rejected.
        return TickerPlant_Common.Constants.SUCCESS;

        }
        }
        }
