namespace BriroDor
{
    /// <summary>
    /// CInstrument: names the main program reads as CInstrument.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInstrument
    {
        public const int FUTIDX = 1;
        public const int FUTCOM = 2;
        public const int SPOT = 3;
        public const int FUTCUR = 4;
        public const int EQ = 5;
        public const int MET = 7;
        public const int FUTOPT = 6;
        public const int MF = 28;
        public const int FWD = 7;
        public const int DEBT = 8;
        public const int MM = 9;
        public const int IRD = 10;
        public const int TP_SPOT = 11;
        public const int SPREAD = 12;
        public const int DERV = 44;
        public const int FUTSTK = 2;
        public const int STO = 13;
        public const int CROMS = 8;
        public const int NEWS_SECTOR = 14;
        public const int FOREX = 12;
        public const int FND = 15;
        public const int CUR = 16;
        public const int COMMODITY = 17;
        // read only in the NSE case of PushDataToExcelRTD ("EQ & Idices Msg", the NSE cash market's touchlines and
        // indices): NSE's equity instrument type
        public const int INDEX = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_EQUITY_INST;
        public const int FX_OPTION = 1;
        public const int ECONIND = 19;
        public const int FUND = 20;
        public const int FOREIGN_TDR = 21;
        public const int TODAY_ONLY = 22;
        public const int FI = 23;
        public const int SIBOR = 24;
        public const int ECON = 25;
        public const int FOREIGN_MIS = 26;
        public const int TP_IRD = 27;
        public const int STI = 28;
        public const int GBI = 29;
        public const int CALL = 5;
        public const int INS = 30;
        public const int FUTPKG = 31;
        public const int PLS = 32;
        public const int RBI_CALLMONEY = 33;
        public const int TP_FRW = 34;
        public const int FSPREAD = 35;
        public const int RBI_CBLO = 36;
        public const int FINANCIAL = 37;
        public const int FUTIVX = 38;
        // read only in the NSE case of PushDataToExcelRTD: NSE's corporate bonds instrument type
        public const int CORPORATE_BOND = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_CORPORATE_BONDS_INST;
        public const int COM = 39;
        public const int CURIDX = 40;
        public const int FOREIGN_MIFOR = 41;
        public const int RBI_NDS_OM = 42;
        public const int FBIL_CIBIL = 43;
    }
}
