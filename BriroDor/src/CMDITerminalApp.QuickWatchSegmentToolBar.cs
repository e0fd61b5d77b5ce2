/*
 * Reconfigures the quick-watch toolbar's instrument-selection combo boxes for one segment ID,
 * deciding which boxes are shown, how wide each one is and what tooltip each one carries. The
 * method first applies a shared baseline: default widths and tooltips, a drop-down-list expiry
 * box, an enabled and visible instrument-type box, and a hidden strike-price combo. It then runs a
 * single if/else-if chain on the segment ID, and at most one branch adjusts that baseline. The
 * form is redrawn at the end. The controls are fields on the form and keep their state between
 * calls, so anything a branch leaves untouched carries over from the previous call.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Linq; // for querying Process Collections
using System.Configuration.Install;
using System.Security.Cryptography;
using System.Web;
using Microsoft.Win32;
using System.Windows.Forms.DataVisualization.Charting;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Resets the shared toolbar defaults and then applies the layout for f_nSegmentID. The
        /// branches compare with == in a fixed order, so the first matching branch wins. An ID that
        /// matches no branch gets only the baseline. Every other control keeps the visibility,
        /// items, Sorted flag and autocomplete settings left by earlier calls. No path exits early
        /// and nothing reads the segment ID again after the chain, so the call always ends with a
        /// redraw and a return of 0.
        /// </summary>
        private short InitialiseQuickWatchToolBar(int f_nSegmentID)
        {
            // These baseline settings run on every call before the chain. They undo per-segment
            // changes from the previous call: segment 42 disables the instrument-type box, segment
            // 3 hides it, and segments 41, 30, 42 and 50 resize boxes.
            m_ComboBoxInstrumentType.Visible = true;
            // Default widths, which later branches may override. A branch that does not resize a
            // box, for example segment 7 with the LME info box, shows it at these widths; the LME
            // info box stays 400 wide.
            m_ComboBoxSymbol.Size               = new System.Drawing.Size(90,15);
            m_ComboBoxExpiryDate.Size           = new System.Drawing.Size(90,15); 
            m_ComboBoxSessionIndicator.Size     = new System.Drawing.Size(55,15);
            m_ComboBoxInstrument.Size           = new System.Drawing.Size(80,15);
            m_ComboBoxInstrumentType.Size       = new System.Drawing.Size(90,15);
            m_ComboBoxExchange.Size             = new System.Drawing.Size(70,15);
            m_ComboBoxGroupSeries.Size          = new System.Drawing.Size(45,15);
            m_ComboBoxLMEUniqueInfo.Size        = new System.Drawing.Size(400,15);

            // Restores the expiry box to a pick-only list on each call, because segment 41
            // switches it to an editable DropDown with autocomplete. The autocomplete mode and
            // source that segment 41 sets are not reset here.
            m_ComboBoxExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Resets the tooltips that segments 24, 41 and 43/28 relabel, so a relabelled tooltip
            // lasts only until the next call. The LME info tooltip is not in this list. Segments
            // 7, 30 and 45 set it every time they show that box, and the other branches that touch
            // the box hide it.
            m_ComboBoxGroupSeries.ToolTipText = "Group/Series";
            m_ComboBoxSessionIndicator.ToolTipText = "SessionIndicator";
            m_ComboBoxOptionType.ToolTipText = "OptionType";
            m_ComboBoxExpiryDate.ToolTipText = "ExpiryDate";
            m_ComboBoxInstrument.ToolTipText = "Instrument";
            m_ComboBoxScripCode.ToolTipText = "ScripCode";
            m_ComboBoxSymbol.ToolTipText = "Symbol";
            m_ComboBoxInstrumentType.ToolTipText = "InstrumentType";

            
            // Re-enables the instrument-type box that segment 42 disables. No branch other than 42
            // sets Enabled to false.
            m_ComboBoxInstrumentType.Enabled = true;
            // Hides the strike-price combo box for every segment. Branches act only on the
            // separate strike-price text box, and none of them shows the combo again.
            m_ComboBoxStrikePrice.Visible = false;

            if (f_nSegmentID == 3)
            {
                // Clear followed by Insert at index 0 leaves the ISIN list holding exactly one
                // item, the " -SELECT- " placeholder, ready for entries to be added after it.
                m_ComboBoxISINNo.Items.Clear();
                m_ComboBoxISINNo.Items.Insert(0, " -SELECT- ");
                m_ComboBoxISINNo.Visible = true;

              
                // For this segment, selection goes through the ISIN, scrip code and group/series
                // boxes, so the expiry, instrument, session, strike, option, currency and LME
                // boxes are all hidden.
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;

                // Seeds the scrip-code box the same way as the ISIN box, with a single placeholder
                // at index 0. This branch is the only one in the method that makes the scrip-code
                // box visible.
                m_ComboBoxScripCode.Items.Clear();
                m_ComboBoxScripCode.Items.Insert(0, " -SELECT- ");
                m_ComboBoxScripCode.Visible = true;
                m_ComboBoxGroupSeries.Enabled = true;
                m_ComboBoxGroupSeries.Visible = true;

                // Drops expiry entries left from the previous segment even though the box is
                // hidden here. Most branches clear the expiry list in the same way.
                m_ComboBoxExpiryDate.Items.Clear();
                // Overrides the visible instrument-type box set by the baseline, so this segment
                // shows no instrument-type box.
                m_ComboBoxInstrumentType.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(90, 15);
                // Width 125 for the ISIN box. Segment 34 shows the same box without setting its
                // width, so the width set here persists until it is changed.
                m_ComboBoxISINNo.Size = new System.Drawing.Size(125, 15);
                m_ComboBoxISINNumber.Visible = false;
            }


            else if (f_nSegmentID == 66)
            {
                // Segment 66 shows the symbol, instrument-type and expiry boxes and hides the
                // rest. It is one of the few branches that sets the symbol box visible explicitly;
                // no branch ever hides the symbol box.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
              
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxSymbol.Visible = true;

                // Empties the visible expiry box so that no dates from the previous segment remain
                // selectable.
                m_ComboBoxExpiryDate.Items.Clear();

               

                m_ComboBoxSymbol.Size = new System.Drawing.Size(100, 15);


                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 2 || f_nSegmentID == 9 || f_nSegmentID == 60)
            {
                // Segments 2, 9 and 60 share one layout with symbol, expiry and the
                // baseline-visible instrument-type box. The branch leaves symbol visibility as it
                // was and widens the symbol box to 100.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxInstrument.Visible = false;

                m_ComboBoxExpiryDate.Visible = true;
                
                
                m_ComboBoxExpiryDate.Items.Clear();

                

                m_ComboBoxSymbol.Size = new System.Drawing.Size(100, 15);


                m_ComboBoxISINNumber.Visible = false;
            }

            else if (f_nSegmentID == 40)
            {
                // Segment 40 hides every listed box including expiry. This leaves the symbol box
                // and the baseline instrument-type box as the selectors that this branch does not
                // hide.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;

                m_ComboBoxExpiryDate.Items.Clear();
                
               
                m_ComboBoxSymbol.Size = new System.Drawing.Size(100, 15);


                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 5 || f_nSegmentID == 8)
            {
                // Segments 5 and 8 show expiry, instrument and session indicator and hide
                // instrument type. This branch sets neither the strike-price text box nor the
                // option-type box, so both keep their state from the previous call.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = false;

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 4)
            {
                // Segment 4 shows instrument and expiry beside the baseline instrument-type box
                // and widens the symbol box to 140.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Visible = true;
             

                m_ComboBoxExpiryDate.Items.Clear();


                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);


                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 13)
            {
                // Segment 13 hides every box this chain manages apart from the symbol and baseline
                // instrument-type boxes, and gives the symbol box a width of 200.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
           

                m_ComboBoxExpiryDate.Items.Clear();
               
                m_ComboBoxSymbol.Size = new System.Drawing.Size(200, 15);

                m_ComboBoxISINNumber.Visible = false;
            }

            else if (f_nSegmentID == 12)
            {
                // Segment 12 has the same layout as segment 13 except for the symbol width, which
                // is 230 instead of 200.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Items.Clear();
                m_ComboBoxSymbol.Size = new System.Drawing.Size(230, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 7)
            {
                // Turns sorting off on the LME info list for this segment. Segment 45 turns it
                // back on, and other segments leave the flag as it is, so the list keeps whichever
                // setting was applied last.
                m_ComboBoxLMEUniqueInfo.Sorted = false;

                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = true;
                m_ComboBoxLMEUniqueInfo.ToolTipText = "LME Info";
                m_ComboBoxSessionIndicator.Visible = true;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;

                // Segment 7 is the only branch that shows the currency-name box. All other
                // branches that touch the box hide it.
                m_ComboBoxCurrencyName.Visible = true;
                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Items.Clear();

              

                // Instrument and session boxes get wider values here (110 and 80) than the
                // baseline (80 and 55). The baseline widths return on the next call.
                m_ComboBoxSymbol.Size = new System.Drawing.Size(100, 15);
                m_ComboBoxInstrument.Size = new System.Drawing.Size(110, 15);
                m_ComboBoxSessionIndicator.Size = new System.Drawing.Size(80, 15);

                m_ComboBoxISINNumber.Visible = false;
            }

            else if (f_nSegmentID == 35)
            {
                // Segments 35, 69 and 68 use identical layouts: instrument, expiry and instrument
                // type are visible, and the symbol box is narrowed to 70.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxCurrencyName.Visible = false;
              

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Size = new System.Drawing.Size(70, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 69)
            {
                // Same settings as segment 35: instrument, expiry and instrument type visible,
                // symbol width 70.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxCurrencyName.Visible = false;
              

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Size = new System.Drawing.Size(70, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 68)
            {
                // Same settings as segments 35 and 69.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxCurrencyName.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Size = new System.Drawing.Size(70, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 30)
            {
                // Segment 30 reuses the LME info box with a "Description" tooltip and shrinks it
                // from the baseline 400 to 140. The symbol box shrinks to 50.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = true;
                m_ComboBoxLMEUniqueInfo.ToolTipText = "Description";
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
               

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Size = new System.Drawing.Size(50, 15);
                m_ComboBoxLMEUniqueInfo.Size = new System.Drawing.Size(140, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            
            else if (f_nSegmentID == 34)
            {
                // Segment 34 shows the ISIN box but neither clears nor seeds it, unlike segment 3.
                // Any items already in the box stay, and its width is whatever was set last, such
                // as 125 from segment 3.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxCurrencyName.Visible = false;
               

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxISINNo.Visible = true;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(90, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 24)
            {
                // Segment 24 keeps instrument and symbol (width 145) plus the baseline
                // instrument-type box, and hides expiry, session, option type and group/series.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Items.Clear();

               

                m_ComboBoxSymbol.Size = new System.Drawing.Size(145, 15);
                // Relabels four tooltips for this segment. The baseline block at the top of the
                // method restores the defaults on the next call.
                m_ComboBoxGroupSeries.ToolTipText = "SettlementIndicator";
                m_ComboBoxSessionIndicator.ToolTipText = "SymbolType";
                m_ComboBoxOptionType.ToolTipText = "BookIndicator";
                m_ComboBoxExpiryDate.ToolTipText = "MaturityDate";

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 41)
            {
                // Segment 41 shows instrument type, instrument, symbol, expiry and option type,
                // and hides the rest. It does not touch the strike-price text box or clear the
                // expiry list, so existing expiry items remain.
                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxSymbol.Visible = true;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxOptionType.Visible = true;
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxGroupSeries.Visible = false; 
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxISINNumber.Visible = false;

                // New tooltips for this segment. The symbol, instrument and expiry tooltips are
                // reset on the next call. The option-type tooltip is reset too, because the
                // baseline sets "OptionType" each time.
                m_ComboBoxSymbol.ToolTipText = "InstrumentCodeDescription";
                m_ComboBoxInstrument.ToolTipText = "Country";
                m_ComboBoxOptionType.ToolTipText = "ProductCode";
                m_ComboBoxExpiryDate.ToolTipText = "Description";

                // Option type widens to 160, and the baseline does not reset that width. Expiry
                // widens to 300, which the baseline resets to 90 on the next call.
                m_ComboBoxOptionType.Size = new System.Drawing.Size(160, 15);
                m_ComboBoxSymbol.Size = new System.Drawing.Size(100, 15);
                m_ComboBoxExpiryDate.Size = new System.Drawing.Size(300, 15);

                // Makes the expiry box editable, and typing suggests and completes entries drawn
                // from its own Items list. The next call restores DropDownList, but
                // AutoCompleteMode and AutoCompleteSource keep these values.
                m_ComboBoxExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
                m_ComboBoxExpiryDate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                m_ComboBoxExpiryDate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            }
            else if (f_nSegmentID == 26)
            {
                // Segments 26 and 67 use identical layouts: symbol 135 and instrument type 110 are
                // shown, and everything else is hidden.
                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                // Sets an "Index" tooltip on the instrument box while hiding it. The baseline's
                // "Instrument" tooltip returns on the next call.
                m_ComboBoxInstrument.ToolTipText = "Index";
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxExpiryDate.Items.Clear();
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(135, 15);
                m_ComboBoxInstrumentType.Size = new System.Drawing.Size(110, 15);
                m_ComboBoxInstrument.Size = new System.Drawing.Size(80, 15);
                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 67)
            {
                // Same settings as segment 26: symbol 135 and instrument type 110 visible,
                // instrument hidden with an "Index" tooltip.
                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxInstrument.ToolTipText = "Index";
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxExpiryDate.Items.Clear();
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(135, 15);
                m_ComboBoxInstrumentType.Size = new System.Drawing.Size(110, 15);
                m_ComboBoxInstrument.Size = new System.Drawing.Size(80, 15);
                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 42)
            {
                // Segment 42 shows instrument type but disables it, so it stays visible but cannot
                // be changed. The exchange box widens to 95, and the baseline's 70 returns on the
                // next call.
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxExchange.Size = new System.Drawing.Size(95, 15);

                m_ComboBoxInstrumentType.Enabled = false;

                m_ComboBoxSymbol.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(135, 15);
                m_ComboBoxInstrumentType.Size = new System.Drawing.Size(110, 15);
                m_ComboBoxISINNumber.Visible = false;
            } 
            else if (f_nSegmentID == 45)
            {
                // Sorts the LME info list for this segment, the reverse of segment 7. The flag
                // stays set for later segments that do not touch it.
                m_ComboBoxLMEUniqueInfo.Sorted = true;

                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = true;
                // Segment 45 reuses the LME info box at its baseline width of 400 with a "Symbol
                // Info" tooltip. Instrument type is hidden, overriding the baseline.
                m_ComboBoxLMEUniqueInfo.ToolTipText = "Symbol Info";

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = false;
                m_TextBoxStrikePrice.Visible = false;

                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 46)
            {
                // Segment 46 shows expiry, instrument, session indicator and instrument type, and
                // sets the symbol width to 150. It leaves the option-type box untouched.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 15)
            {
                // Segment 15 shows expiry and the baseline instrument-type box, hides the other
                // listed boxes, and sets the symbol width to 100.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;

                m_ComboBoxExpiryDate.Items.Clear();
               

                m_ComboBoxSymbol.Size = new System.Drawing.Size(100, 15);


                m_ComboBoxISINNumber.Visible = false;
            }

            else if (f_nSegmentID == 48)
            {
                // Segment 48 matches segment 46 except for the symbol width, which is 160.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(160, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 49)
            {
                // Segments 49, 50 and 54 share this layout: expiry, instrument, session and
                // instrument type visible, and symbol width 150. Segment 50 also widens the
                // exchange box.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            
            else if (f_nSegmentID == 50)
            {
                // Same layout as segment 49, plus an exchange width of 110 in place of the
                // baseline 70.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);
                m_ComboBoxExchange.Size = new System.Drawing.Size(110, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 52)
            {
                // Segments 52, 10, 55, 56 and 64 share this layout: instrument type and expiry
                // visible, instrument and session hidden, and symbol width 150.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();

                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 54)
            {
                // Same settings as segment 49.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 10)
            {
                // Same settings as segment 52. Segment 10 is placed later in the chain, but order
                // does not matter here because every test is an exact match on a distinct literal.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 43)
            {
                // Segment 43 shows symbol 270 and instrument type 240, and gives both boxes new
                // tooltips ("Policy Name" and "Company"). The baseline restores the default
                // tooltips on the next call.
                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxInstrumentType.ToolTipText = "Company";
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxExpiryDate.Items.Clear();
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(270, 15);
                m_ComboBoxSymbol.ToolTipText = "Policy Name";
                m_ComboBoxInstrumentType.Size = new System.Drawing.Size(240, 15);
                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 28)
            {

                // Segment 28 seeds the ISIN-number box with a single placeholder and hides the
                // separate ISIN-no box used by segments 3 and 34. This is the only branch that
                // shows the ISIN-number box.
                m_ComboBoxISINNumber.Items.Clear();
                m_ComboBoxISINNumber.Items.Insert(0, " -SELECT- ");
                m_ComboBoxISINNumber.Visible = true;
                m_ComboBoxISINNo.Visible = false;

                // Empties the instrument list as well as hiding it, so no instrument entries from
                // the previous segment are left when another segment shows the box again.
                m_ComboBoxInstrument.Items.Clear();
                m_ComboBoxInstrument.Visible = false;

                m_ComboBoxSymbol.Visible = true;
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxInstrumentType.ToolTipText = "Company";
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxExpiryDate.Items.Clear();
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(270, 15);
                // Same widths as segment 43 (270 and 240), but the symbol tooltip reads "Scheme
                // Name" instead of "Policy Name".
                m_ComboBoxSymbol.ToolTipText = "Scheme Name";
                m_ComboBoxInstrumentType.Size = new System.Drawing.Size(240, 15);
                m_ComboBoxISINNumber.Size = new System.Drawing.Size(125, 15);
            }
            else if (f_nSegmentID == 55)
            {
                // Same settings as segment 52: instrument type and expiry visible, symbol width
                // 150.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 56)
            {
                // Same settings as segment 52.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 36)
            {
                // Segment 36 matches segments 35, 68 and 69 except for the symbol width, which is
                // 120 instead of 70.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxCurrencyName.Visible = false;
             

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = true;

                m_ComboBoxSymbol.Size = new System.Drawing.Size(120, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 38)
            {
                // Segment 38 shows instrument and expiry, hides group/series but re-enables it,
                // and sets the symbol width to 140.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;

                m_ComboBoxInstrument.Visible = true;

                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxGroupSeries.Enabled = true;

                m_ComboBoxExpiryDate.Items.Clear();


                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);


                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
            {
                // Compares the segment ID with the named constant rather than a literal. This
                // branch is reached only when the constant's value differs from every ID tested
                // above it. Symbol is the only box it leaves visible, and it hides instrument type
                // as well.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Items.Clear();
                m_ComboBoxInstrumentType.Visible = false;
                m_ComboBoxSymbol.Visible = true;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(120, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 57)
            {
                // Segment 57 shows expiry, instrument and session indicator, and hides instrument
                // type and option type. It does not set the strike-price text box.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = true;
                m_ComboBoxSessionIndicator.Visible = true;
                m_ComboBoxLMEUniqueInfo.Visible = false;

                m_ComboBoxExpiryDate.Items.Clear();

                m_ComboBoxInstrumentType.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(110, 15);

                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 59)
            {
                // Segment 59 hides the other selectors and shows only the group/series box, now
                // labelled "Issue Type". Its items are cleared, and it is enabled at width 45,
                // which matches the baseline width.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_TextBoxStrikePrice.Visible = false;
                m_ComboBoxOptionType.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxExpiryDate.Visible = false;

                m_ComboBoxGroupSeries.Items.Clear();
                m_ComboBoxGroupSeries.ToolTipText = "Issue Type";
                m_ComboBoxGroupSeries.Size = new System.Drawing.Size(45, 15);
                m_ComboBoxGroupSeries.Visible = true;
                m_ComboBoxGroupSeries.Enabled = true;

                m_ComboBoxSymbol.Size = new System.Drawing.Size(140, 15);
                m_ComboBoxISINNumber.Visible = false;
            }
            else if (f_nSegmentID == 47)
            {
                // Segment 47 changes only three visibilities and one tooltip. Every other box
                // keeps the state left by the previous call, apart from what the baseline block
                // reset.
                m_ComboBoxLMEUniqueInfo.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxISINNumber.Visible = false;
                m_ComboBoxOptionType.ToolTipText = "Underlying Name";
            }
            else if (f_nSegmentID == 64)
            {
                // Same settings as segment 52, with the symbol width set after the ISIN-number box
                // is hidden.
                m_ComboBoxScripCode.Visible = false;
                m_ComboBoxInstrumentType.Visible = true;
                m_ComboBoxGroupSeries.Visible = false;
                m_ComboBoxCurrencyName.Visible = false;
                m_ComboBoxExpiryDate.Visible = true;
                m_ComboBoxInstrument.Visible = false;
                m_ComboBoxSessionIndicator.Visible = false;
                m_ComboBoxLMEUniqueInfo.Visible = false;


                m_ComboBoxExpiryDate.Items.Clear();
                m_TextBoxStrikePrice.Visible = false;
               
                m_ComboBoxISINNumber.Visible = false;
                m_ComboBoxSymbol.Size = new System.Drawing.Size(150, 15);
            }

            // Control.Refresh invalidates the form and its children and repaints them immediately,
            // so the new visibility and widths are drawn before the method returns.
            this.Refresh();
            // Every path reaches this line, so the result is always 0 and carries no per-segment
            // status.
            return 0;
        }    
    }
}
