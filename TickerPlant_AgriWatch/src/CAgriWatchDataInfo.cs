using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_AgriWatch
{
    /// <summary>
    /// The main program's front for the AgriWatch scrip master (CAgriWatchScripInfo): loads the master file and
    /// hands out the scrips it holds. Methods return 0 on success and -1 on failure, as the store does.
    /// </summary>
    public class CAgriWatchDataInfo
    {
        private readonly CAgriWatchScripInfo m_objAgriWatchScripInfo;

        public CAgriWatchDataInfo()
        {
            m_objAgriWatchScripInfo = new CAgriWatchScripInfo();
        }

        /// <summary>Reads the master file into the store (records numbered afresh).</summary>
        public short InitialiseAgriWatchScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objAgriWatchScripInfo.GetAgriWatchScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog("AgriWatchDataInfo.cs", "InitialiseAgriWatchScripMasterFileInfo()", "GetAgriWatchScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            if (-1 == m_objAgriWatchScripInfo.LoadAgriWatchScripMasterFileInfo(l_objLinkList, TransferType.READFROMFILE))
            {
                CErrorLog.WriteLog("AgriWatchDataInfo.cs", "InitialiseAgriWatchScripMasterFileInfo()", "LoadAgriWatchScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>The table of the AgriWatch scrips that the store holds.</summary>
        public short GetAgriWatchInfo(ref Hashtable f_objHashtableAgriWatchTouchLineDetails)
        {
            return m_objAgriWatchScripInfo.GetAgriWatchInfo(ref f_objHashtableAgriWatchTouchLineDetails);
        }

        public void CleanUpAgriWatch()
        {
            m_objAgriWatchScripInfo.CleanUpAgriWatch();
        }
    }
}
