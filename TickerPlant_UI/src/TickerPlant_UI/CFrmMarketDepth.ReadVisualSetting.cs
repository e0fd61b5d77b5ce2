/*
 * Loads the market depth window's look (colours, fonts, column widths, tick brushes) and applies
 * it to the window's list views, labels and panels. When no workspace is being loaded, the values
 * come from the user's VisualSetting.xml, or from built-in defaults if the file or its
 * MarketDepthProperties element is missing; with a workspace, the values already held in
 * m_stMarketDepthVisualSetting are used as they stand. The apply phase then turns each stored
 * value into control properties, falling back to fixed colours and Tahoma fonts where a value is
 * empty or zero. The up-tick and down-tick colours become brushes and set the
 * m_bCheckUpTickDownTick flag. All of this runs inside one try block, so an exception stops the
 * remaining steps and is only logged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Global;
using System.Xml;
using Microsoft.Win32;
using System.IO;
using TickerPlant_Common;
namespace TickerPlant_UI
{        
    public partial class CFrmMarketDepth : System.Windows.Forms.Form,IGeneralUIWindow
    {
        #region "Public Methods"
        /// <summary>
        /// Read Visual Setting of market depth window
        /// </summary>
        private void ReadVisualSetting()
        {
            // A bad attribute value (for example a colour that is not an integer) throws inside
            // parsing and jumps straight to the catch. Every later step is then skipped, so fonts,
            // colours and widths stay as they were before the call.
            try
            {
                // Tracks whether an up-tick or down-tick colour is present. The value set during
                // parsing is not final, because the brush checks further down always reassign it.
                bool UTorDT=false;
                // With a workspace loading, the file is not read at all, and the struct keeps
                // whatever values were placed in it before this call.
                if (!m_bLoadWorkSpace)
                {
                    // The settings file is per user: the startup path, then a folder named after
                    // m_strUserId, then VisualSetting.xml.
                    string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\VisualSetting.xml";

                    XmlDocument xmlDoc = new XmlDocument();
                    if (System.IO.File.Exists(strPath))
                    {
                        // The whole file is read as text and then parsed. Malformed XML throws an
                        // XmlException, which is caught below.
                        xmlDoc.LoadXml(File.ReadAllText(strPath));
                        XmlNodeList nodes;
                        // Only the first MarketDepthProperties element is used (Item(0)); any
                        // further elements with that tag are ignored.
                        nodes = xmlDoc.GetElementsByTagName("MarketDepthProperties");
                        if (nodes.Count > 0)
                        {
                            // Only child elements named "Setting" are read, and every such child
                            // is processed in order. If the element exists but has no Setting
                            // child, nothing is assigned and the struct keeps its earlier values.
                            foreach (XmlNode node in nodes.Item(0).ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    case "Setting":

                                        // Attribute names are matched exactly and case-sensitively
                                        // against the case labels below, spelling included.
                                        // Unknown attributes are ignored. An attribute that is
                                        // absent leaves that field unchanged rather than resetting
                                        // it to a default.
                                        foreach (XmlAttribute attr in node.Attributes)
                                        {
                                            switch (attr.Name)
                                            {
                                                case "BuyForeColor":
                                                    // Colours are stored as one signed ARGB integer. For
                                                    // example, "-16777216" is 0xFF000000, which gives
                                                    // opaque black.
                                                    m_stMarketDepthVisualSetting.m_objBuyForeColor = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "SellForeColor":
                                                    m_stMarketDepthVisualSetting.m_objSellForeColor = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "DownTIckColor":
                                                    // The key is matched as spelled here,
                                                    // "DownTIckColor"; a file written with a different
                                                    // spelling or case will not set the down-tick
                                                    // colour.
                                                    m_stMarketDepthVisualSetting.m_objDownTick = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    UTorDT = true;
                                                    break;
                                                case "UpTickColor":
                                                    m_stMarketDepthVisualSetting.m_objUpTick = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    UTorDT = true;
                                                    break;
                                                case "TickColorsOnFont":
                                                    // The value is parsed as an integer first, so "0"
                                                    // gives false and any other integer gives true. Text
                                                    // such as "True" fails Convert.ToInt32 and throws.
                                                    m_stMarketDepthVisualSetting.m_bTickColorsOnFont = Convert.ToBoolean(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "FontName":
                                                    m_stMarketDepthVisualSetting.m_strFontName = attr.Value;
                                                    break;
                                                case "FontSize":
                                                    // Convert.ToSingle uses the current culture, so the
                                                    // decimal separator in the file has to match it.
                                                    m_stMarketDepthVisualSetting.m_nFontSize = Convert.ToSingle(attr.Value);
                                                    break;
                                                case "FontStyle":
                                                    // The integer is cast to the FontStyle flags enum,
                                                    // so values combine. For example, 3 is Bold (1) plus
                                                    // Italic (2).
                                                    m_stMarketDepthVisualSetting.m_nFontStyle = (FontStyle)(Convert.ToInt32(attr.Value));
                                                    break;

                                                case "LBLBackColor":
                                                    m_stMarketDepthVisualSetting.m_objLblBackColor = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "LBLForeColor":
                                                    m_stMarketDepthVisualSetting.m_objLblForeColor = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "LblFontName":
                                                    m_stMarketDepthVisualSetting.m_strLblFontName = attr.Value;
                                                    break;
                                                case "LblFontSize":
                                                    m_stMarketDepthVisualSetting.m_nLblFontSize = Convert.ToSingle(attr.Value);
                                                    break;
                                                case "LblFontStyle":
                                                    m_stMarketDepthVisualSetting.m_nLblFontStyle = (FontStyle)(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "BidAskBackColor":
                                                    m_stMarketDepthVisualSetting.m_objBidAskBackColor =Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "BidAskForeColor":
                                                    m_stMarketDepthVisualSetting.m_objBidAskForeColor = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "BidAskFontName":
                                                    m_stMarketDepthVisualSetting.m_strBidAskFontName = attr.Value;
                                                    break;
                                                case "BidAskFontSize":
                                                    m_stMarketDepthVisualSetting.m_nBidAskFontSize = Convert.ToSingle(attr.Value);
                                                    break;
                                                case "BidAskFontStyle":
                                                    m_stMarketDepthVisualSetting.m_nBidAskFontStyle = (FontStyle)(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "FontForeColor":
                                                    // The FontForeColor attribute is stored in
                                                    // m_objFontBackColor. That field is later applied as
                                                    // the ForeColor of the price, quantity and volume
                                                    // labels.
                                                    m_stMarketDepthVisualSetting.m_objFontBackColor = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                                case "BackColor":
                                                    // BackColor becomes m_objListViewBackColor. Further
                                                    // down it is applied to both depth lists, the form
                                                    // itself and the labels.
                                                    m_stMarketDepthVisualSetting.m_objListViewBackColor = Color.FromArgb(Convert.ToInt32(attr.Value));
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Defaults used when the file exists but has no MarketDepthProperties
                            // element. This assignment block is identical to the one for a missing
                            // file below.
                            m_stMarketDepthVisualSetting.m_objBuyForeColor = System.Drawing.Color.Black;
                            m_stMarketDepthVisualSetting.m_objSellForeColor = System.Drawing.Color.Black;
                            m_stMarketDepthVisualSetting.m_objDownTick = CUIFunctions.DownTickVS;
                            m_stMarketDepthVisualSetting.m_objUpTick = CUIFunctions.UptickVS;
                            // This only mirrors the defaults just set. The final value of UTorDT
                            // is decided again by the brush checks further down.
                            UTorDT = true;
                            m_stMarketDepthVisualSetting.m_bTickColorsOnFont = true;
                            m_stMarketDepthVisualSetting.m_strFontName = CUIFunctions.ButtonFontVS.Name;
                            m_stMarketDepthVisualSetting.m_nFontSize = CUIFunctions.ButtonFontVS.Size;
                            m_stMarketDepthVisualSetting.m_nFontStyle = CUIFunctions.ButtonFontVS.Style;

                            m_stMarketDepthVisualSetting.m_objLblBackColor = CUIFunctions.LblBackcolorVS;
                            m_stMarketDepthVisualSetting.m_objLblForeColor = CUIFunctions.LblForecolorVS;
                            m_stMarketDepthVisualSetting.m_strLblFontName = CUIFunctions.LblButtonFontVS.Name;
                            m_stMarketDepthVisualSetting.m_nLblFontSize = CUIFunctions.LblButtonFontVS.Size;
                            m_stMarketDepthVisualSetting.m_nLblFontStyle = CUIFunctions.LblButtonFontVS.Style;

                            m_stMarketDepthVisualSetting.m_objBidAskBackColor = CUIFunctions.BidAskBackcolorVS;
                            m_stMarketDepthVisualSetting.m_objBidAskForeColor = CUIFunctions.BidAskForecolorVS;
                            m_stMarketDepthVisualSetting.m_strBidAskFontName = CUIFunctions.BidAskButtonFontVS.Name;
                            m_stMarketDepthVisualSetting.m_nBidAskFontSize = CUIFunctions.BidAskButtonFontVS.Size;
                            m_stMarketDepthVisualSetting.m_nBidAskFontStyle = CUIFunctions.BidAskButtonFontVS.Style;

                            // Color.Empty here means the background step below (the Name != "0"
                            // check) is skipped, so the form and lists keep their current
                            // background.
                            m_stMarketDepthVisualSetting.m_objListViewBackColor = Color.Empty;
                            m_stMarketDepthVisualSetting.m_objFontBackColor = Color.Black;

                        }
                    }
                    else
                    {
                        // Defaults used when the user has no VisualSetting.xml. They match the
                        // block used when the element is missing.
                        m_stMarketDepthVisualSetting.m_objBuyForeColor = System.Drawing.Color.Black;
                        m_stMarketDepthVisualSetting.m_objSellForeColor = System.Drawing.Color.Black;
                        m_stMarketDepthVisualSetting.m_objDownTick = CUIFunctions.DownTickVS;
                        m_stMarketDepthVisualSetting.m_objUpTick = CUIFunctions.UptickVS;
                        UTorDT = true;
                        m_stMarketDepthVisualSetting.m_bTickColorsOnFont = true;
                        m_stMarketDepthVisualSetting.m_strFontName = CUIFunctions.ButtonFontVS.Name;
                        m_stMarketDepthVisualSetting.m_nFontSize = CUIFunctions.ButtonFontVS.Size;
                        m_stMarketDepthVisualSetting.m_nFontStyle = CUIFunctions.ButtonFontVS.Style;

                        m_stMarketDepthVisualSetting.m_objLblBackColor = CUIFunctions.LblBackcolorVS;
                        m_stMarketDepthVisualSetting.m_objLblForeColor = CUIFunctions.LblForecolorVS;
                        m_stMarketDepthVisualSetting.m_strLblFontName = CUIFunctions.LblButtonFontVS.Name;
                        m_stMarketDepthVisualSetting.m_nLblFontSize = CUIFunctions.LblButtonFontVS.Size;
                        m_stMarketDepthVisualSetting.m_nLblFontStyle = CUIFunctions.LblButtonFontVS.Style;

                        m_stMarketDepthVisualSetting.m_objBidAskBackColor = CUIFunctions.BidAskBackcolorVS ;
                        m_stMarketDepthVisualSetting.m_objBidAskForeColor = CUIFunctions.BidAskForecolorVS ;
                        m_stMarketDepthVisualSetting.m_strBidAskFontName =  CUIFunctions.BidAskButtonFontVS.Name ;
                        m_stMarketDepthVisualSetting.m_nBidAskFontSize =  CUIFunctions.BidAskButtonFontVS.Size;
                        m_stMarketDepthVisualSetting.m_nBidAskFontStyle =  CUIFunctions.BidAskButtonFontVS.Style;

                        m_stMarketDepthVisualSetting.m_objListViewBackColor = Color.Empty;
                        m_stMarketDepthVisualSetting.m_objFontBackColor = Color.Black;
                    }
                }

                // Both a non-zero size and a non-null name are required before a Font is built. A
                // negative size still passes this check, and the Font constructor then throws into
                // the catch.
                if (m_stMarketDepthVisualSetting.m_nFontSize != 0 && m_stMarketDepthVisualSetting.m_strFontName != null)
                {
                    m_ListViewAsk.Font = new Font(m_stMarketDepthVisualSetting.m_strFontName, m_stMarketDepthVisualSetting.m_nFontSize, m_stMarketDepthVisualSetting.m_nFontStyle);
                    m_ListViewBid.Font = new Font(m_stMarketDepthVisualSetting.m_strFontName, m_stMarketDepthVisualSetting.m_nFontSize, m_stMarketDepthVisualSetting.m_nFontStyle);
                    // Whatever m_objBigFont is set to in this block is always replaced by the
                    // bid/ask font block below, so its final value follows the bid/ask settings.
                    m_objBigFont = new Font(m_stMarketDepthVisualSetting.m_strFontName, m_stMarketDepthVisualSetting.m_nFontSize, m_stMarketDepthVisualSetting.m_nFontStyle);

                    // The total buy quantity, TBQ20, WABP and LTP panels take the ask panel's
                    // width, and the TAQ, WASP, TAQ20 and Volume panels take the bid panel's
                    // width.
                    m_PanelTBQ.Width = m_PanelASK.Width;
                    m_PanelTBQ20.Width = m_PanelASK.Width;
                    m_PanelWABP.Width = m_PanelASK.Width;
                    m_PanelLTP.Width = m_PanelASK.Width;

                    m_PanelTAQ.Width = m_PanelBid.Width;
                    m_PanelWASP.Width = m_PanelBid.Width;
                    m_PanelTAQ20.Width = m_PanelBid.Width;
                    m_PanelVolume.Width = m_PanelBid.Width;

	        		// With segment id 0, column widths are left untouched; only the fonts and
	        		// panel widths above change.
	        		if (m_nSegmentId != 0)
			    	{
                        // For segments 5 and 8 with IsShowOrder on, each depth list is split into
                        // three equal columns; every other case splits it into two.
                        if(m_nSegmentId == 5 || m_nSegmentId == 8)
				        {
                            if(IsShowOrder)
                            { 
                                if(m_ListViewBid.Columns.Count > 2)
                                {
                                // Integer division drops the remainder. A 250-pixel panel gives
                                // three 83-pixel columns (249 in total), with one pixel left
                                // unused.
                                m_ListViewBid.Columns[0].Width = m_PanelBid.Width/3;
                                m_ListViewBid.Columns[1].Width = m_PanelBid.Width/3;
                                m_ListViewBid.Columns[2].Width = m_PanelBid.Width/3;
                                }
                                
                                if(m_ListViewAsk.Columns.Count > 2)
                                {
                                m_ListViewAsk.Columns[0].Width = m_PanelASK.Width/3;
                                m_ListViewAsk.Columns[1].Width = m_PanelASK.Width/3;
                                m_ListViewAsk.Columns[2].Width = m_PanelASK.Width/3;
                                }
                            }
                            else
                            {
                                // The two-column split needs at least one column to pass this
                                // check and then writes columns 0 and 1, each half the panel. For
                                // example, 250 gives 125 and 125.
                                if(m_ListViewBid.Columns.Count !=0  )
                                {
                                m_ListViewBid.Columns[0].Width = m_PanelBid.Width/2;
                                m_ListViewBid.Columns[1].Width = m_PanelBid.Width/2;
                                }
                                
                                if(m_ListViewAsk.Columns.Count !=0  )
                                {
                                m_ListViewAsk.Columns[0].Width = m_PanelASK.Width/2;
                                m_ListViewAsk.Columns[1].Width = m_PanelASK.Width/2;
                                }
                            }
                        }
                        else
				        {
                            // For segments other than 5 and 8, each list is always split into two
                            // columns, whatever IsShowOrder holds.
                            if(m_ListViewBid.Columns.Count !=0   )
                            {
                            m_ListViewBid.Columns[0].Width = m_PanelBid.Width/2;
                            m_ListViewBid.Columns[1].Width = m_PanelBid.Width/2;
                            }
                            
                            if(m_ListViewAsk.Columns.Count !=0  )
                            {
                            m_ListViewAsk.Columns[0].Width = m_PanelASK.Width/2;
                            m_ListViewAsk.Columns[1].Width = m_PanelASK.Width/2;
			    }
		    }                        
                   }                        
                }
                else
                {
                    // Fallback when no usable main font was found: 8.25 pt regular Tahoma for both
                    // depth lists.
                    m_ListViewAsk.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular);
                    m_ListViewBid.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular);
                    m_objBigFont = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular);
                }
                // The single-row bid/ask lists use their own font fields and follow the same rule:
                // a non-zero size and a non-null name.
                if (m_stMarketDepthVisualSetting.m_nBidAskFontSize != 0 && m_stMarketDepthVisualSetting.m_strBidAskFontName != null)
                {
                    m_SingleListViewAsk.Font = new Font(m_stMarketDepthVisualSetting.m_strBidAskFontName, m_stMarketDepthVisualSetting.m_nBidAskFontSize, m_stMarketDepthVisualSetting.m_nBidAskFontStyle);
                    m_SingleListViewBid.Font = new Font(m_stMarketDepthVisualSetting.m_strBidAskFontName, m_stMarketDepthVisualSetting.m_nBidAskFontSize, m_stMarketDepthVisualSetting.m_nBidAskFontStyle);
                    // The big font always uses the bid/ask font name and size, but is forced to
                    // Bold whatever style is stored. This is its final value in this method.
                    m_objBigFont = new Font(m_stMarketDepthVisualSetting.m_strBidAskFontName, m_stMarketDepthVisualSetting.m_nBidAskFontSize, FontStyle.Bold);
                   
                    // Each single-row list is sized to exactly one line of its new font, so the
                    // font must be assigned before the height.
                    m_SingleListViewBid.Height = m_SingleListViewBid.Font.Height;
                    m_SingleListViewAsk.Height = m_SingleListViewAsk.Font.Height;                    

                    // Column splitting mirrors the main lists: thirds for segments 5 and 8 with
                    // IsShowOrder on, halves otherwise, nothing for segment 0. Widths come from
                    // the bid and ask panels, not from the single lists themselves.
                    if (m_nSegmentId != 0)
                    {
                        if(m_nSegmentId == 5 || m_nSegmentId == 8)
                        {
                            if(IsShowOrder)
                            {     
                                if(m_SingleListViewBid.Columns.Count > 2)
                                {
                                m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width/3;
                                m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width/3;
                                m_SingleListViewBid.Columns[2].Width = m_PanelBid.Width/3;
                                }
                                
                                if(m_SingleListViewAsk.Columns.Count > 2)
                                {
                                m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width/3;
                                m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width/3;
                                m_SingleListViewAsk.Columns[2].Width = m_PanelASK.Width/3;
                                }
                            }   
                            else
                            {
                                if(m_SingleListViewBid.Columns.Count != 0)
                                {
                                m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width/2;
                                m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width/2;
                                }
                                
                                if(m_SingleListViewAsk.Columns.Count != 0)
                                {
                                m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width/2;
                                m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width/2;
                                }
                            }
                        }
                        else
                        {
                            if(m_SingleListViewBid.Columns.Count != 0)
                            {
                            m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width/2;
                            m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width/2;
                            }
                            
                            if(m_SingleListViewAsk.Columns.Count != 0)
                            {
                            m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width/2;
                            m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width/2;
                            }
                        }
			        }
                }
                else
                {
                    // Fallback for the single-row lists: 12 pt bold Tahoma, with the big font
                    // matching it.
                    m_SingleListViewAsk.Font = new Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
                    m_SingleListViewBid.Font = new Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
                    m_objBigFont = new Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
                }
                // A colour counts as unset if it is Color.Empty or its ARGB value is 0. For
                // example, an attribute of "0" gives Color.FromArgb(0), which is not Empty but has
                // ToArgb() == 0, so the yellow fallback is used.
                if (!m_stMarketDepthVisualSetting.m_objBidAskBackColor.IsEmpty && m_stMarketDepthVisualSetting.m_objBidAskBackColor.ToArgb() != 0)
                {
                    m_SingleListViewAsk.BackColor = m_stMarketDepthVisualSetting.m_objBidAskBackColor ;
                    m_SingleListViewBid.BackColor = m_stMarketDepthVisualSetting.m_objBidAskBackColor;                    
                }
                else
                {
                    m_SingleListViewAsk.BackColor = System.Drawing.Color.FromName("Yellow");
                    m_SingleListViewBid.BackColor = System.Drawing.Color.FromName("Yellow");
                }

                // Same unset rule for the bid/ask text colour, with black as the fallback.
                if (!m_stMarketDepthVisualSetting.m_objBidAskForeColor.IsEmpty && m_stMarketDepthVisualSetting.m_objBidAskForeColor.ToArgb() != 0)
                {
                    m_SingleListViewAsk.ForeColor = m_stMarketDepthVisualSetting.m_objBidAskForeColor;
                    m_SingleListViewBid.ForeColor = m_stMarketDepthVisualSetting.m_objBidAskForeColor;
                }
                else
                {
                    m_SingleListViewAsk.ForeColor = System.Drawing.Color.Black;
                    m_SingleListViewBid.ForeColor = System.Drawing.Color.Black;
                }
                // The buy colour drives the bid list text and the TBQ label, with blue as the
                // fallback.
                if (!m_stMarketDepthVisualSetting.m_objBuyForeColor.IsEmpty && m_stMarketDepthVisualSetting.m_objBuyForeColor.ToArgb() != 0)
                {                    
                    m_ListViewBid.ForeColor = m_stMarketDepthVisualSetting.m_objBuyForeColor;
                    m_LabelTBQ.ForeColor=m_stMarketDepthVisualSetting.m_objBuyForeColor;
                }
                else
                {                   
                    m_ListViewBid.ForeColor = System.Drawing.Color.Blue;
                    m_LabelTBQ.ForeColor = System.Drawing.Color.Blue;
                }
                // The sell colour drives the ask list text and the TAQ label, with red as the
                // fallback.
                if (!m_stMarketDepthVisualSetting.m_objSellForeColor.IsEmpty && m_stMarketDepthVisualSetting.m_objSellForeColor.ToArgb() != 0)
                {                    
                    m_ListViewAsk.ForeColor = m_stMarketDepthVisualSetting.m_objSellForeColor;
                    m_LabelTAQ.ForeColor = m_stMarketDepthVisualSetting.m_objSellForeColor;
                }
                else
                {                   
                    m_ListViewAsk.ForeColor = System.Drawing.Color.Red;
                    m_LabelTAQ.ForeColor = System.Drawing.Color.Red;
                }
                if (!m_stMarketDepthVisualSetting.m_objUpTick.IsEmpty && m_stMarketDepthVisualSetting.m_objUpTick.ToArgb() != 0)
                {
                    // A new brush is created only when the colour is set. When it is unset, the
                    // previously assigned m_ObjUpTickBrush object is left as it was.
                    m_ObjUpTickBrush = new SolidBrush(m_stMarketDepthVisualSetting.m_objUpTick);
                    UTorDT = true;
                }
                else
                {
                    // Provisional value. The down-tick check that follows always overwrites it.
                    UTorDT=false;
                }
                // This check runs last, so UTorDT ends true when either tick colour is set.
                // The flags set while parsing are overwritten here.
                if (!m_stMarketDepthVisualSetting.m_objDownTick.IsEmpty && m_stMarketDepthVisualSetting.m_objDownTick.ToArgb() != 0)
                {
                    UTorDT = true;
                    m_ObjDownTickBrush =  new SolidBrush(m_stMarketDepthVisualSetting.m_objDownTick);
                }
                else
                {
                    // With no usable down-tick colour, the flag falls back to whether the up-tick
                    // colour is usable. For example, up set and down unset gives true, while both
                    // unset gives false. m_ObjDownTickBrush is left unchanged.
                    UTorDT = !m_stMarketDepthVisualSetting.m_objUpTick.IsEmpty && m_stMarketDepthVisualSetting.m_objUpTick.ToArgb() != 0;
                }
                // The heading text box uses the label font fields, and the heading panel height is
                // tied to the label font size.
                if (m_stMarketDepthVisualSetting.m_nLblFontSize != 0 && m_stMarketDepthVisualSetting.m_strLblFontName != null)
                {
                    m_TxtBoxHeading.Font = new Font(m_stMarketDepthVisualSetting.m_strLblFontName ,m_stMarketDepthVisualSetting.m_nLblFontSize,m_stMarketDepthVisualSetting.m_nLblFontStyle);
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // value. For example, 9.75 gives 10 and 10.5 gives 10. The height is measured
                    // in pixels, while the font size is in points.
                    m_PanelHeading.Height = Convert.ToInt32(m_stMarketDepthVisualSetting.m_nLblFontSize);
                }
                else
                {
                    m_TxtBoxHeading.Font = new Font("Tahoma", (float)10, FontStyle.Regular);
                    // Fallback heading: 10 pt regular Tahoma with a panel height of 10.
                    m_PanelHeading.Height = 10;
                }
                if (!m_stMarketDepthVisualSetting.m_objLblForeColor.IsEmpty && m_stMarketDepthVisualSetting.m_objLblForeColor.ToArgb() != 0)
                {
                    m_TxtBoxHeading.ForeColor = m_stMarketDepthVisualSetting.m_objLblForeColor;
                }
                else
                {
                    // The heading text falls back to white.
                    m_TxtBoxHeading.ForeColor = System.Drawing.Color.White;
                }
                if (!m_stMarketDepthVisualSetting.m_objLblBackColor.IsEmpty && m_stMarketDepthVisualSetting.m_objLblBackColor.ToArgb() != 0)
                {
                    m_TxtBoxHeading.BackColor = m_stMarketDepthVisualSetting.m_objLblBackColor;
                }
                else
                {
                    // The heading background falls back to the system Highlight colour, resolved
                    // by name.
                    m_TxtBoxHeading.BackColor = System.Drawing.Color.FromName("Highlight");
                }
                //To avoid remove the color after turn on the settings 
                if (UTorDT)
                {
                    // Publishes the final tick state into the settings struct, so later code can
                    // tell whether up-tick or down-tick colouring should be shown.
                    m_stMarketDepthVisualSetting.m_bCheckUpTickDownTick = true;
                }
                else
                {
                    m_stMarketDepthVisualSetting.m_bCheckUpTickDownTick = false;
                }
                // For Color.Empty, and for an unnamed colour whose ARGB value is 0, Color.Name is
                // "0". In that case the whole background step is skipped and every control keeps
                // its current background.
                if (m_stMarketDepthVisualSetting.m_objListViewBackColor.Name != "0")
                {
                    // The same background colour goes to both depth lists and to the form itself.
                    m_ListViewAsk.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                    m_ListViewBid.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                    this.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                    // Only controls in these three panels whose Name starts with "m_Label" are
                    // recoloured. Other controls there, and nested children of those controls, are
                    // not visited.
                    foreach (Control c in m_PanelPrices.Controls)
                    {
                        if (c.Name.StartsWith("m_Label"))
                        {
                            c.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                        }
                    }
                    foreach (Control c in m_PanelTBQTAQ.Controls)
                    {
                        if (c.Name.StartsWith("m_Label"))
                        {
                            c.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                        }
                    }
                    foreach (Control c in m_PanelVolumeLTP.Controls)
                    {
                        if (c.Name.StartsWith("m_Label"))
                        {
                            c.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                        }
                    }
                    // The chained assignment evaluates from right to left, so each listed label
                    // gets the same colour. This also reaches the named labels whether or not they
                    // sit directly in the three panels above.
                    m_LabelTBQText.BackColor = m_LabelTBQ.BackColor = m_LabelTAQText.BackColor = m_LabelTAQ.BackColor = m_LabelTBQ20Text.BackColor = m_LabelTBQ20.BackColor = m_LabelTAQ20Text.BackColor = m_LabelTAQ20.BackColor = m_LabelWABP.BackColor = m_LabelWABPValue.BackColor = m_LabelWASP.BackColor = m_LabelWASPValue.BackColor = m_LabelLTP.BackColor = m_LabelLTPPrice.BackColor = m_LabelVolume.BackColor = m_LabelVolumeValue.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                }
                // Unlike the other colours, the label text colour is applied unconditionally, with
                // no empty or zero check. Whatever m_objFontBackColor holds, including a value
                // kept from a loaded workspace, is used as is.
                foreach (Control c in m_PanelPrices.Controls)
                {
                    if (c.Name.StartsWith("m_Label"))
                    {
                        c.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                    }
                }
                foreach (Control c in m_PanelTBQTAQ.Controls)
                {
                    if (c.Name.StartsWith("m_Label"))
                    {
                        c.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                    }
                }
                foreach (Control c in m_PanelVolumeLTP.Controls)
                {
                    if (c.Name.StartsWith("m_Label"))
                    {
                        c.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                    }
                }
                // Explicit assignments for the named labels, including the DPR/Net Chg OI and
                // ATP/WAR labels, which the background step above does not set.
                m_LabelTBQText.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelTAQText.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelTBQ20Text.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelTAQ20Text.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelWABP.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelWASP.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelLTP.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelLTPPrice.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelVolume.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelVolumeValue.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelDPROrNetChgOIText.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelATPOrWARVal.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                m_LabelATPOrWARText.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;


            }
            catch (Exception ex)
            {
                // The error is logged under the market depth file name with level
                // FORCEFULLY_TERMINATE_APPLICATION and the exception message only. The method
                // itself returns normally after logging.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, @"ReadVisualSetting()", ex.Message.ToString(), (Int16)Global.tagErrorLevel.FORCEFULLY_TERMINATE_APPLICATION);
            }
        }
        #endregion
    }
}
