/*
 * Applies visual settings to the option calculator's grid and label, rebuilds calculator rows from
 * saved workspace strings, and keeps the scroll-bar menu ticks in step with the grid.
 * ProcessFromWorkSpace takes each '~'-separated entry and splits its fields on '|'. It reads
 * positions that depend on the segment code and assigns the form's properties (expiry, strike,
 * instrument, segment, rates, calculation method). It then hands the entry to
 * AddRecordsInGridView. Form state such as Series, MessageCode and IdentifierOfUnderlying is set
 * only on some branches and is never reset between entries, so an entry can inherit values from
 * the one before it. Each method catches its own exceptions and logs them to CErrorLog instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_UI;
using System.Runtime.CompilerServices;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
    {
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
        {
        /// <summary>
        /// This function to change the colors/Textx when the properties are changed.
        /// </summary>
        /// <param name="f_objVisualSettings">Object of the Structure that holds new Properties.</param>
        /// <param name="f_bSave">Boolean value, if true save the new visual settings            else not.</param>
        public void m_objVisualSettings_SetNewVisualSettings( CVisualSettingStructure f_objVisualSettings,
            bool f_bSave )
            {
            // Every failure is logged at level 1 and not rethrown, so a failure partway through
            // leaves the properties assigned before it in effect.
            try
                {
                // Even rows use the even colour and alternating rows use the odd colour, and both
                // share one fore colour. The background also takes the even colour, so the area
                // below the last row blends with the even rows.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The grid, its default cell style and its column headers each get their own Font
                // instance built from the same name, size and style.
                Font objFont = new Font( f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle );
                m_dgvGridView.Font = objFont;
                this.m_dgvGridView.DefaultCellStyle.Font = new Font( f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle );
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font
                    = new Font( f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle );
                // The label takes its own colour and font fields, separate from the grid's.
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font( f_objVisualSettings.m_strLblFontName,
                    f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle );
                // This runs after the label's font changes, so the panel takes the label's height
                // as it stands with the new font.
                this.m_PanelLabel.Height = m_TxtBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // m_objVisualSettings is closed before the optional save, so the new settings are
                // applied and stored in the field whether or not they are written out.
                m_objVisualSettings.Close();
                if( f_bSave )
                    {
                    // The settings are written under the form's Name, which keys them to this
                    // window.
                    WriteXMLVisualSettings( this.Name, f_objVisualSettings );
                    }
                }
            catch( Exception ex )
                {
                CErrorLog.WriteLog( "CFrmOptionCalculator", "m_objVisualSettings_SetNewVisualSettings()",
                    ex.Message, 1 );
                }
            }


        /// <summary>
        /// The input is one string per saved calculator entry. Each entry runs in its own try
        /// block, so one bad entry is logged at level 3 and the rest still load.
        /// </summary>
        private void ProcessFromWorkSpace( ArrayList f_objArrLstKeyColl )
            {
            try
                {
                // 1. Modify the KeyColl Values from the workspace then send it to all methods
                foreach( string strKeyColl in f_objArrLstKeyColl )
                    {
                    try
                    {
                    // Each workspace entry is '~'-separated: [0] a number, [1] the key header
                    // ('|'-separated), [2] the key map ('|'-separated), [3] the grid settings
                    // ('|'-separated), an optional [5] holding the future flag and underlying
                    // price, and a description at [4] or [6]. A malformed entry is logged and
                    // skipped, and the entries after it are still restored.
                    string[] arrStrKeyHeaderSplit = strKeyColl.Split( '~' );
                    // These locals are reset for every entry. Properties assigned further down are
                    // not, so they carry over unless a branch sets them.
                    int nFTCode = 0;
                    int nSegment = 0;
                    double nKeyOptionStrikePrice = 0;
                    double nDisplayStrikePrice = 0;
                    string strOptionType = "";
                    int nIsFuture = 0;
                    int nExpDateInSeconds = 0;
                    DateTime objDt;
                    // This field is parsed but only matters for validation: a non-numeric value
                    // throws here and the catch below skips the entry.
                    int nResult = Convert.ToInt32( arrStrKeyHeaderSplit[ 0 ] );
                    string arrStrKeyMapStr = arrStrKeyHeaderSplit[ 1 ];
                    string arrStrKeyStr = arrStrKeyHeaderSplit[ 2 ];
                    string strGridInfo = arrStrKeyHeaderSplit[ 3 ];
                    int nResultMemberValue = 1;
                    // arrStrKeyMap is split from field 2 and arrStrKeyHeader from field 1. The
                    // string variable names are crossed relative to the arrays.
                    string[] arrStrKeyMap = arrStrKeyStr.Split( '|' );
                    string[] arrStrKeyGrid = strGridInfo.Split( '|' );
                    string[] arrStrKeyHeader = arrStrKeyMapStr.Split( '|' );

                    // A field that is exactly one space marks a blank key map, and no position is
                    // read from it. Otherwise key map position 0 gives the segment and position 2
                    // a first FT code.
                    if( arrStrKeyStr != " " )
                        if( arrStrKeyMap[ 0 ] != "" )
                            nSegment = Convert.ToInt32( arrStrKeyMap[ 0 ].ToString() );
                    if( arrStrKeyStr != " " )
                        if( arrStrKeyMap[ 2 ] != "" )
                            nFTCode = Convert.ToInt32( arrStrKeyMap[ 2 ].ToString() );

                    // This is the default base date for expiry seconds. Segments 34 and 2 switch
                    // to a different base below, segments 9 and 35 set this same one again, and
                    // segment 4 keeps it without setting it.
                    objDt = Convert.ToDateTime( "01/01/1980" );

                    // Segment 34 reads option type, expiry and strike from positions 4, 5 and 6.
                    // Segments 2, 9, 35 and 4 read expiry from 4, strike from 5 and option type
                    // from 6. Segment 3 and unknown codes read nothing, so the expiry stays 0 and
                    // the strike stays 0.
                    switch( nSegment )
                        {
                        //MCX-SX Options
                        case 34:
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 5 ] != "" )
                                    nExpDateInSeconds = Convert.ToInt32( arrStrKeyMap[ 5 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 6 ] != "" )
                                    nKeyOptionStrikePrice = Convert.ToDouble( arrStrKeyMap[ 6 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 4 ] != "" )
                                    strOptionType = arrStrKeyMap[ 4 ].ToString();
                            objDt = Convert.ToDateTime( "01/01/1970" );
                            break;
                        //MCX Options  
                        case 2:
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 4 ] != "" )
                                    nExpDateInSeconds = Convert.ToInt32( arrStrKeyMap[ 4 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 5 ] != "" )
                                    nKeyOptionStrikePrice = Convert.ToDouble( arrStrKeyMap[ 5 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 6 ] != "" )
                                    strOptionType = arrStrKeyMap[ 6 ].ToString();
                            objDt = Convert.ToDateTime( "01/01/1970" );
                            break;
                        //NCDEX Options
                        case 9:
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 4 ] != "" )
                                    nExpDateInSeconds = Convert.ToInt32( arrStrKeyMap[ 4 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 5 ] != "" )
                                    nKeyOptionStrikePrice = Convert.ToDouble( arrStrKeyMap[ 5 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 6 ] != "" )
                                    strOptionType = arrStrKeyMap[ 6 ].ToString();
                            objDt = Convert.ToDateTime( "01/01/1980" );
                            break;
                        //NSE Currency Options
                        case 35:
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 4 ] != "" )
                                    nExpDateInSeconds = Convert.ToInt32( arrStrKeyMap[ 4 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 5 ] != "" )
                                    nKeyOptionStrikePrice = Convert.ToDouble( arrStrKeyMap[ 5 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 6 ] != "" )
                                    strOptionType = arrStrKeyMap[ 6 ].ToString();
                            objDt = Convert.ToDateTime( "01/01/1980" );
                            break;
                        //NSE Options
                        case 4:
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 4 ] != "" )
                                    nExpDateInSeconds = Convert.ToInt32( arrStrKeyMap[ 4 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 5 ] != "" )
                                    nKeyOptionStrikePrice = Convert.ToDouble( arrStrKeyMap[ 5 ].ToString() );
                            if( arrStrKeyStr != " " )
                                if( arrStrKeyMap[ 6 ] != "" )
                                    strOptionType = arrStrKeyMap[ 6 ].ToString();
                            break;
                        case 3:
                            break;
                        }

                    // A non-blank key header replaces the FT code read from the key map with its
                    // own position 2.
                    if( arrStrKeyMapStr != " " )
                        if( arrStrKeyHeader[ 2 ] != "" )
                            nFTCode = Convert.ToInt32( arrStrKeyHeader[ 2 ].ToString() );

                    // Expiry seconds are added to the base date and formatted as day, upper-cased
                    // month abbreviation and four-digit year. For example, 86400 seconds gives the
                    // day after the base. A value of 0 gives an empty expiry instead of the base
                    // date itself.
                    string strKeyExpDate = objDt.AddSeconds( nExpDateInSeconds ).ToString( "ddMMMyyyy" ).ToUpper();
                    if( nExpDateInSeconds == 0 )
                        strKeyExpDate = "";
                    ExpiryDate = strKeyExpDate;

                    m_strExpiryDateForKey = strKeyExpDate;
                    // With more than five '~' fields, field 5 holds "flag|price", giving the
                    // future flag and the underlying price. Without it the price is set to 0 and
                    // the flag stays 0.
                    if( strKeyColl.Split( '~' ).Length > 5 )
                        {
                        nIsFuture = Convert.ToInt32( strKeyColl.Split( '~' )[ 5 ].Split( '|' )[ 0 ] );
                        UnderLyingPrice = Convert.ToDouble( strKeyColl.Split( '~' )[ 5 ].Split( '|' )[ 1 ] );
                        }
                    else
                        UnderLyingPrice = 0;
                    // nGridStartIndex is the grid-settings position of volatility. Interest rate
                    // and dividend yield sit at the next two positions.
                    int nGridStartIndex = 7;
                    // In the current-version layout, volatility starts at grid position 8. The
                    // settlement date is the expiry plus a fixed time of day, and the description
                    // comes from '~' field 6. strGridInfo is rebuilt from the key map string, grid
                    // positions 8 to 10, the settlement date and method 1.
                    if( m_strVersionNumber.Trim() == VERSION_NUMBER )
                        {
                        nGridStartIndex = 8;
                        m_strSettlementDateforKey = m_strExpiryDateForKey;
                        m_strSettlementDateforKey += " 16:30";
                        Description = strKeyColl.Split( '~' )[ 6 ];
                        strGridInfo = arrStrKeyStr + '|' + arrStrKeyGrid[ 8 ] + '|' + arrStrKeyGrid[ 9 ] + '|'
                            + arrStrKeyGrid[ 10 ] + '|' + m_strSettlementDateforKey + '|' + nResultMemberValue.ToString();
                        }
                    else if( nSegment != 9 )
                        {
                        nGridStartIndex = 7;
                        m_strSettlementDateforKey = arrStrKeyGrid[ 10 ].ToString();
                        nResultMemberValue = Convert.ToInt32( arrStrKeyGrid[ 11 ] );
                        Description = strKeyColl.Split( '~' )[ 4 ];
                        }
                    else
                        {
                        nGridStartIndex = 9;
                        m_strSettlementDateforKey = arrStrKeyGrid[ 12 ].ToString();
                        nResultMemberValue = Convert.ToInt32( arrStrKeyGrid[ 13 ] );
                        Description = strKeyColl.Split( '~' )[ 4 ];
                        }
                    // Only the text before the first space is kept. A description with no space
                    // is kept whole.
                    if( Description.IndexOf( " " ) >= 0 )
                        Description = Description.Remove( Description.IndexOf( " " ) );
                    // A blank volatility stays blank rather than being parsed. Interest and
                    // dividend are copied without any check. For example, with start 7 they come
                    // from grid positions 8 and 9.
                    if( arrStrKeyGrid[ nGridStartIndex ] != "" )
                        {
                        m_strVolatilityPercentForKey = arrStrKeyGrid[ nGridStartIndex ].ToString();
                        }
                    else
                        {
                        m_strVolatilityPercentForKey = "";
                        }
                    m_strInterestRatePercentForKey = arrStrKeyGrid[ nGridStartIndex + 1 ].ToString();
                    m_strDividendYieldPercentForKey = arrStrKeyGrid[ nGridStartIndex + 2 ].ToString();

                    // Method codes 1, 2 and 3 select the matching combo entry. Any other value
                    // leaves the combo showing whatever it held before.
                    switch( nResultMemberValue )
                        {
                        case 1:
                            //Choose combo as BLACK_SCHOLES
                            this.m_ComboCalculationMethod.Text = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES_FULL_NAME;
                            break;
                        case 2:
                            //Choose combo as COX_ROSS_RUBINSTAIN
                            this.m_ComboCalculationMethod.Text = INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN_FULL_NAME;
                            break;
                        case 3:
                            //Choose combo as GERMANKOLHAGEN
                            this.m_ComboCalculationMethod.Text = INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN_FULL_NAME;
                            break;
                        }
                    // These properties are assigned before the segment switch below and before the
                    // row is added.
                    OptionType = strOptionType;
                    FTCode = nFTCode;
                    // Key map position 1 picks the instrument kind within segment 34. A blank or
                    // short key map leaves it at 0.
                    int nExchangeInstrumentID = ( arrStrKeyStr != " " && arrStrKeyMap.Length > 1 && arrStrKeyMap[ 1 ] != "" ) ? Convert.ToInt32( arrStrKeyMap[ 1 ] ) : 0;
                    // This switch sets Instrument, MessageCode, Segment and Series, and scales the
                    // strike for each segment. Codes it does not list leave the strike as read and
                    // the other properties from the previous entry.
                    switch( nSegment )
                        {
                        //NSE Option
                        case 4:
                            // A key header with more than three parts means a stock-style entry.
                            // When position 6 starts with "XX", position 3 ending in "STK" picks
                            // OPTSTK and anything else picks OPTIDX. Otherwise the entry is OPTSTK
                            // with Series taken from position 3. Three or fewer parts give OPTIDX
                            // with MessageCode 2.
                            if( arrStrKeyHeader.Length > 3 )
                                {
                                if( arrStrKeyHeader.Length > 6 && arrStrKeyHeader[ 6 ].StartsWith( "XX" ) )
                                    {
                                    MessageCode = 1;
                                    if( arrStrKeyHeader[ 3 ].EndsWith( "STK" ) )
                                        {
                                        Instrument = "OPTSTK";
                                        }
                                    else
                                        {
                                        Instrument = "OPTIDX";
                                        }
                                    }
                                else
                                    {
                                    MessageCode = 1;
                                    Instrument = "OPTSTK";
                                    Series = arrStrKeyHeader[ 3 ].ToString();
                                    }
                                }
                            else
                                {
                                MessageCode = 2;
                                Instrument = "OPTIDX";
                                }
                            Segment = "NSE";
                            // For segment 4, the key and display strikes are both the raw value
                            // divided by 100. For example, 1250000 becomes 12500.
                            nKeyOptionStrikePrice = nKeyOptionStrikePrice / 100;
                            nDisplayStrikePrice = nKeyOptionStrikePrice;
                            break;
                        //NSE-CUR Options
                        case 35:
                            // Instrument is taken from key map position 3 when it is present. If
                            // it is absent, Instrument keeps the previous entry's value.
                            if( arrStrKeyStr != " " )
                                {
                                if( arrStrKeyMap[ 3 ] != "" )
                                    {
                                    //For NSE CUR
                                    Instrument = Convert.ToString( arrStrKeyMap[ 3 ] );
                                    }
                                }
                            Segment = "NSE-CUR";
                            nKeyOptionStrikePrice = nKeyOptionStrikePrice;
                            // The key strike stays raw and only the display strike is divided by
                            // 10000. For example, 725000 shows as 72.5.
                            nDisplayStrikePrice = nKeyOptionStrikePrice / 10000;
                            break;

                        //MCX-SX Options
                        case 34:
                            // Instrument IDs 1 and 4 are handled. Any other ID leaves Instrument,
                            // Segment and the display strike from earlier, and the display strike
                            // stays 0.
                            switch( nExchangeInstrumentID )
                                {
                                //MCX-CURRENCY OPTIONS
                                case 1:
                                    if( arrStrKeyStr != " " )
                                        {
                                        if( arrStrKeyMap[ 3 ] != "" )
                                            IdentifierOfUnderlying = Convert.ToInt32( arrStrKeyMap[ 3 ] );
                                        }
                                    Instrument = "OPTCUR";
                                    Segment = "MCX-SX";
                                    nKeyOptionStrikePrice = nKeyOptionStrikePrice;
                                    // Instrument ID 1 keeps the key strike raw and divides the
                                    // display strike by 10000.
                                    nDisplayStrikePrice = nKeyOptionStrikePrice / 10000;
                                    break;
                                case 4:
                                    // More than three header parts give OPTSTK with MessageCode 1,
                                    // and Series is set only when a fifth part exists. Three or
                                    // fewer parts give OPTIDX with MessageCode 2. The display
                                    // strike is the raw value divided by 100.
                                    if( arrStrKeyHeader.Length > 3 )
                                        {
                                        MessageCode = 1;
                                        Instrument = "OPTSTK";
                                        if( arrStrKeyHeader.Length > 4 )
                                            Series = arrStrKeyHeader[ 4 ].ToString();
                                        }
                                    else
                                        {
                                        MessageCode = 2;
                                        Instrument = "OPTIDX";
                                        }
                                    if( arrStrKeyStr != " " )
                                        {
                                        if( arrStrKeyMap[ 3 ] != "" )
                                            IdentifierOfUnderlying = Convert.ToInt32( arrStrKeyMap[ 3 ] );
                                        }
                                    Segment = "MCX-SX";
                                    nKeyOptionStrikePrice = nKeyOptionStrikePrice;
                                    nDisplayStrikePrice = nKeyOptionStrikePrice / 100;
                                    break;
                                }
                            break;

                        //MCX Futures Options
                        case 2:
                            if( arrStrKeyStr != " " )
                                {
                                if( arrStrKeyMap[ 3 ] != "" )
                                    IdentifierOfUnderlying = Convert.ToInt32( arrStrKeyMap[ 3 ] );
                                }
                            Instrument = "OPTFUT";
                            MessageCode = 1;
                            Segment = "MCX";
                            // Both strikes are divided by 100. For example, 450000 becomes 4500.
                            nDisplayStrikePrice = nKeyOptionStrikePrice / 100;
                            nKeyOptionStrikePrice = nKeyOptionStrikePrice / 100;
                            break;

                        //NCDEX Futures Options
                        case 9:
                            if( arrStrKeyStr != " " )
                                {
                                if( arrStrKeyMap[ 3 ] != "" )
                                    {
                                    }
                                }
                            Instrument = "OPTFUT";
                            MessageCode = 303;
                            Segment = "NCDEX";
                            // The cast binds to the strike before the division, so this is integer
                            // division and the fraction is dropped. For example, 12345.0 gives
                            // 123, not 123.45.
                            nDisplayStrikePrice = (int)nKeyOptionStrikePrice / 100;
                            nKeyOptionStrikePrice = (int)nKeyOptionStrikePrice / 100;
                            break;

                        case 3:
                            break;
                        }
                    StrikePrice = nKeyOptionStrikePrice;
                    DisplayStrikePrice = nDisplayStrikePrice;

                    // A row is added only when both the key map field and the key header field are
                    // not a single space. Otherwise the entry only updates the form's properties.
                    if( arrStrKeyStr != " " && arrStrKeyHeaderSplit[ 1 ] != " " )
                        {
                        // Flag 2 ticks the futures box and any other flag clears it. Segments 2
                        // and 9 always clear it, whatever the flag.
                        if( nIsFuture == 2 )
                            {
                            this.m_chkBoxFutures.Checked = true;
                            }
                        else
                            {
                            this.m_chkBoxFutures.Checked = false;
                            }
                        if( nSegment == 2 || nSegment == 9 )
                            {
                            this.m_chkBoxFutures.Checked = false;
                            }
                        m_bIsUnderLying = nIsFuture;
                        // The strike, expiry, rate and method properties for this entry are
                        // already set when this call runs.
                        AddRecordsInGridView( strGridInfo, arrStrKeyStr, arrStrKeyHeaderSplit[ 1 ] );

                        //To clear the fields
                        this.m_TxtBoxExpDate.Text = "";
                        // The expiry and days-until-expiration boxes are cleared after each added
                        // row, so the last restored entry's dates do not stay in them.
                        this.m_TxtBoxDaysUntilExpiration.Text = "";
                        if( m_bIsTitileVisible )
                            {
                            this.Text = m_strFormTitle;
                            }
                        }

                    }
                    catch( Exception exEntry )
                        {
                        CErrorLog.WriteLog( "CFrmOptionCalculator", "ProcessFromWorkSpace()", exEntry.Message, 3 );
                        }
                    }
                // After all entries, Instrument, OptionType and the calculation method are reset,
                // so they no longer hold the last restored entry's values. Series, MessageCode and
                // IdentifierOfUnderlying are not reset.
                Instrument = null;
                OptionType = null;
                this.m_ComboCalculationMethod.Text = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES_FULL_NAME;
                }
            catch( Exception ex )
                {
                CErrorLog.WriteLog( "CFrmOptionCalculator", "ProcessFromWorkSpace()", ex.Message, 3 );
                }
            }

        /// <summary>
        /// This Function only set the Scroll bar settings.
        /// </summary>
        private void SetScrollBars( ScrollBars f_objScrollBar )
            {
            try
                {
                // The value goes to both the grid and the form's own ScrollBars property.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every drop-down item is unticked first so that only one stays checked. The cast
                // in the loop throws if an item is not a ToolStripMenuItem, and the catch below
                // then leaves no item checked.
                foreach( ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems )
                    {
                    item.Checked = false;
                    }
                this.ScrollBars = f_objScrollBar;
                // Each of the four ScrollBars values ticks its matching menu item.
                switch( f_objScrollBar )
                    {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                    }
                }
            catch( Exception ex )
                {
                // Failures are logged at level 1 and not rethrown.
                CErrorLog.WriteLog( "CFrmOptionCalculator", "SetScrollBars()", ex.Message, 1 );
                }
            }

        }
    }
