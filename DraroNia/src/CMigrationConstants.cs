using System;

namespace DraroNia
{
    public class CMigrationConstants
    {
        /// <summary>
        /// Terminal Version Info
        /// This version tag should be updated in source filtered zip file 
        /// and also in FTP Download Catalog details.
        /// </summary>
        public const string BRIRODOR_VERSION_1_1_0_4 = "1.1.0.4";
        public const string BRIRODOR_VERSION_1_1_0_5 = "1.1.0.5";
        public const string BRIRODOR_VERSION_1_1_0_6 = "1.1.0.6";
        public const string BRIRODOR_VERSION_1_1_0_7 = "1.1.0.7";
        public const string BRIRODOR_VERSION_1_1_0_8 = "1.1.0.8";
        public const string BRIRODOR_VERSION_1_1_0_3 = "1.1.0.3";
        public const string BRIRODOR_VERSION_1_1_0_9 = "1.1.0.9";
        public const string BRIRODOR_VERSION_1_1_0_2 = "1.1.0.2";
        public const string BRIRODOR_VERSION_1_1_0_1 = "1.1.0.1";
        public const string BRIRODOR_VERSION_1_0_0_9 = "1.0.0.9";
        public const string BRIRODOR_VERSION_1_0_0_8 = "1.0.0.8";
        public const string BRIRODOR_VERSION_1_0_0_7 = "1.0.0.7";
        public const string BRIRODOR_VERSION_1_0_0_6 = "1.0.0.6";
        public const string BRIRODOR_VERSION_1_0_0_5 = "1.0.0.5";
        /// <summary>
        /// From here each major version from 2 to 9 has ten constants, ending in .0.0.0 through
        /// .0.0.9, listed in rising order. That makes 80 constants in this stretch, before the last
        /// one below.
        /// </summary>
        public const string BRIRODOR_VERSION_2_0_0_0 = "2.0.0.0";
        public const string BRIRODOR_VERSION_2_0_0_1 = "2.0.0.1";
        public const string BRIRODOR_VERSION_2_0_0_2 = "2.0.0.2";
        public const string BRIRODOR_VERSION_2_0_0_3 = "2.0.0.3";
        public const string BRIRODOR_VERSION_2_0_0_4 = "2.0.0.4";
        public const string BRIRODOR_VERSION_2_0_0_5 = "2.0.0.5";
        public const string BRIRODOR_VERSION_2_0_0_6 = "2.0.0.6";
        public const string BRIRODOR_VERSION_2_0_0_7 = "2.0.0.7";
        public const string BRIRODOR_VERSION_2_0_0_8 = "2.0.0.8";
        public const string BRIRODOR_VERSION_2_0_0_9 = "2.0.0.9";
        public const string BRIRODOR_VERSION_3_0_0_0 = "3.0.0.0";
        public const string BRIRODOR_VERSION_3_0_0_1 = "3.0.0.1";
        public const string BRIRODOR_VERSION_3_0_0_2 = "3.0.0.2";
        public const string BRIRODOR_VERSION_3_0_0_3 = "3.0.0.3";
        public const string BRIRODOR_VERSION_3_0_0_4 = "3.0.0.4";
        public const string BRIRODOR_VERSION_3_0_0_5 = "3.0.0.5";
        public const string BRIRODOR_VERSION_3_0_0_6 = "3.0.0.6";
        public const string BRIRODOR_VERSION_3_0_0_7 = "3.0.0.7";
        public const string BRIRODOR_VERSION_3_0_0_8 = "3.0.0.8";
        public const string BRIRODOR_VERSION_3_0_0_9 = "3.0.0.9";
        public const string BRIRODOR_VERSION_4_0_0_0 = "4.0.0.0";
        public const string BRIRODOR_VERSION_4_0_0_1 = "4.0.0.1";
        public const string BRIRODOR_VERSION_4_0_0_2 = "4.0.0.2";
        public const string BRIRODOR_VERSION_4_0_0_3 = "4.0.0.3";
        public const string BRIRODOR_VERSION_4_0_0_4 = "4.0.0.4";
        public const string BRIRODOR_VERSION_4_0_0_5 = "4.0.0.5";
        public const string BRIRODOR_VERSION_4_0_0_6 = "4.0.0.6";
        public const string BRIRODOR_VERSION_4_0_0_7 = "4.0.0.7";
        public const string BRIRODOR_VERSION_4_0_0_8 = "4.0.0.8";
        public const string BRIRODOR_VERSION_4_0_0_9 = "4.0.0.9";
        public const string BRIRODOR_VERSION_5_0_0_0 = "5.0.0.0";
        public const string BRIRODOR_VERSION_5_0_0_1 = "5.0.0.1";
        public const string BRIRODOR_VERSION_5_0_0_2 = "5.0.0.2";
        public const string BRIRODOR_VERSION_5_0_0_3 = "5.0.0.3";
        public const string BRIRODOR_VERSION_5_0_0_4 = "5.0.0.4";
        public const string BRIRODOR_VERSION_5_0_0_5 = "5.0.0.5";
        public const string BRIRODOR_VERSION_5_0_0_6 = "5.0.0.6";
        public const string BRIRODOR_VERSION_5_0_0_7 = "5.0.0.7";
        public const string BRIRODOR_VERSION_5_0_0_8 = "5.0.0.8";
        public const string BRIRODOR_VERSION_5_0_0_9 = "5.0.0.9";
        public const string BRIRODOR_VERSION_6_0_0_0 = "6.0.0.0";
        public const string BRIRODOR_VERSION_6_0_0_1 = "6.0.0.1";
        public const string BRIRODOR_VERSION_6_0_0_2 = "6.0.0.2";
        public const string BRIRODOR_VERSION_6_0_0_3 = "6.0.0.3";
        public const string BRIRODOR_VERSION_6_0_0_4 = "6.0.0.4";
        public const string BRIRODOR_VERSION_6_0_0_5 = "6.0.0.5";
        public const string BRIRODOR_VERSION_6_0_0_6 = "6.0.0.6";
        public const string BRIRODOR_VERSION_6_0_0_7 = "6.0.0.7";
        public const string BRIRODOR_VERSION_6_0_0_8 = "6.0.0.8";
        public const string BRIRODOR_VERSION_6_0_0_9 = "6.0.0.9";
        public const string BRIRODOR_VERSION_7_0_0_0 = "7.0.0.0";
        public const string BRIRODOR_VERSION_7_0_0_1 = "7.0.0.1";
        public const string BRIRODOR_VERSION_7_0_0_2 = "7.0.0.2";
        public const string BRIRODOR_VERSION_7_0_0_3 = "7.0.0.3";
        public const string BRIRODOR_VERSION_7_0_0_4 = "7.0.0.4";
        public const string BRIRODOR_VERSION_7_0_0_5 = "7.0.0.5";
        public const string BRIRODOR_VERSION_7_0_0_6 = "7.0.0.6";
        public const string BRIRODOR_VERSION_7_0_0_7 = "7.0.0.7";
        public const string BRIRODOR_VERSION_7_0_0_8 = "7.0.0.8";
        public const string BRIRODOR_VERSION_7_0_0_9 = "7.0.0.9";
        public const string BRIRODOR_VERSION_8_0_0_0 = "8.0.0.0";
        public const string BRIRODOR_VERSION_8_0_0_1 = "8.0.0.1";
        public const string BRIRODOR_VERSION_8_0_0_2 = "8.0.0.2";
        public const string BRIRODOR_VERSION_8_0_0_3 = "8.0.0.3";
        public const string BRIRODOR_VERSION_8_0_0_4 = "8.0.0.4";
        public const string BRIRODOR_VERSION_8_0_0_5 = "8.0.0.5";
        public const string BRIRODOR_VERSION_8_0_0_6 = "8.0.0.6";
        public const string BRIRODOR_VERSION_8_0_0_7 = "8.0.0.7";
        public const string BRIRODOR_VERSION_8_0_0_8 = "8.0.0.8";
        public const string BRIRODOR_VERSION_8_0_0_9 = "8.0.0.9";
        public const string BRIRODOR_VERSION_9_0_0_0 = "9.0.0.0";
        public const string BRIRODOR_VERSION_9_0_0_1 = "9.0.0.1";
        public const string BRIRODOR_VERSION_9_0_0_2 = "9.0.0.2";
        public const string BRIRODOR_VERSION_9_0_0_3 = "9.0.0.3";
        public const string BRIRODOR_VERSION_9_0_0_4 = "9.0.0.4";
        public const string BRIRODOR_VERSION_9_0_0_5 = "9.0.0.5";
        public const string BRIRODOR_VERSION_9_0_0_6 = "9.0.0.6";
        public const string BRIRODOR_VERSION_9_0_0_7 = "9.0.0.7";
        public const string BRIRODOR_VERSION_9_0_0_8 = "9.0.0.8";
        public const string BRIRODOR_VERSION_9_0_0_9 = "9.0.0.9";
        public const string BRIRODOR_VERSION_9_0_1_0 = "9.0.1.0";

        /// <summary>
        /// Previous version info tag
        /// </summary>
        public const string TERMINAL_PREVIOUS_VERSION_INFO_TAG = "PREVVERSION";

        /// <summary>
        /// FTP Config
        /// </summary>
        public const string TICKERPLANT_APPCONFIG_FTPCONFIG = "FTPConfig";

        /// <summary>
        /// CCIL New Structure Length
        /// </summary>
        public const int TICKERPLANT_CCIL_CROMS_NEW_STRUCTURE_LEN = 250;
    }
}
