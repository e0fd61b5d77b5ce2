using TickerPlant_UI;

namespace SelveLor
{
    // Fields of these windows (031's report windows and 003's declare the same ones for
    // themselves): the visual settings dialog a window opens, its title size, its refresh timer.
    partial class CFrmBSEAnnouncementOnline
    {
        // The logged-on user's folder name under the startup path (as CGlobalVariables.g_strCUserId).
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmBSEAnnouncements
    {
        // Set by Load, so that the first show after it sends no second request.
        private bool m_bIsFormLoad = false;
        // The logged-on user's folder name under the startup path (as CGlobalVariables.g_strCUserId).
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmBoardMeeting
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmBookClosure
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmBulkDeals
    {
        // The user's preferred exchange (Preferences), which the exchange box starts at.
        private string m_strPreferredExchange = CUIFunctions.GetPreferredExchange();
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmCorporateInfo
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmCreditRating
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmFIIInvestments
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmFIIsDerivativeTrades
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmInitialPublicOffer
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmMFInvestments
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class CFrmScreeners
    {
        // The logged-on user's folder name under the startup path (as CGlobalVariables.g_strCUserId).
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
    partial class TickerPlant_CorpPlus_DIITrading
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
}

namespace SelveLor
{
    partial class CFrmBSEAnnouncementsOnlineDetails
    {
        // The logged-on user's folder name under the startup path (as CGlobalVariables.g_strCUserId).
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }
    }
}
