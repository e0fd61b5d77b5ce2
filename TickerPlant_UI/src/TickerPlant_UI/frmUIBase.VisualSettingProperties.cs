/*
 * Keeps one shared set of grid and label colours and fonts in static CUIFunctions properties, and
 * copies it into each form's settings structure. SetVisualSettingPropertiesFromConstants or
 * SetVisualSettingPropertiesFromPreferences fills those statics, and ReturnVisualDefaultSettings
 * later reads them. Because the values are static, whichever setter ran last decides what every
 * form gets on its next call. A form only picks up new values when it calls
 * ReturnVisualDefaultSettings again.
 */
using System;
using System.Globalization;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using System.Windows.Forms;
using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Summary It serves as a base class for all windows
    /// </summary>
    public partial class frmUIBase:Form
    {
        /// <summary>
        /// Summary
        /// Function to return appropriate values for color and font settings
        /// </summary>
        protected short ReturnVisualDefaultSettings(ref CVisualSettingStructure
            f_objUISettings, string f_strFormName)
        {
            // The structure is passed by ref, so each assignment changes the caller's own settings
            // in place rather than a copy.
            f_objUISettings.m_stColorEvenColor = CUIFunctions.EvenRowVS;
            f_objUISettings.m_stColorOddColor = CUIFunctions.OddRowVS;
            f_objUISettings.m_stColorForeColor = CUIFunctions.ForecolorVS;
            f_objUISettings.m_objColumnForeColor = CUIFunctions.ColForeColor;
            f_objUISettings.m_objColumnBackColor = CUIFunctions.ColBackColor;

            // The Font is read once, so the name, size and style below all come from the same
            // object. If ButtonFontVS is null, reading Name throws.
            Font ButtonFont = CUIFunctions.ButtonFontVS;
            f_objUISettings.m_strFontName = ButtonFont.Name;
            f_objUISettings.m_nFontSize = ButtonFont.Size;
            f_objUISettings.m_nFontStyle = ButtonFont.Style;
            // Grid line style is always Single here and is not taken from the shared settings.
            f_objUISettings.m_DataGridViewCellBorderStyleGridLines = DataGridViewCellBorderStyle.Single;
            f_objUISettings.m_stGridColor = CUIFunctions.GridcolorVS;

            // Tick colours are copied only for these exact, case-sensitive form names. For any
            // other name, the structure's uptick and downtick fields keep whatever the caller
            // already had in them.
            if (f_strFormName == "CFrmFWDRateCalculator" ||f_strFormName == "CFrmCrossCurrencyMatrix" || f_strFormName == "CFrmParityCalculator"
                || f_strFormName == "CFrmLMEReport" || f_strFormName == "CFrmLMEReport24HrsBrokersQuote"    || f_strFormName == "CFrmLMEReport24HrsInterofficeComposite"
            || f_strFormName == "CFrmLMEReportMorningEvaluation" || f_strFormName == "CFrmLMEReportEveningEvaluation" || f_strFormName == "CFrmLMEReportRing" || f_strFormName == "CFrmIntradayBlockDeals" || f_strFormName == "CFrmFAOBulkDeal" || f_strFormName == "CFrmEventTracker" || f_strFormName == "CFrmEventTrackerFAO" || f_strFormName == "CFrmEventTrackerEquityIndex" || f_strFormName == "CFrmCommodityWareHouseReport" || f_strFormName == "CFrmTimeSales" || f_strFormName == "CFrmGetQuotes" || f_strFormName == "FrmForexQuote" || f_strFormName == "CFrmOnlineBulkDeal" || f_strFormName == "CFrmProfileBasedMarketEye" || f_strFormName == "CFrmWorldIndices" || f_strFormName == "CFrmKeyIndices" || f_strFormName == "CFrmMarketWatchBulkDeal" || f_strFormName== "CFrmCommodityLMECashPriceReport" )
            {
                f_objUISettings.m_stColorUpTick = CUIFunctions.UptickVS;
                f_objUISettings.m_stColorDownTick = CUIFunctions.DownTickVS;
            }
            //Label
            f_objUISettings.m_stLblBackColor = CUIFunctions.LblBackcolorVS;
            f_objUISettings.m_stLblForeColor = CUIFunctions.LblForecolorVS;

            // The label font is split into name, size and style, the same way as the button font
            // above.
            Font LblButtonFont = CUIFunctions.LblButtonFontVS;
            f_objUISettings.m_strLblFontName = LblButtonFont.Name;
            f_objUISettings.m_nLblFontSize = LblButtonFont.Size;
            f_objUISettings.m_nLblFontStyle = LblButtonFont.Style;

            // Neither setter method below assigns ColForeColor or ColBackColor, so these keep
            // whatever value CUIFunctions already held.
            f_objUISettings.m_objColumnForeColor = CUIFunctions.ColForeColor;
            f_objUISettings.m_objColumnBackColor = CUIFunctions.ColBackColor;

            // Always returns 0, so callers cannot tell one form's result from another's by the
            // return value.
            return 0;
        }

        /// <summary>
        /// Summary UI constant values are assigned to properties here
        /// </summary>
        public void SetVisualSettingPropertiesFromConstants()
        {

            // Overwrites the shared statics with built-in constants; forms read these values the
            // next time they call ReturnVisualDefaultSettings.
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            // The invariant culture makes "8.25" parse as 8.25 points under any user locale. Style
            // 0 is FontStyle.Regular, so the result is Tahoma 8.25 regular.
            CUIFunctions.ButtonFontVS = new Font("Tahoma", Convert.ToSingle("8.25", CultureInfo.InvariantCulture),
            (System.Drawing.FontStyle)Convert.ToInt32("0"));
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            CUIFunctions.DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            // Gives a 12-point Tahoma label font; style 1 is FontStyle.Bold.
            CUIFunctions.LblButtonFontVS = new Font("Tahoma", Convert.ToSingle("12", CultureInfo.InvariantCulture),
            (System.Drawing.FontStyle)Convert.ToInt32("1"));
        }

        /// <summary>
        /// Summary UI setting properties from the preferences are assigned here
        /// </summary>
        public void SetVisualSettingPropertiesFromPreferences(CFrmPreferences f_objFrmPreferences)
        {

            // Copies the same ten statics from the preferences form, replacing any constants set
            // earlier. The preference values are assigned directly, so no default is applied if
            // one is null.
            CUIFunctions.EvenRowVS = f_objFrmPreferences.EvenRowVS;
            CUIFunctions.OddRowVS = f_objFrmPreferences.OddRowVS;
            CUIFunctions.ForecolorVS = f_objFrmPreferences.ForecolorVS;
            CUIFunctions.ButtonFontVS = f_objFrmPreferences.ButtonFontVS;
            CUIFunctions.GridcolorVS = f_objFrmPreferences.GridcolorVS;
            CUIFunctions.UptickVS = f_objFrmPreferences.UptickVS;
            CUIFunctions.DownTickVS = f_objFrmPreferences.DownTickVS;
            CUIFunctions.LblBackcolorVS = f_objFrmPreferences.LblBackcolorVS;
            CUIFunctions.LblForecolorVS = f_objFrmPreferences.LblForecolorVS;
            CUIFunctions.LblButtonFontVS = f_objFrmPreferences.LblButtonFontVS;
        }

    }
}
