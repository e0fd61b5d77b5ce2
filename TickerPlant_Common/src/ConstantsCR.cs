namespace TickerPlant_Common
{
    /// <summary>
    /// The numeric values are fixed and are exchanged with other parts of the system, so existing
    /// values must not be renumbered.
    /// </summary>
    public enum TerminalNewsSearchType
    {
        TERMINAL_NEWS_SEARCHTYPE_MULTIPLE = 1,
        TERMINAL_NEWS_SEARCHTYPE_SINGLE = 2,
        // The name the preferences dialog reads it under.
        MULTIPLE_WORDS = TERMINAL_NEWS_SEARCHTYPE_MULTIPLE,
        // the main program's (046) names (no file gives their numbers: distinct)
        ALL = 3
    }

    /// <summary>
    /// Report codes 1 to 17; the values are sent as message codes, so new entries should be
    /// appended with new values.
    /// </summary>
    public enum MsgCode
    {
        TERMINAL_EQUITY_TOPGAINERS = 1,
        TERMINAL_EQUITY_TOPLOSERS = 2,
        TERMINAL_EQUITY_VOLUMETOPPERS = 3,
        TERMINAL_EQUITY_TURNOVERTOPPERS = 4,
        TERMINAL_EQUITY_LOWPRICEHIGHVOLUMES = 5,
        TERMINAL_EQUITY_UNUSUALVOLUMESTOCKS = 6,
        TERMINAL_EQUITY_ADVANCEDECLINES = 7,
        TERMINAL_EQUITY_MARKETTURNOVER = 8,
        TERMINAL_EQUITY_BYUERSSELLERS = 9,
        TERMINAL_EQUITY_SECTORGAINERS = 10,
        TERMINAL_EQUITY_SECTORLOSERS = 11,
        TERMINAL_EQUITY_INDEXDRIVERS = 12,
        TERMINAL_EQUITY_INTRADAYBULKDEALS = 13,
        TERMINAL_EQUITY_NEWLISTINGS = 14,
        TERMINAL_COMMODITY_ACTIVECONTRACT = 15,
        TERMINAL_COMMODITY_TOPGAINERS = 16,
        TERMINAL_COMMODITY_TOPLOSERS = 17,
        // The code the index trend window puts first in the keys of its Excel export (contract details); no
        // file gives it, so it takes the next value.
        CONTRACT_DETAILS = 18,
    }

    public enum ReadingPane
    {
        READING_PANE_RIGHT = 1,
        READING_PANE_BOTTOM = 2,
        READING_PANE_OFF = 3,
        // The names the preferences dialog and the news windows read them under.
        RIGHT = READING_PANE_RIGHT,
        ReadingPaneRightSide = READING_PANE_RIGHT,
        BOTTOM = READING_PANE_BOTTOM,
        OFF = READING_PANE_OFF,
        Off = READING_PANE_OFF,
        // the main program's (046) names (no file gives their numbers: distinct)
        Horizontal = 4
    }

    /// <summary>
    /// The values are implicit, starting at 0, so reordering the members changes their numbers.
    /// </summary>
    public enum TransferType
    {
        Main,
        Temp,
        TempToMain,
        // DGCX: the first load from file fills the main store, a download fills the temporary
        // one, and a server request merges temporary records into the main store.
        Perm = Main,
        FTP_FILE_TRANSFER = Main,
        DOWNLOAD_FILE_TRANSFER = Temp,
        SERVER_REQUEST = TempToMain,
        // NSEL: a load from file rebuilds the record numbers (REBUILD), a download zeroes them
        // (CALCULATE), an update into the temporary store keeps them (TRANSFER_TYPE_UPDATE).
        REBUILD = 3,
        CALCULATE = 4,
        TRANSFER_TYPE_UPDATE = 5,
        // AgriWatch: the same two cases under its names.
        READFROMFILE = REBUILD,
        DOWNLOADOVERWRITE = CALCULATE,
        // PRECIOUSMETAL: the first load from file (INITIALISE_TRANSFER_TYPE) renumbers all records,
        // a merge of downloaded records (ADD_NEW_RECORDS) numbers them after the last one, and a
        // download into the temporary store (INITIALISE_DOWNLOAD_TRANSFER_TYPE) keeps them.
        TRANSFER_ALL_RECORDS = REBUILD,
        TRANSFER_CHANGE_RECORDS = CALCULATE,
        INITIALISE_TRANSFER_TYPE = TRANSFER_ALL_RECORDS,
        ADD_NEW_RECORDS = TRANSFER_CHANGE_RECORDS,
        INITIALISE_DOWNLOAD_TRANSFER_TYPE = TRANSFER_TYPE_UPDATE,
        // CBOT: the first load from file (Initial, HTTP) renumbers the records, a later update
        // (Period, MULTICAST) keeps them.
        Initial = REBUILD,
        HTTP = REBUILD,
        Period = TRANSFER_TYPE_UPDATE,
        MULTICAST = TRANSFER_TYPE_UPDATE,
        // SGX, ICE, BURSA MALAYSIA: a load from file renumbers the records, a merge of downloaded
        // records zeroes them; the data-info classes pass LOCALFILE/PARSING, RTM/ADDORUPDATE and,
        // for a download into the temporary store, FTP/FTPTRANSFER; each store reads the first two
        // cases under its own pair of names.
        REALTIME_TRANSFER = REBUILD,
        DELAYED_TRANSFER = CALCULATE,
        LOCALFILE = REBUILD,
        RTM = CALCULATE,
        FTP = Temp,
        TRANSFER_TYPE_NORMAL = REBUILD,
        TRANSFER_TYPE_ONLINE = CALCULATE,
        TYPE_MERGE = REBUILD,
        TYPE_LOAD = CALCULATE,
        BINARY = REBUILD,
        COMPRESSED = CALCULATE,
        FULLTRANSFER = REBUILD,
        INCREMENTALTRANSFER = CALCULATE,
        PARSING = REBUILD,
        ADDORUPDATE = CALCULATE,
        FTPTRANSFER = Temp,
        COMPLETE_DOWNLOAD = REBUILD,
        INCREMENTAL_DOWNLOAD = CALCULATE,
        FULLSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD = REBUILD,
        PARTIALSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD = CALCULATE,
        LOAD_FROM_FILE = REBUILD,
        TRANSFER_TO_SD = CALCULATE,
        COMPLETE_TRANSFER = REBUILD,
        COMPLETEJRNL_TRANSFER = CALCULATE,
        // INTL FOREX: a complete load numbers the records (EXTRACT_ALL_RECORDS, COMPLETE), an
        // incremental one zeroes them (ONLY_CHANGE_RECORDS, INCR).
        EXTRACT_ALL_RECORDS = Main,
        COMPLETE = Main,
        ONLY_CHANGE_RECORDS = Temp,
        INCR = Temp,
        // BFX: the data-info class loads the file as ACTUAL_INFO, a download as TEMPORARY_INFO and
        // the merge as UPDATION_INFO; the FAO store reads the first two as FullFile/Update, the
        // index store as SNAP_TRANSFER/INIT_TRANSFER.
        ACTUAL_INFO = Main,
        TEMPORARY_INFO = Temp,
        UPDATION_INFO = TempToMain,
        FullFile = Main,
        Update = Temp,
        SNAP_TRANSFER = Main,
        INIT_TRANSFER = Temp,
        // CME: the data-info class loads the file as CLEAN_DATA, a download into the temporary
        // store as REPEAT_DATA and the merge as ADD_UPDATE_DELETE; the FAO store reads the first
        // and the last as FULL/INCREMENTAL, the IRD store as COMPLETE/SELECTIVE_FILE_TRANSFER.
        CLEAN_DATA = REBUILD,
        REPEAT_DATA = Temp,
        ADD_UPDATE_DELETE = CALCULATE,
        FULL = REBUILD,
        INCREMENTAL = CALCULATE,
        COMPLETE_FILE_TRANSFER = REBUILD,
        SELECTIVE_FILE_TRANSFER = CALCULATE,
        // TP Contributors: the scrip store loads a file as TRANSFER_TYPE_INIT (records numbered
        // from 1), a download into the temporary store as TRANSFER_TYPE_FTP (numbers zeroed) and
        // the merge as TRANSFER_TYPE_UPDATE; each of its six stores reads the first two under its
        // own pair of names (MIFOR's FULL is the name above, so the zeroing case is REBUILD).
        TRANSFER_TYPE_INIT = Main,
        DOWNLOAD = Main,
        NORMAL = Main,
        INCREMENTALTRASNFER = Main,
        TR_TYPE_ONDEMAND = Main,
        DownloadAll = Main,
        TransferType_DownLoad = Main,
        TRANSFER_TYPE_FTP = FULL,
        DOWNLOADALL = FULL,
        FULLTRASNFER = FULL,
        TR_TYPE_ONDEMAND_NREC = FULL,
        InitDownLoadRequest = FULL,
        TransferType_UpLoad = FULL,
        // Global indices: a full load numbers the records from 1 (Full), a delta zeroes them
        // (Delta).
        Full = REBUILD,
        Delta = CALCULATE,
        // ECOIND world: a whole-file load numbers the records from 1, a partial one zeroes them.
        WHOLE_FILE = REBUILD,
        PARTIAL = CALCULATE,
        // CSE: the data-info class loads a file as LOCAL_COPY and merges as MEMORY_COPY; the index
        // store reads them as FULL_REFRESH (records numbered from 1) and REFRESH_PENDING (numbers
        // zeroed), the scrip store reads the merge as INCREMENTAL.
        LOCAL_COPY = REBUILD,
        MEMORY_COPY = CALCULATE,
        FULL_REFRESH = REBUILD,
        REFRESH_PENDING = CALCULATE,
        // DCE: the data-info class loads a file as RECORD_ORIGINAL, a download into the temporary
        // store as RECORD_TEMPORARY and merges as RECORD_MODIFIED; the scrip store reads the
        // first and the last as FULL_TRANSFER (records numbered from 1) and INCREMENTAL_TRANSFER
        // (numbers zeroed).
        RECORD_ORIGINAL = REBUILD,
        RECORD_TEMPORARY = Temp,
        RECORD_MODIFIED = CALCULATE,
        FULL_TRANSFER = REBUILD,
        INCREMENTAL_TRANSFER = CALCULATE,
        // ACE: the data-info class loads a file as P_TEMP_TO_MAIN_RECORDS_TRANSFER, a download as
        // P_MAIN_TO_TEMP_RECORDS_TRANSFER and merges as P_FTP_TO_TEMP_RECORDS_TRANSFER; the scrip
        // store reads the first as TransferData (records numbered from 1) and the merge as
        // MergingOfData (numbers zeroed); its temporary store is always fed as delta.
        P_TEMP_TO_MAIN_RECORDS_TRANSFER = REBUILD,
        P_MAIN_TO_TEMP_RECORDS_TRANSFER = Temp,
        P_FTP_TO_TEMP_RECORDS_TRANSFER = CALCULATE,
        TransferData = REBUILD,
        MergingOfData = CALCULATE,
        delta = CALCULATE,
        // GBOT: the data-info class loads a file as UNKNOWN, a download into the temporary store
        // as TEMP_TRANSFER_TYPE and merges as MAIN_TRANSFER_TYPE; its stores read the load as
        // PARTIAL_DOWNLOAD_BASE_ON_MODIFICATION_TIME (records numbered from 1) and the merge as
        // FULL_DOWNLOAD_FROM_ZERO (numbers zeroed).
        UNKNOWN = REBUILD,
        TEMP_TRANSFER_TYPE = Temp,
        MAIN_TRANSFER_TYPE = CALCULATE,
        PARTIAL_DOWNLOAD_BASE_ON_MODIFICATION_TIME = REBUILD,
        FULL_DOWNLOAD_FROM_ZERO = CALCULATE,
        // the main program's (046) names (no file gives their numbers: distinct)
        TRANSFER_FULL = 6,
        SYNC = 7
    }

    /// <summary>
    /// Starts at 1000 so these values cannot collide with the MsgCode values.
    /// </summary>
    public enum FilterCriteria
    {
        TERMINAL_EQUITY_GROUP = 1000,
        TERMINAL_EQUITY_INDEX = 1001,
        TERMINAL_EQUITY_SECTOR = 1002,

    }

    public enum ChartType
    {
        SingleChart,
        CustomChart,
        PerformanceChart,
    }
}
