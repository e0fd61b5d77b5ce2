// Fields of CMDITerminalApp that the pieces name with the local prefix l_ but share between methods: one method sets
// them and another reads them (the background workers' DoWork and RunWorkerCompleted, the index toolbar's ProcessBCast
// and its button handlers, the mail settings loaders that keep "the previously held path" when no user id is set).
namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        // Dated column names read from Preferences.dat by m_objBackGroundWorkerColumnInfoAsync_DoWork (CMDITerminalApp.cs),
        // used by fillDataInHashTableForDatedColumn (CMDITerminalApp.HistoricalEODAndQuoteKeys.cs) and the RunWorkerCompleted handler; "Select" = column not in use.
        private string l_strColumn1;
        private string l_strColumn2;
        private string l_strColumn3;
        private string l_strColumn4;
        private string l_strColumn5;

        // Segments chosen for the historical EOD load (set by its DoWork, reported by its RunWorkerCompleted, CMDITerminalApp.HistoricalEODAndQuoteKeys.cs).
        private bool l_boolIsNSEFAO;
        private bool l_boolIsNSECUR;

        // Index toolbar keys: set by ProcessBCast (CMDITerminalApp.IndexWatchBCastRequests.cs) per index, read by the toolbar buttons (CMDITerminalApp.IndexWatchToolBarButtons.cs).
        private string l_strBSEKey;
        private string l_strNSEKey;
        private string l_strBANKNIFTYKey;
        private string l_strMCXKey;
        private string l_strMCXSXKey;
        private string l_strUSDINRCOMPKey;
        private string l_strComexKey;
        private string l_strNymexKey;
        private string l_str10YGSecYield;

        // Preferences.dat path of the mail settings loaders (CMDITerminalApp.AlertRemindersAndEmail.cs, CMDITerminalApp.NewsPopUpAndMailAlerts.cs); kept as it stands when no user id is set.
        private string l_strPreferencesFilePath;
    }
}
