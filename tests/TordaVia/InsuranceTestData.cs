/*
 * Puts the insurance masters and visual defaults that the insurance windows read onto
 * CUIFunctions' static setters, and reads back the texts a combo box shows. These settings are
 * process-wide, so a test calls these methods before it creates a window, and a later call just
 * sets the same values again.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;

namespace Tests.TordaVia
{
    // What 046 hands the insurance windows at log-on: the visual defaults and the insurance masters (insurers, their
    // scrips by plan and fund option, the plan and fund option names).
    internal static class InsuranceTestData
    {
        /// <summary>
        /// Two insurers by FT code, with scrip rows tying each FT code to a plan and fund option
        /// code. 6598 has plan P1 (fund options F1 and F2) and plan P2 (F1), while 7 has only P9,
        /// so its plan list holds a single name after ALL.
        /// </summary>
        public static void SetInsuranceMasters()
        {
            DataSet objInsurers = new DataSet();
            // Both FT code columns are typed int, so the int literals added below are kept as ints
            // in the insurer rows and the scrip rows alike.
            objInsurers.Tables.Add("Insurer").Columns.Add(frmUIBase.TERMINAL_COLUMN_FTCODE, typeof(int));
            objInsurers.Tables[0].Columns.Add("CompanyName");
            objInsurers.Tables[0].Rows.Add(6598, "LIC");
            objInsurers.Tables[0].Rows.Add(7, "HDFC Life");
            DataSet objScrips = new DataSet();
            objScrips.Tables.Add("Scrip").Columns.Add(frmUIBase.TERMINAL_COLUMN_FTCODE, typeof(int));
            objScrips.Tables[0].Columns.Add("PlanCode");
            objScrips.Tables[0].Columns.Add("FundOptionCode");
            objScrips.Tables[0].Rows.Add(6598, "P1", "F1");
            objScrips.Tables[0].Rows.Add(6598, "P1", "F2");
            objScrips.Tables[0].Rows.Add(6598, "P2", "F1");
            objScrips.Tables[0].Rows.Add(7, "P9", "F1");
            CUIFunctions.SetInsurerMasterInfo(objInsurers);
            CUIFunctions.SetInsuranceScripMasterInfo(objScrips);
            CUIFunctions.SetInsurancePlanMasterInfo(new Hashtable { { "P1", "Jeevan Plus" }, { "P2", "Bima Gold" }, { "P9", "Click2" } });
            CUIFunctions.SetInsuranceFundOptionMasterInfo(new Hashtable { { "F1", "Growth" }, { "F2", "Balanced" } });
        }

        // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences).
        public static void SetDefaultVisualSettings()
        {
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            // A new Font object is made on each call, and the same is done for the label button
            // font below.
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            CUIFunctions.DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// GetItemText gives each item's shown text, following any DisplayMember, rather than the
        /// item's ToString. An empty box yields an empty array.
        /// </summary>
        public static string[] Texts(ComboBox f_cmbBox)
        {
            string[] arrTexts = new string[f_cmbBox.Items.Count];
            for (int i = 0; i < arrTexts.Length; i++)
                arrTexts[i] = f_cmbBox.GetItemText(f_cmbBox.Items[i]);
            return arrTexts;
        }
    }
}
