using System;
using TickerPlant_Common;

namespace NorbeRa
{
    class TickerPlantInitialize
    {
        public const string TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE = "TickerPlantInitialize.cs";
        
        //Local client configration
        String l_strLocalClientConfigurationFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LocalClientConfig.xml";

        /// <summary>
        /// Global function for the whole appilcation to call to intilaize the terminal
        /// </summary>
        /// <returns></returns>
        public static Int16 InitializeTickerPlantApp(string f_sMasterPath)
        {
            // Only -1 counts as failure. Any other return value from the data layer lets startup
            // succeed.
            if (-1 == CDataLayer.InitializeDataLayer(f_sMasterPath))
            {
                // The error is logged under this file's name before FAILURE1 goes back to the
                // caller.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitializeTickerPlantApp()", "InitializeDataLayer() Failed .", 1);
                return CCommonFunctions.FAILURE1;
            }

      
            return CCommonFunctions.SUCCESS1;
        }
    }
}
