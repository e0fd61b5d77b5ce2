/*
 * Keeps the user's privileges in one static Hashtable keyed "segment|instrumentType", with the
 * delay interval stored as a string value. LoadUserPrivileges fills the table from a response
 * record through AddUserInstrumentPrivilege. The query methods build the same key with CreateKey
 * to test for entries, or split the keys to list them.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_Global
{
    public partial class CUserPrivilegesInfo
    {
        public const string TICKERPLANT_FILE_NAME_USERPRIVILEGESINFO = "UserPrivilegesInfo.cs";
        /// <summary>
        /// Static, so all instances share one table; each constructor call replaces it with an
        /// empty one and drops entries loaded earlier.
        /// </summary>
        static Hashtable m_objUserPrivilegesHash;

        public CUserPrivilegesInfo()
        {
            m_objUserPrivilegesHash = new Hashtable();
        }
        public short Cleanup()
        {
            m_objUserPrivilegesHash.Clear();
            return 0;
        }
        /// <summary>
        /// Hands out the live table itself, so later additions or a Cleanup show up through the
        /// returned reference.
        /// </summary>
        public short GetUserPrivileges(ref Hashtable f_objHashtable)
        {
            f_objHashtable = m_objUserPrivilegesHash;
            return 0;
        }
        /// <summary>
        /// Reads the first nNoOfRecord entries of SegmentAllowed and stops with -1 at the first
        /// failure; entries added before that stay in the table.
        /// </summary>
        public short LoadUserPrivileges(tagInfoFeedUserPrivilageResponseInfo f_stInfoFeedUserPrivilageResponseInfo)
        {
            for (int l_nRecordNo = f_stInfoFeedUserPrivilageResponseInfo.nNoOfRecord, i = 0; i < l_nRecordNo; i++) // Loop For Record Count
            {
                if (-1 == AddUserInstrumentPrivilege(f_stInfoFeedUserPrivilageResponseInfo.SegmentAllowed[i].SegmentId,f_stInfoFeedUserPrivilageResponseInfo.SegmentAllowed[i].InstrumentType,f_stInfoFeedUserPrivilageResponseInfo.SegmentAllowed[i].TimeDelayInterval))
                {
                    CErrorLog.WriteLog(TICKERPLANT_FILE_NAME_USERPRIVILEGESINFO, "LoadUserPrivileges()", "AddUserInstrumentPrivilege() Failed.", 4);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// A key already present is left alone, so the first delay given for a segment and
        /// instrument type is kept and later ones are ignored.
        /// </summary>
        public short AddUserInstrumentPrivilege(int f_nSegmentId, int f_nInstrumentType, int f_nDelay)
        {
            string l_strKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, ref l_strKey))
            {
                CErrorLog.WriteLog(TICKERPLANT_FILE_NAME_USERPRIVILEGESINFO, "AddUserInstrumentPrivilege()", "CreateKey() Failed.", 4);
                return -1;
            }
            if (IsKeyExist(l_strKey) == 0)
            {
                m_objUserPrivilegesHash.Add(l_strKey, f_nDelay.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Splits each key on '|' and, where the segment matches, adds the instrument type to the
        /// caller's table as both key and value. With keys "3|10", "3|11" and "4|10", segment 3
        /// adds 10 and 11. The caller's table must exist and must not already hold those numbers,
        /// since Hashtable.Add throws on a repeated key.
        /// </summary>
        public short GetGlobalIndicesPrivilegeHash(int f_nSegmentId, ref System.Collections.Hashtable f_objPrivilegeInstrumentHash)
        {
            IDictionaryEnumerator enumerator = m_objUserPrivilegesHash.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string strkey = enumerator.Key.ToString();

                string[] fields = strkey.Split('|');

                if (Convert.ToInt32(fields[0]) == f_nSegmentId)
                    f_objPrivilegeInstrumentHash.Add(Convert.ToInt32(fields[1]), Convert.ToInt32(fields[1]));

            }

            return 0;
        }

        /// <summary>
        /// Returns 1 when the pair was loaded and 0 otherwise; the stored delay plays no part.
        /// </summary>
        public short IsUserPrivilegesAllowed(int f_nSegmentId, int f_nInstrumentType)
        {
            string l_strKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, ref l_strKey))
            {
                CErrorLog.WriteLog(TICKERPLANT_FILE_NAME_USERPRIVILEGESINFO, "IsUserPrivilegesAllowed()", "CreateKey() Failed.", 4);
                return -1;
            }
            if (IsKeyExist(l_strKey) == 1)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Segment 2 and instrument type 5 give "2|5".
        /// </summary>
        public short CreateKey(int f_nSegmentId, int f_nInstrumentType, ref string f_strKey)
        {
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString();
            return 0;
        }
        private short IsKeyExist(string f_strKey)
        {
            if (!m_objUserPrivilegesHash.ContainsKey(f_strKey))
            {
                return 0;
            }
            return 1;
        }
    }
}
