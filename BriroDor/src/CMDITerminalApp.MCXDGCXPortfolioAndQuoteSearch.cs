/*
 * Builds CTickerPlantPortFolioInfo requests from the form's instrument-type, instrument, symbol,
 * option-type and session combo boxes, and turns a filled request into a quote lookup. Each
 * FillPortfolio/FillPortFolio method picks a branch from combo-box text, blanks
 * m_ComboBoxExpiryDate, sets the header's m_nInstrumentType and writes ASCII byte arrays for
 * instrument, symbol and option type. An empty or "N/A" option type becomes "XX".
 * GetQuoteSymbolSearch dispatches on the request's segment id to one data-info object, collects
 * matching scrips into a CLINKLIST, builds a market-picture key when exactly one scrip matches and
 * passes that key to ProcessGetQuoteInfo. For segment 3, several matches open a CFrmSymbolLookUp
 * dialog instead. FillBSENSE stores a key in m_strBSENSEKey before calling
 * ProcessMarketWatchKeyForBSENSE.
 */
using System;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_BSEINX;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the request from two combo boxes. The type box must read "COMMODITY" or
        /// "FINANCIAL" and the instrument box must read "FUTURE" or "SPREAD". Together they select
        /// header instrument type 1 to 4. Any other pairing leaves both the request and the expiry
        /// box untouched.
        /// </summary>
        public void FillPortfolioForBURSAMALAYSIA(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            // Joins the two selections into one switch label. For example, "FINANCIAL" with
            // "SPREAD" gives "FINANCIALSPREAD", which sets instrument type 4. Any other pair
            // leaves the label empty, so the switch falls to default.
            string l_strCommodity = "";
            if (m_ComboBoxInstrumentType.Text == "COMMODITY" &&
                    m_ComboBoxInstrument.Text == "FUTURE")
            {
                l_strCommodity = "COMMODITYFAO";
            }
            else if (m_ComboBoxInstrumentType.Text == "COMMODITY" &&
                    m_ComboBoxInstrument.Text == "SPREAD")
            {
                l_strCommodity = "COMMODITYSPREAD";
            }
            else if (m_ComboBoxInstrumentType.Text == "FINANCIAL" &&
                    m_ComboBoxInstrument.Text == "FUTURE")
            {
                l_strCommodity = "FINANCIALFAO";
            }
            else if (m_ComboBoxInstrumentType.Text == "FINANCIAL" &&
                    m_ComboBoxInstrument.Text == "SPREAD")
            {
                l_strCommodity = "FINANCIALSPREAD";
            }

            // The labels map to header instrument types: COMMODITYFAO is 1, COMMODITYSPREAD is 2,
            // FINANCIALFAO is 3 and FINANCIALSPREAD is 4. Apart from that number, every branch
            // fills the same fields in the same way.
            switch (l_strCommodity)
            {
                // Clears the expiry box and stamps instrument type 1. It then encodes the
                // instrument text (for example "FUTURE" becomes six ASCII bytes) and the symbol
                // text. Encoding.ASCII turns any non-ASCII character into '?'.
                case "COMMODITYFAO": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1; f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text); f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    // An empty or "N/A" option type is sent as the two bytes of "XX", so
                    // m_btOptionType is never left empty here.
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    // Session text maps RTH to 1, ETH to 2 and COMP to 0. Empty or any other text
                    // leaves m_nSessionIndicator at whatever value the caller's object already
                    // held.
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH": f_objLorvaDexPortfolio.m_nSessionIndicator = 1; break;
                            case "ETH": f_objLorvaDexPortfolio.m_nSessionIndicator = 2; break;
                            case "COMP": f_objLorvaDexPortfolio.m_nSessionIndicator = 0; break;
                        }
                    }
                    break;
                // Same steps as the COMMODITYFAO branch, but with header instrument type 2.
                case "COMMODITYSPREAD": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 2; f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text); f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH": f_objLorvaDexPortfolio.m_nSessionIndicator = 1; break;
                            case "ETH": f_objLorvaDexPortfolio.m_nSessionIndicator = 2; break;
                            case "COMP": f_objLorvaDexPortfolio.m_nSessionIndicator = 0; break;
                        }
                    }
                    break;
                // Same steps as the commodity branches, but with header instrument type 3.
                case "FINANCIALFAO": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH": f_objLorvaDexPortfolio.m_nSessionIndicator = 1; break;
                            case "ETH": f_objLorvaDexPortfolio.m_nSessionIndicator = 2; break;
                            case "COMP": f_objLorvaDexPortfolio.m_nSessionIndicator = 0; break;
                        }
                    }
                    break;
                // Same steps again, with header instrument type 4.
                case "FINANCIALSPREAD": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 4; f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text); f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH": f_objLorvaDexPortfolio.m_nSessionIndicator = 1; break;
                            case "ETH": f_objLorvaDexPortfolio.m_nSessionIndicator = 2; break;
                            case "COMP": f_objLorvaDexPortfolio.m_nSessionIndicator = 0; break;
                        }
                    }
                    break;

                // Unmatched combinations fall here. Nothing in the request changes and the expiry
                // box keeps its text.
                default: break;
            }


        }
        /// <summary>
        /// Handles four instrument-type texts: FUTURE, OPTION, SPREAD and SPOT. Each one sets
        /// header instrument type 1 and stores the type text itself as m_btInstrument. It also sets
        /// m_nInstrumentId to 1, 2, 3 or 4 in that order. Any other text leaves the request and the
        /// expiry box untouched.
        /// </summary>
        public void FillPortFolioForBFX(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            switch (m_ComboBoxInstrumentType.Text)
            {
                // Clears the expiry box and fixes the header instrument type at 1. All four labels
                // use type 1, so for this path the id field is the only thing that tells them
                // apart.
                case "FUTURE": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    // Inside the FUTURE label only this first test can match, so m_nInstrumentId
                    // ends as 1. Any earlier value is overwritten.
                    if (m_ComboBoxInstrumentType.Text == "FUTURE")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                    }
                    if (m_ComboBoxInstrumentType.Text == "OPTION")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPREAD")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 3;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPOT")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 4;
                    }
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    // Falls back to "XX" when no option type is selected or it reads "N/A";
                    // otherwise the chosen text is encoded as-is.
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    break;
                // Same steps as FUTURE. Here the OPTION test is the one that matches, so
                // m_nInstrumentId becomes 2.
                case "OPTION": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    if (m_ComboBoxInstrumentType.Text == "FUTURE")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                    }
                    if (m_ComboBoxInstrumentType.Text == "OPTION")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPREAD")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 3;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPOT")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 4;
                    }
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    break;
                // Same steps as FUTURE. The SPREAD test matches, giving m_nInstrumentId 3.
                case "SPREAD": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    if (m_ComboBoxInstrumentType.Text == "FUTURE")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                    }
                    if (m_ComboBoxInstrumentType.Text == "OPTION")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPREAD")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 3;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPOT")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 4;
                    }
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    break;
                // Same steps as FUTURE. The SPOT test matches, giving m_nInstrumentId 4.
                case "SPOT": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    if (m_ComboBoxInstrumentType.Text == "FUTURE")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                    }
                    if (m_ComboBoxInstrumentType.Text == "OPTION")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPREAD")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 3;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPOT")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 4;
                    }
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    break;

                // Any other type text, including an empty box, leaves every field as it was.
                default: break;
            }




        }

        /// <summary>
        /// Accepts eight type texts: four that end in a period and four without one. The period
        /// only changes the header instrument type. The id depends on the base word. Texts outside
        /// the list, such as "FUTURE" with neither "S" nor a period, fall to default and change
        /// nothing.
        /// </summary>
        public void FillPortFolioForDGCX(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            switch (m_ComboBoxInstrumentType.Text)
            {
                case "FUTURE.":                 
                case "OPTION.":                 
                case "SPREAD.":                 
                case "SPOT.":   
                case "FUTURES":
                case "OPTION":       
                case "SPREAD":               
                case "SPOT":
                    // All eight labels share one body, so the expiry box is cleared for every
                    // accepted text.
                    m_ComboBoxExpiryDate.Text = "";
                    // A trailing period selects header instrument type 1 and no period selects 2.
                    // For example, "SPREAD." gives type 1 with id 3, while "SPREAD" gives type 2
                    // with the same id 3.
                    if (m_ComboBoxInstrumentType.Text.EndsWith("."))
                    {
                        f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    }
                    // The raw combo text is encoded, period included, so "SPOT." becomes five
                    // bytes and "SPOT" four.
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    // "FUTURES" and "FUTURE." both map to id 1, so the plural form without a
                    // period and the singular form with one are treated alike.
                    if (m_ComboBoxInstrumentType.Text == "FUTURES" || m_ComboBoxInstrumentType.Text == "FUTURE.")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                    }
                    if (m_ComboBoxInstrumentType.Text == "OPTION" || m_ComboBoxInstrumentType.Text == "OPTION.")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPREAD" || m_ComboBoxInstrumentType.Text == "SPREAD.")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 3;
                    }
                    if (m_ComboBoxInstrumentType.Text == "SPOT" || m_ComboBoxInstrumentType.Text == "SPOT.")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 4;
                    }
                    // The symbol bytes are taken from the combo text unchanged. An empty symbol
                    // box yields a zero-length array.
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    // Same option-type rule as the other fill methods: empty or "N/A" becomes
                    // "XX".
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }                    
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Keys on the instrument combo box rather than the type box. It accepts four codes and
        /// always sets header instrument type 1, encoding the code text as m_btInstrument.
        /// </summary>
        public void FillPortFolioForUSE(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            switch (m_ComboBoxInstrument.Text)
            {
                case "FUTCUR":
                case "OPTCUR":
                case "FUTIRT":
                case "FUTIRD":
                    // Cleared for every accepted code before any of the remaining fields are
                    // filled.
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    // Only FUTCUR (id 1) and OPTCUR (id 2) set m_nInstrumentId. FUTIRT and FUTIRD
                    // leave the id as the caller left it.
                    if (m_ComboBoxInstrument.Text == "FUTCUR" )
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                    }
                    if (m_ComboBoxInstrument.Text == "OPTCUR" )
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                    }
                    switch (m_ComboBoxExpiryDate.Text)
                    {
                            case "NEAR": f_objLorvaDexPortfolio.m_nContractType = 1; break;
                            case "NEXT": f_objLorvaDexPortfolio.m_nContractType = 2; break;
                            case "FAR": f_objLorvaDexPortfolio.m_nContractType = 3; break;
                    }
                    // The symbol text is encoded directly into m_btCodeSymbol with ASCII encoding.
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    // No option chosen, or "N/A", becomes "XX"; any other text is sent as typed.
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }                    
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Has no branching on instrument. Every call blanks the expiry box, stamps header
        /// instrument type 1 and encodes the instrument-type text, symbol and option type.
        /// </summary>
        public void FillPortFolioForBSEINX(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            m_ComboBoxExpiryDate.Text = "";
            f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            // The type box text, not the instrument box, supplies m_btInstrument for this method.
            f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
            switch (m_ComboBoxExpiryDate.Text)
            {
                case "NEAR": f_objLorvaDexPortfolio.m_nContractType = 1; break;
                case "NEXT": f_objLorvaDexPortfolio.m_nContractType = 2; break;
                case "FAR": f_objLorvaDexPortfolio.m_nContractType = 3; break;
            }
            // The symbol is encoded the same way as in the other fill methods.
            f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
            // Empty or "N/A" becomes "XX", matching the other fill methods.
            if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
            {
                f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
            }
            else
            {
                f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
            }
        }
        /// <summary>
        /// Records the key in m_strBSENSEKey and then runs ProcessMarketWatchKeyForBSENSE. A -1
        /// result is only logged at level 1; the caller gets no return value and no exception from
        /// this path.
        /// </summary>
        public void FillBSENSE(string f_strKey)
        {
            m_strBSENSEKey = f_strKey;
            if (-1 == ProcessMarketWatchKeyForBSENSE())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "FillBSENSE", "ProcessMarketWatchKeyForBSENSE() Failed .", (short)1);
            }
        }

        /// <summary>
        /// Acts only when the type box reads "FAO". It sets header instrument type 1 and encodes
        /// "FAO" as m_btInstrument. The instrument id comes from the instrument box: FUTCOM or
        /// FUTIDX give 1, and OPTFUT or OPTCOM give 2. Other instrument codes leave the id
        /// unchanged.
        /// </summary>
        public void FillPortFolioForMCX(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            switch (m_ComboBoxInstrumentType.Text)
            {
                case "FAO": m_ComboBoxExpiryDate.Text = ""; f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    // Either future code sets id 1. The next test can override it only when the
                    // instrument text is an option code, and the two lists share no entries.
                    if (m_ComboBoxInstrument.Text == "FUTCOM" || m_ComboBoxInstrument.Text == "FUTIDX")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                    }
                    if (m_ComboBoxInstrument.Text == "OPTFUT" || m_ComboBoxInstrument.Text =="OPTCOM")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                    }
                    if (m_ComboBoxInstrumentType.Text == "COM")
                    {
                        f_objLorvaDexPortfolio.m_nInstrumentId = 4;
                    }
                    // Encodes the symbol text for the request.
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    // Option type defaults to "XX" when the box is blank or reads "N/A".
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A" )
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }                    
                    break;
                default: break;
            }
        }

        #region Get Quote Packet
        /// <summary>
        /// This method is used to get the scrip info of the selected segment based upon the 
        /// selected symbol search query.
        /// </summary>
        /// <returns>-1 in case of failure, 0 otherwise</returns>
        private short GetQuoteSymbolSearch(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexGetQuoteInfo, object sender)
        {
            // lobj_List receives whatever scrips the selected data-info object matches for the
            // request. Its node count decides what happens next.
            CLINKLIST lobj_List = new CLINKLIST();
            CLINKLIST l_objListForSearch = new CLINKLIST();
            // Each segment branch assigns this by casting sender, so the caller must pass a
            // CFrmGetQuotes. Any other sender type throws InvalidCastException once the scrip
            // fetch has succeeded.
            CFrmGetQuotes objLoginInfo;
            // Segment ids 3, 2, 9, 5 and 8 each have a branch. Any other id skips all work and the
            // method still returns 0.
            switch (f_objLorvaDexGetQuoteInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
            {
                case 3:
                    // Fills lobj_List from the BSE equity scrip source. On -1 the failure is
                    // logged and -1 is returned before sender is touched.
                    if (-1 == m_objBSEDataInfo.GetBSEEQScripInfo(f_objLorvaDexGetQuoteInfo, lobj_List))
                    {
                        CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "GetBSEEQScripInfo() Failed.", (short)1);
                        return -1;
                    }
                    objLoginInfo = (CFrmGetQuotes)sender;
                    // There are three outcomes. With no match, any open lookup is closed and a
                    // warning box is shown. With exactly one match, a key is built and the quote
                    // is fetched. With several matches, the lookup dialog opens so the user can
                    // choose.
                    if (lobj_List.GetNoOfNodes() > 0)
                    {
                        if (lobj_List.GetNoOfNodes() == 1)
                        {
                            // Guarded by the single-node test, so this loop body runs once, for
                            // node 0.
                            for (int l_nListCnt = 0; l_nListCnt < lobj_List.GetNoOfNodes(); l_nListCnt++)
                            {
                                object objScrip_FromList = lobj_List.GetNode(l_nListCnt);
                                CTickerPlantBSEEQScripInfo l_objTemp = new CTickerPlantBSEEQScripInfo();
                                // The list stores plain objects, so the node is cast to the scrip
                                // type. A node of another type would throw InvalidCastException
                                // here.
                                l_objTemp = (CTickerPlantBSEEQScripInfo)objScrip_FromList;
                                string l_strKey = "";
                                // The key is built from three values: segment id, instrument type
                                // and FT code, each cast to int. A -1 from CreateKey aborts with
                                // -1 before any quote is requested.
                                if (-1 == CBSEEQMarketPictureInfo.CreateKey((int)l_objTemp.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                (int)l_objTemp.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                (int)l_objTemp.m_objTickerPlantBSEEQScripDetail.m_nFTCode,
                                                                ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "CBSEEQMarketPictureInfo.CreateKey() Failed.", (short)1);
                                    return -1;
                                }
                                // Any lookup window left open from an earlier search is closed
                                // before the quote is shown.
                                if (m_objfrmSymbolLookup != null)
                                {
                                    m_objfrmSymbolLookup.Close();
                                }
                                // This segment passes null as the scrip argument, whereas the
                                // other segments pass the matched scrip object. Only the key
                                // identifies the scrip here.
                                if (-1 == ProcessGetQuoteInfo(objLoginInfo, l_strKey, null))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "ProcessGetQuoteInfo() Failed.", (short)1);
                                    return -1;
                                }
                            }
                        }
                        else
                        {
                            // Replaces any existing lookup window with a new one seeded with the
                            // searched symbol bytes. The selection and closed handlers are
                            // attached before the list is populated and before the dialog is
                            // shown, so the user's choice and the close both reach this form.
                            if (m_objfrmSymbolLookup != null)
                            {
                                m_objfrmSymbolLookup.Close();
                            }
                            m_objfrmSymbolLookup = new CFrmSymbolLookUp(f_objLorvaDexGetQuoteInfo.m_btCodeSymbol);
                            m_objfrmSymbolLookup.m_objEventSymbolLookupProfileSearch += new CFrmSymbolLookUp.m_objDelegateSymbolLookupProfileSearch(m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch);
                            m_objfrmSymbolLookup.FormClosed += new FormClosedEventHandler(m_objfrmSymbolLookup_FormClosed);
                            // Populates the new dialog for the request. On failure, -1 is returned
                            // and the dialog is never shown, although m_objfrmSymbolLookup still
                            // refers to it.
                            if (-1 == SymbolLookupSearchforGetQuote(f_objLorvaDexGetQuoteInfo, objLoginInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "SymbolLookupSeachforGetQuote() Failed.", (short)1);
                                return -1;
                            }
                            // Both the caption and m_strParentForm are set to "Get Quote" before
                            // the dialog opens.
                            m_objfrmSymbolLookup.Text = "Get Quote";
                            m_objfrmSymbolLookup.m_strParentForm = "Get Quote";
                            m_objfrmSymbolLookup.TopMost = true;
                            // ShowDialog blocks until the user closes the lookup, so this branch
                            // reaches return 0 only after the dialog is dismissed.
                            m_objfrmSymbolLookup.ShowDialog();
                        }
                    }
                    else
                    {
                        // No matches: a lookup left over from an earlier search is closed before
                        // the warning box appears.
                        if (m_objfrmSymbolLookup != null)
                        {
                            m_objfrmSymbolLookup.Close();
                        }
                        // Shows the warning in a top-most box. The method still returns 0, so an
                        // empty search does not count as a failure.
                        CTopMostMessageBox.Show("No Record(s) Found", "Get Quote", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Segment 2 fetches FAO scrips through m_objMCXDataInfo, with the list passed by
                // ref. Only a single match is acted on. Zero or several matches end the branch
                // without a message and return 0.
                case 2:
                    if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(f_objLorvaDexGetQuoteInfo, ref lobj_List))
                    {
                        CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "GetMCXFAOScripInfo() Failed.", (short)1);
                        return -1;
                    }
                    objLoginInfo = (CFrmGetQuotes)sender;
                    if (lobj_List.GetNoOfNodes() > 0)
                    {
                        if (lobj_List.GetNoOfNodes() == 1)
                        {
                            // Runs once, because the node count was just checked to be exactly
                            // one.
                            for (int l_nListCnt = 0; l_nListCnt < lobj_List.GetNoOfNodes(); l_nListCnt++)
                            {
                                object objScrip_FromList = lobj_List.GetNode(l_nListCnt);
                                TickerPlant_MCX.CTickerPlantMCXScripInfo l_objTemp = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
                                l_objTemp = (TickerPlant_MCX.CTickerPlantMCXScripInfo)objScrip_FromList;
                                string l_strKey = "";
                                // The key is built from seven scrip fields. Besides segment,
                                // instrument type and FT code, they include the underlying
                                // identifier, original expiry date, strike price and option type
                                // bytes.
                                if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(
                                                                l_objTemp.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                l_objTemp.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                l_objTemp.m_objScripDetail.m_nFTCode,
                                                                l_objTemp.m_objScripDetail.m_nIdentifieroftheUnderlying,
                                                                l_objTemp.m_objScripDetail.m_nOriginalExpiryDate,
                                                                l_objTemp.m_objScripDetail.m_nStrikePrice,
                                                                l_objTemp.m_objScripDetail.m_btOptionType,
                                                                ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "CMCXFAOTouchlineDetail.CreateKey() Failed.", (short)1);
                                    return -1;
                                }
                                // Unlike segment 3, the scrip object itself is handed on along
                                // with its key.
                                if (-1 == ProcessGetQuoteInfo(objLoginInfo, l_strKey, l_objTemp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "ProcessGetQuoteInfo() Failed.", (short)1);
                                    return -1;
                                }
                            }
                        }
                    }
                    break;

                // Segment 9 fetches FAO scrips through m_objNCDEXDataInfo. As with segment 2, only
                // a single match leads to a quote. An empty result or several results return 0
                // silently.
                case 9:
                    if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(f_objLorvaDexGetQuoteInfo, ref lobj_List))
                    {
                        CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "GetNCDEXFAOScripInfo() Failed.", (short)1);
                        return -1;
                    }
                    objLoginInfo = (CFrmGetQuotes)sender;
                    if (lobj_List.GetNoOfNodes() > 0)
                    {
                        if (lobj_List.GetNoOfNodes() == 1)
                        {
                            // Single iteration, for the one matched node.
                            for (int l_nListCnt = 0; l_nListCnt < lobj_List.GetNoOfNodes(); l_nListCnt++)
                            {
                                object objScrip_FromList = lobj_List.GetNode(l_nListCnt);
                                TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objTemp = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();
                                l_objTemp = (TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo)objScrip_FromList;
                                string l_strKey = "";
                                // The key combines segment, instrument type, FT code, instrument
                                // name, expiry date, strike price, option type, a fixed byte
                                // argument and the symbol bytes. Any -1 result aborts with -1.
                                if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(l_objTemp.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                l_objTemp.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                l_objTemp.m_objTickerPlantSCripDetail.m_nFTCode,
                                                                l_objTemp.m_objTickerPlantSCripDetail.m_btInstrumentName,
                                                                l_objTemp.m_objTickerPlantSCripDetail.m_nExpiryDate,
                                                                l_objTemp.m_objTickerPlantSCripDetail.m_nStrikePrice,
                                                                l_objTemp.m_objTickerPlantSCripDetail.m_btOptionType,
                                                                (byte)78,
                                                                l_objTemp.m_objTickerPlantSCripDetail.m_btSymbol,
                                                                ref l_strKey))
                                {

                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", (short)1);
                                    return -1;
                                }
                                // Passes both the key and the matched scrip to
                                // ProcessGetQuoteInfo.
                                if (-1 == ProcessGetQuoteInfo(objLoginInfo, l_strKey, l_objTemp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "ProcessGetQuoteInfo() Failed.", (short)1);
                                    return -1;
                                }
                            }
                        }
                    }
                    break;

                // Segment 5 fetches scrips through m_objCOMEXDataInfo. Only one match proceeds to
                // a quote.
                case 5:
                    if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(f_objLorvaDexGetQuoteInfo, ref lobj_List))
                    {
                        CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "GetCOMEXFAOScripInfo() Failed.", (short)1);
                        return -1;
                    }
                    objLoginInfo = (CFrmGetQuotes)sender;
                    if (lobj_List.GetNoOfNodes() > 0)
                    {
                        if (lobj_List.GetNoOfNodes() == 1)
                        {
                            // Executes once for the single matched scrip.
                            for (int l_nListCnt = 0; l_nListCnt < lobj_List.GetNoOfNodes(); l_nListCnt++)
                            {
                                object objScrip_FromList = lobj_List.GetNode(l_nListCnt);
                                TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_objTemp = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();
                                l_objTemp = (TickerPlant_COMEX.CTickerPlantCOMEXScripInfo)objScrip_FromList;
                                string l_strKey = "";
                                // This key needs just four values: segment, instrument type, FT
                                // code and exchange symbol bytes.
                                if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(l_objTemp.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                            l_objTemp.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                            l_objTemp.m_objTickerPlantCOMEXScripDetail.m_nFTCode,
                                                                                            l_objTemp.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol,
                                                                                            ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "CCOMEXFAOTouchlineDetail.CreateKey() Failed.", (short)1);
                                    return -1;
                                }
                                // Passes the key and the matched scrip on; a -1 result is logged
                                // and returned.
                                if (-1 == ProcessGetQuoteInfo(objLoginInfo, l_strKey, l_objTemp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "ProcessGetQuoteInfo() Failed.", (short)1);
                                    return -1;
                                }
                            }
                        }
                    }
                    break;

                // Segment 8 fetches scrips through m_objNYMEXDataInfo, following the same
                // single-match pattern as segment 5.
                case 8:
                    if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(f_objLorvaDexGetQuoteInfo, ref lobj_List))
                    {
                        CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "GetNYMEXFAOScripInfo() Failed.", (short)1);
                        return -1;
                    }
                    objLoginInfo = (CFrmGetQuotes)sender;
                    if (lobj_List.GetNoOfNodes() > 0)
                    {
                        if (lobj_List.GetNoOfNodes() == 1)
                        {
                            // Executes once for the single matched scrip.
                            for (int l_nListCnt = 0; l_nListCnt < lobj_List.GetNoOfNodes(); l_nListCnt++)
                            {
                                object objScrip_FromList = lobj_List.GetNode(l_nListCnt);
                                TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_objTemp = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
                                l_objTemp = (TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo)objScrip_FromList;
                                string l_strKey = "";
                                // Built from the same four fields as the segment 5 key, taken from
                                // the NYMEX scrip detail.
                                if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(l_objTemp.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                            l_objTemp.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                            l_objTemp.m_objTickerPlantNYMEXScripDetail.m_nFTCode,
                                                                                            l_objTemp.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol,
                                                                                            ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "CNYMEXFAOTouchlineDetail.CreateKey() Failed.", (short)1);
                                    return -1;
                                }
                                // Hands the key and scrip to ProcessGetQuoteInfo and propagates a
                                // -1 result.
                                if (-1 == ProcessGetQuoteInfo(objLoginInfo, l_strKey, l_objTemp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "GetQuoteSymbolSearch()", "ProcessGetQuoteInfo() Failed.", (short)1);
                                    return -1;
                                }
                            }
                        }
                    }
                    break;
            }
            // Returned for every non-failing path. That includes an unknown segment, an empty or
            // multi-record result outside segment 3, and a closed lookup dialog.
            return 0;
        }
        #endregion
    }
}
