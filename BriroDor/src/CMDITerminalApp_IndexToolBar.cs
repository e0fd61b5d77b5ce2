/*
 * Builds a toolbar strip of market values (SENSEX, NIFTY 50, MCXCOMDEX, SX40, USDINR, GOLD,
 * CRUDEOIL, NIFTY BANK and 10Y G-SEC YIELD) and a right-click context menu with one item for each
 * of them. On the strip, each value is a group of four items: a caption label, a clickable value
 * button, a small net-change image label and a separator. InitilizeIndexWatchToolBar creates all
 * of these and stores them in fields of the form. It also subscribes the form to its own
 * m_eventCallSelectChartIndex event, so raising that event runs
 * f_objfrmMarketWatch_m_eventCallSelectChart. The value buttons start hidden and with no text, and
 * nothing here sets either. The crude-oil click handler builds a chart caption from l_strNymexKey
 * and raises the event only once its button has text, so the initializer must run before any such
 * click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        //event notification delegate
        public event m_objCallSelectChart m_eventCallSelectChartIndex;

        /// <summary>
        /// Each call builds every item from scratch and overwrites the strip, menu, hashtable and
        /// item fields held by the form. Each call also adds one more subscription to
        /// m_eventCallSelectChartIndex, so calling it twice makes the chart handler run twice per
        /// raise. It must run before ButtonCRUDEValue_Click, which raises the event without a null
        /// check.
        /// </summary>
        public void InitilizeIndexWatchToolBar()
        {
            // With this subscription, raising m_eventCallSelectChartIndex passes its arguments
            // straight to f_objfrmMarketWatch_m_eventCallSelectChart. Before this line runs the
            // event field is null, and raising it would throw NullReferenceException.
            this.m_eventCallSelectChartIndex += new m_objCallSelectChart(f_objfrmMarketWatch_m_eventCallSelectChart);
                //Initilize the ToolBarStrip
                m_ToolStripIndexWatch = new CLorvaDexToolStrip();
                //Initilize the context menu property
                m_ContextMenuIndexToolBar = new ContextMenu();
                //Set the context menu for toolbar1
                m_ToolStripIndexWatch.ContextMenu = m_ContextMenuIndexToolBar;
                //Initilize to zero the toolbar items
                m_nIndexToolBarItems = 0;
                //Set the handler for the toolbar visibility change
                m_ToolStripIndexWatch.VisibleChanged += new EventHandler(m_ToolStripIndexWatch_VisibleChanged);
                //Set the height to toolbar1
                m_ToolStripIndexWatch.Height = 25;
                // Set the padding properties to toolbar
                m_ToolStripIndexWatch.Padding = new Padding(0);
                //Initilize with default capacity
                m_IndexToolBarHashInfo = new Hashtable();

                //Declarations
                //Label 
                m_LabelBSE = new ToolStripLabel();
                // Caption labels size themselves to their text and are not links, so they only
                // display. The clickable part of each group is the value button that follows.
                m_LabelBSE.AutoSize = true;
                m_LabelBSE.Name = "m_LabelBSE";
                m_LabelBSE.IsLink = false;
                // The size 12 is in GraphicsUnit.World, not points. Every caption and value font
                // in this method uses the same size and unit, so text heights match across all
                // groups and only the style differs: Regular for captions, Bold for values.
                m_LabelBSE.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelBSE.BackColor = SystemColors.Control;
                m_LabelBSE.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonGarnoTecValue= new ToolStripButton();
                // Turning AutoSize off and fixing the size at 140 by 20 keeps the button the same
                // width as its text changes length. Without this, every item to its right would
                // shift on each update.
                m_ButtonGarnoTecValue.AutoSize = false;
                m_ButtonGarnoTecValue.Size = new Size(140, 20);
                m_ButtonGarnoTecValue.Name = "m_LabelBSEValue";
                // A click on a value button is how the strip turns into a chart request.
                // ButtonCRUDEValue_Click below shows how the crude button builds the event
                // arguments.
                m_ButtonGarnoTecValue.Click += new EventHandler(ButtonGarnoTecValue_Click);
                m_ButtonGarnoTecValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                // The tool tip reuses the caption of the matching context menu item. It only
                // appears if ShowItemToolTips is switched on at the end of this method.
                m_ButtonGarnoTecValue.ToolTipText = "SENSEX";
                // The button starts hidden, and nothing in this method makes any value button
                // visible. Until other code sets Visible, each group shows only its caption, image
                // and separator.
                m_ButtonGarnoTecValue.Visible = false;
                m_ButtonGarnoTecValue.TextAlign = ContentAlignment.MiddleCenter;

                // The context menu item for the same index, with its own click handler. It is
                // reached by right-clicking the strip, separately from the value button's Click.
                m_MenuItemSENSEX = new MenuItem("SENSEX", new EventHandler(m_MenuItemSENSEX_Click));

                m_LabelMCX = new ToolStripLabel();
                m_LabelMCX.AutoSize = true;
                m_LabelMCX.Name = "m_LabelMCX";
                m_LabelMCX.IsLink = false;
                m_LabelMCX.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelMCX.BackColor = SystemColors.Control;
                m_LabelMCX.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonMCXIndexValue = new ToolStripButton();
                m_ButtonMCXIndexValue.AutoSize = false;
                // MCXCOMDEX, SX40 and USDINR value buttons are 130 pixels wide, GOLD is 158 and
                // the others are 140. The strip's overall width is the sum of these widths plus
                // the captions, images and separators.
                m_ButtonMCXIndexValue.Size = new Size(130, 20);
                m_ButtonMCXIndexValue.Name = "m_LabelMCXValue";
                m_ButtonMCXIndexValue.Click += new EventHandler(ButtonMCXIndexValue_Click);
                m_ButtonMCXIndexValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonMCXIndexValue.ToolTipText = "MCXCOMDEX";
                m_ButtonMCXIndexValue.Visible = false;
                m_ButtonMCXIndexValue.ForeColor = SystemColors.Control;
                m_ButtonMCXIndexValue.TextAlign = ContentAlignment.MiddleCenter;

                m_MenuItemMCXCOMDEX = new MenuItem("MCXCOMDEX", new EventHandler(m_MenuItemMCXCOMDEX_Click));

                // The SX40 group repeats the caption, value button and menu item pattern used for
                // SENSEX and MCXCOMDEX.
                m_LabelMCXSX = new ToolStripLabel();
                m_LabelMCXSX.AutoSize = true;
                m_LabelMCXSX.Name = "m_LabelMCXSX";
                m_LabelMCXSX.IsLink = false;
                m_LabelMCXSX.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelMCXSX.BackColor = SystemColors.Control;
                m_LabelMCXSX.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonMCXSXIndexValue = new ToolStripButton();
                m_ButtonMCXSXIndexValue.AutoSize = false;
                m_ButtonMCXSXIndexValue.Size = new Size(130, 20);
                m_ButtonMCXSXIndexValue.Name = "m_LabelMCXSXValue";
                m_ButtonMCXSXIndexValue.Click += new EventHandler(ButtonMCXSXIndexValue_Click);
                m_ButtonMCXSXIndexValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonMCXSXIndexValue.ToolTipText = "SX40";
                m_ButtonMCXSXIndexValue.Visible = false;
                m_ButtonMCXSXIndexValue.TextAlign = ContentAlignment.MiddleCenter;

                m_MenuItemMCXSX40 = new MenuItem("SX40", new EventHandler(m_MenuItemMCXSX40_Click));

                // The NIFTY 50 group follows the same pattern. Its menu item is created further
                // down, after the net-change image labels.
                m_LabelNSE = new ToolStripLabel();
                m_LabelNSE.AutoSize = true;
                m_LabelNSE.Name = "m_LabelNSE";
                m_LabelNSE.IsLink = false;
                m_LabelNSE.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelNSE.BackColor = SystemColors.Control;
                m_LabelNSE.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonNSEIndexValue = new ToolStripButton();
                m_ButtonNSEIndexValue.AutoSize = false;
                m_ButtonNSEIndexValue.Size = new Size(140, 20);
                m_ButtonNSEIndexValue.Name = "m_ButtonNSEIndexValue";
                m_ButtonNSEIndexValue.Click += new EventHandler(ButtonNSEIndexValue_Click);
                m_ButtonNSEIndexValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonNSEIndexValue.ToolTipText = "NIFTY 50";
                m_ButtonNSEIndexValue.Visible = false;
                // The NIFTY 50 value is right-aligned inside its fixed 140-pixel box, while every
                // other value button centres its text.
                m_ButtonNSEIndexValue.TextAlign = ContentAlignment.MiddleRight;

                        //vertical seprator
                m_ToolStripSepratorBSE = new ToolStripSeparator();
                // Separators get a fixed 6 by 20 size with AutoSize off and a black background, so
                // every group boundary is drawn the same width and height. One separator is
                // created for each of the nine groups.
                m_ToolStripSepratorBSE.Size = new Size(6, 20);
                m_ToolStripSepratorBSE.BackColor = Color.Black;
                m_ToolStripSepratorBSE.AutoSize = false;
                m_ToolStripSepratorMCX = new ToolStripSeparator();
                m_ToolStripSepratorMCX.BackColor = Color.Black;
                m_ToolStripSepratorMCX.Size = new Size(6, 20);
                m_ToolStripSepratorMCX.AutoSize = false;
                m_ToolStripSepratorNSE = new ToolStripSeparator();
                m_ToolStripSepratorNSE.Size = new Size(6, 20);
                m_ToolStripSepratorNSE.BackColor = Color.Black;
                m_ToolStripSepratorNSE.AutoSize = false;
                m_ToolStripSepratorMCXSX = new ToolStripSeparator();
                m_ToolStripSepratorMCXSX.Size = new Size(6, 20);
                m_ToolStripSepratorMCXSX.BackColor = Color.Black;
                m_ToolStripSepratorMCXSX.AutoSize = false;
                m_ToolStripSepratorUSDINR = new ToolStripSeparator();
                m_ToolStripSepratorUSDINR.Size = new Size(6, 20);
                m_ToolStripSepratorUSDINR.BackColor = Color.Black;
                m_ToolStripSepratorUSDINR.AutoSize = false;
                m_ToolStripSepratorGOLD = new ToolStripSeparator();
                m_ToolStripSepratorGOLD.Size = new Size(6, 20);
                m_ToolStripSepratorGOLD.BackColor = Color.Black;
                m_ToolStripSepratorGOLD.AutoSize = false;
                m_ToolStripSepratorCRUDE = new ToolStripSeparator();
                m_ToolStripSepratorCRUDE.Size = new Size(6, 20);
                m_ToolStripSepratorCRUDE.BackColor = Color.Black;
                m_ToolStripSepratorCRUDE.AutoSize = false;
                m_ToolStripSepratorBANKNIFTY = new ToolStripSeparator();
                m_ToolStripSepratorBANKNIFTY.Size = new Size(6, 20);
                m_ToolStripSepratorBANKNIFTY.BackColor = Color.Black;
                m_ToolStripSepratorBANKNIFTY.AutoSize = false;
                m_ToolStripSeprator10YGSecYield = new ToolStripSeparator();
                m_ToolStripSeprator10YGSecYield.Size = new Size(6, 20);
                m_ToolStripSeprator10YGSecYield.BackColor = Color.Black;
                m_ToolStripSeprator10YGSecYield.AutoSize = false;

                // Net-change image labels are fixed at 10 by 20 pixels with ImageScaling set to
                // None. An image assigned to one is drawn centred at its own size rather than
                // stretched to fit. No image is assigned here.
                m_LabelBSENetChangeImage = new ToolStripLabel();
                m_LabelBSENetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelBSENetChangeImage.AutoSize = false;
                m_LabelBSENetChangeImage.Size = new Size(10, 20);
                m_LabelBSENetChangeImage.BackColor = SystemColors.Control;
                m_LabelBSENetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;
                m_LabelMCXNetChangeImage = new ToolStripLabel();
                m_LabelMCXNetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelMCXNetChangeImage.AutoSize = false;
                m_LabelMCXNetChangeImage.Size = new Size(10, 20);
                m_LabelMCXNetChangeImage.BackColor = SystemColors.Control;
                m_LabelMCXNetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;
                m_LabelMCXSXNetChangeImage = new ToolStripLabel();
                m_LabelMCXSXNetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelMCXSXNetChangeImage.BackColor = SystemColors.Control;
                m_LabelMCXSXNetChangeImage.AutoSize = false;
                m_LabelMCXSXNetChangeImage.Size = new Size(10, 20);
                m_LabelMCXSXNetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;
                m_LabelNSENetChangeImage = new ToolStripLabel();
                m_LabelNSENetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelNSENetChangeImage.BackColor = SystemColors.Control;
                m_LabelNSENetChangeImage.AutoSize = false;
                m_LabelNSENetChangeImage.Size = new Size(10, 20);
                m_LabelNSENetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;

                // Creation order does not affect the menu. The position of each item in the
                // context menu comes only from the Add calls below.
                m_MenuItemNIFTY = new MenuItem("NIFTY 50", new EventHandler(m_MenuItemNIFTY_Click));

                m_LabelUSDINRNetChangeImage = new ToolStripLabel();
                m_LabelUSDINRNetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelUSDINRNetChangeImage.AutoSize = false;
                m_LabelUSDINRNetChangeImage.Size = new Size(10, 20);
                m_LabelUSDINRNetChangeImage.BackColor = SystemColors.Control;
                m_LabelUSDINRNetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;
                m_LabelGOLDNetChangeImage = new ToolStripLabel();
                m_LabelGOLDNetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelGOLDNetChangeImage.AutoSize = false;
                m_LabelGOLDNetChangeImage.Size = new Size(10, 20);
                m_LabelGOLDNetChangeImage.BackColor = SystemColors.Control;
                m_LabelGOLDNetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;
                m_LabelCRUDENetChangeImage = new ToolStripLabel();
                m_LabelCRUDENetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelCRUDENetChangeImage.AutoSize = false;
                m_LabelCRUDENetChangeImage.Size = new Size(10, 20);
                m_LabelCRUDENetChangeImage.BackColor = SystemColors.Control;
                m_LabelCRUDENetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;
                m_LabelBANKNIFTYNetChangeImage = new ToolStripLabel();
                m_LabelBANKNIFTYNetChangeImage.ImageScaling = ToolStripItemImageScaling.None;
                m_LabelBANKNIFTYNetChangeImage.AutoSize = false;
                m_LabelBANKNIFTYNetChangeImage.Size = new Size(10, 20);
                m_LabelBANKNIFTYNetChangeImage.BackColor = SystemColors.Control;
                m_LabelBANKNIFTYNetChangeImage.ImageAlign = ContentAlignment.MiddleCenter;
                // The 10Y G-SEC YIELD image label is configured exactly like the net-change image
                // labels, even though its field name drops the NetChange part.
                m_Label10YGSecYieldImage = new ToolStripLabel();
                m_Label10YGSecYieldImage.ImageScaling = ToolStripItemImageScaling.None;
                m_Label10YGSecYieldImage.AutoSize = false;
                m_Label10YGSecYieldImage.Size = new Size(10, 20);
                m_Label10YGSecYieldImage.BackColor = SystemColors.Control;
                m_Label10YGSecYieldImage.ImageAlign = ContentAlignment.MiddleCenter;

                // The USDINR caption reads "USDINR:", while its tool tip and menu item use
                // "USDINRCOMP".
                m_LabelUSDINR = new ToolStripLabel();
                m_LabelUSDINR.AutoSize = true;
                m_LabelUSDINR.Name = "m_LabelUSDINR";
                m_LabelUSDINR.IsLink = false;
                m_LabelUSDINR.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelUSDINR.BackColor = SystemColors.Control;
                m_LabelUSDINR.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonUSDINRValue = new ToolStripButton();
                m_ButtonUSDINRValue.AutoSize = false;
                m_ButtonUSDINRValue.Size = new Size(130, 20);
                m_ButtonUSDINRValue.Name = "m_ButtonUSDINRValue";
                m_ButtonUSDINRValue.Click += new EventHandler(ButtonUSDINRValue_Click);
                m_ButtonUSDINRValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonUSDINRValue.ToolTipText = "USDINRCOMP";
                m_ButtonUSDINRValue.Visible = false;
                m_ButtonUSDINRValue.TextAlign = ContentAlignment.MiddleCenter;

                m_MenuItemUSDINRCOMP = new MenuItem("USDINRCOMP", new EventHandler(m_MenuItemUSDINRCOMP_Click));

                // The NIFTY BANK group follows the same pattern, with a 140-pixel value button and
                // its own menu item.
                m_LabelBankNIFTY = new ToolStripLabel();
                m_LabelBankNIFTY.AutoSize = true;
                m_LabelBankNIFTY.Name = "m_LabelBankNIFTY";
                m_LabelBankNIFTY.IsLink = false;
                m_LabelBankNIFTY.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelBankNIFTY.BackColor = SystemColors.Control;
                m_LabelBankNIFTY.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonBankNIFTYValue = new ToolStripButton();
                m_ButtonBankNIFTYValue.AutoSize = false;
                m_ButtonBankNIFTYValue.Size = new Size(140, 20);
                m_ButtonBankNIFTYValue.Name = "m_ButtonBankNIFTYValue";
                m_ButtonBankNIFTYValue.Click += new EventHandler(ButtonBankNIFTYValue_Click);
                m_ButtonBankNIFTYValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonBankNIFTYValue.ToolTipText = "NIFTY BANK";
                m_ButtonBankNIFTYValue.Visible = false;
                m_ButtonBankNIFTYValue.TextAlign = ContentAlignment.MiddleCenter;

                m_MenuItemBANKNIFTY = new MenuItem("NIFTY BANK", new EventHandler(m_MenuItemBANKNIFTY_Click));

                // The 10Y G-SEC YIELD group is built like the other groups. Its caption, set
                // below, is the longest on the strip.
                m_Label10YGSecYield = new ToolStripLabel();
                m_Label10YGSecYield.AutoSize = true;
                m_Label10YGSecYield.Name = "m_LabelBankNIFTY";
                m_Label10YGSecYield.IsLink = false;
                m_Label10YGSecYield.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_Label10YGSecYield.BackColor = SystemColors.Control;
                m_Label10YGSecYield.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonBank10YGSecYield = new ToolStripButton();
                m_ButtonBank10YGSecYield.AutoSize = false;
                m_ButtonBank10YGSecYield.Size = new Size(140, 20);
                m_ButtonBank10YGSecYield.Name = "m_ButtonBankNIFTYValue";
                m_ButtonBank10YGSecYield.Click += new EventHandler(ButtonCCIL10YGSecYield_Click);
                m_ButtonBank10YGSecYield.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonBank10YGSecYield.ToolTipText = "10Y G-SEC YIELD";
                m_ButtonBank10YGSecYield.Visible = false;
                m_ButtonBank10YGSecYield.TextAlign = ContentAlignment.MiddleCenter;

                m_MenuItem10YGSecYield = new MenuItem("10Y G-SEC YIELD", new EventHandler(m_MenuItem10YGSecYield_Click));


                // GOLD has the widest value button on the strip, at 158 pixels.
                m_LabelCOMEXGOLD = new ToolStripLabel();
                m_LabelCOMEXGOLD.AutoSize = true;
                m_LabelCOMEXGOLD.Name = "m_LabelCOMEXGOLD";
                m_LabelCOMEXGOLD.IsLink = false;
                m_LabelCOMEXGOLD.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelCOMEXGOLD.BackColor = SystemColors.Control;
                m_LabelCOMEXGOLD.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonGOLDValue = new ToolStripButton();
                m_ButtonGOLDValue.AutoSize = false;
                m_ButtonGOLDValue.Size = new Size(158, 20);
                m_ButtonGOLDValue.Name = "m_ButtonGOLDValue";
                m_ButtonGOLDValue.Click += new EventHandler(ButtonGOLDValue_Click);
                m_ButtonGOLDValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonGOLDValue.ToolTipText = "GOLD";
                m_ButtonGOLDValue.Visible = false;
                m_ButtonGOLDValue.TextAlign = ContentAlignment.MiddleCenter;

                m_MenuItemCOMEXGOLD = new MenuItem("GOLD", new EventHandler(m_MenuItemCOMEXGOLD_Click));


                // The CRUDEOIL group's value button is the one handled by ButtonCRUDEValue_Click
                // at the end of this file.
                m_LabelNYMEXCRUDE = new ToolStripLabel();
                m_LabelNYMEXCRUDE.AutoSize = true;
                m_LabelNYMEXCRUDE.Name = "m_LabelNYMEXCRUDE";
                m_LabelNYMEXCRUDE.IsLink = false;
                m_LabelNYMEXCRUDE.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.World);
                m_LabelNYMEXCRUDE.BackColor = SystemColors.Control;
                m_LabelNYMEXCRUDE.TextAlign = ContentAlignment.MiddleLeft;
                m_ButtonCRUDEValue = new ToolStripButton();
                m_ButtonCRUDEValue.AutoSize = false;
                m_ButtonCRUDEValue.Size = new Size(140, 20);
                m_ButtonCRUDEValue.Name = "m_ButtonCRUDEValue";
                m_ButtonCRUDEValue.Click += new EventHandler(ButtonCRUDEValue_Click);
                m_ButtonCRUDEValue.Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.World);
                m_ButtonCRUDEValue.ToolTipText = "CRUDEOIL";
                m_ButtonCRUDEValue.Visible = false;
                m_ButtonCRUDEValue.TextAlign = ContentAlignment.MiddleCenter;

                m_MenuItemNYMEXCRUDE = new MenuItem("CRUDEOIL", new EventHandler(m_MenuItemNYMEXCRUDE_Click));

                //Set the label captions
                m_LabelBSE.Text = "SENSEX:";
                // Captions are set after all items exist. Each ends with a colon because the value
                // appears in the button placed right after it.
                m_LabelMCX.Text = "MCXCOMDEX:";
                m_LabelMCXSX.Text = "SX40:";
                m_LabelBankNIFTY.Text = "NIFTY BANK:";
                m_Label10YGSecYield.Text = "10Y G-SEC YIELD:";
                m_LabelNSE.Text = "NIFTY 50:";
                m_LabelUSDINR.Text = "USDINR:";
                m_LabelCOMEXGOLD.Text = "GOLD:";
                m_LabelNYMEXCRUDE.Text = "CRUDEOIL:";

                //Add the items to the context menu
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemSENSEX);
                // The menu order is SENSEX, NIFTY 50, MCXCOMDEX, SX40, USDINRCOMP, GOLD, CRUDEOIL,
                // NIFTY BANK, 10Y G-SEC YIELD. This is the same order as the groups on the strip,
                // so menu item N and group N refer to the same index.
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemNIFTY);
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemMCXCOMDEX);
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemMCXSX40);
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemUSDINRCOMP);
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemCOMEXGOLD);
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemNYMEXCRUDE);
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItemBANKNIFTY);
                m_ContextMenuIndexToolBar.MenuItems.Add(m_MenuItem10YGSecYield);
                
                //Add the items to the toolbar
                m_ToolStripIndexWatch.Items.Add(m_LabelNSENetChangeImage);
                // Items are drawn left to right in the order they are added. Each group goes in as
                // caption, value button, net-change image, then separator.
                m_ToolStripIndexWatch.Items.Add(m_LabelBSE);
                m_ToolStripIndexWatch.Items.Add(m_ButtonGarnoTecValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelBSENetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorBSE);
                m_ToolStripIndexWatch.Items.Add(m_LabelNSE);
                m_ToolStripIndexWatch.Items.Add(m_ButtonNSEIndexValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelNSENetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorNSE);
                m_ToolStripIndexWatch.Items.Add(m_LabelMCX);
                m_ToolStripIndexWatch.Items.Add(m_ButtonMCXIndexValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelMCXNetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorMCX);
                m_ToolStripIndexWatch.Items.Add(m_LabelMCXSX);
                m_ToolStripIndexWatch.Items.Add(m_ButtonMCXSXIndexValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelMCXSXNetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorMCXSX);
                m_ToolStripIndexWatch.Items.Add(m_LabelUSDINR);
                m_ToolStripIndexWatch.Items.Add(m_ButtonUSDINRValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelUSDINRNetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorUSDINR);
                m_ToolStripIndexWatch.Items.Add(m_LabelCOMEXGOLD);
                m_ToolStripIndexWatch.Items.Add(m_ButtonGOLDValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelGOLDNetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorGOLD);
                m_ToolStripIndexWatch.Items.Add(m_LabelNYMEXCRUDE);
                m_ToolStripIndexWatch.Items.Add(m_ButtonCRUDEValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelCRUDENetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorCRUDE);
                m_ToolStripIndexWatch.Items.Add(m_LabelBankNIFTY);
                m_ToolStripIndexWatch.Items.Add(m_ButtonBankNIFTYValue);
                m_ToolStripIndexWatch.Items.Add(m_LabelBANKNIFTYNetChangeImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSepratorBANKNIFTY);
                m_ToolStripIndexWatch.Items.Add(m_Label10YGSecYield);
                m_ToolStripIndexWatch.Items.Add(m_ButtonBank10YGSecYield);
                m_ToolStripIndexWatch.Items.Add(m_Label10YGSecYieldImage);
                m_ToolStripIndexWatch.Items.Add(m_ToolStripSeprator10YGSecYield);
                
                // Tool tips are turned on only when m_bShowToolBarToolTips is true and the strip's
                // DockingForm is null. If the flag is true but DockingForm is set, they are turned
                // off. This check runs once, at build time, so later changes to either value do
                // not take effect unless ShowItemToolTips is set again.
                if ((m_bShowToolBarToolTips == true) && (m_ToolStripIndexWatch.DockingForm == null))
                {
                    m_ToolStripIndexWatch.ShowItemToolTips = true;
                }
                else
                {
                    m_ToolStripIndexWatch.ShowItemToolTips = false;
                }
        }

        /// <summary>
        /// The handler is empty, so showing or hiding the strip triggers no work here even though
        /// it is subscribed during initialization.
        /// </summary>
        private void m_ToolStripIndexWatch_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns a click on the crude value button into a chart request. It derives a symbol from
        /// l_strNymexKey, builds a caption, and raises m_eventCallSelectChartIndex with the key, a
        /// count of 1, a flag of 1, the caption and "CompactChart".
        /// </summary>
        private void ButtonCRUDEValue_Click(object sender, EventArgs e)
        {
            string l_strUnderLyingScriptCode;
            string l_symbol = "";
            // The key is read from the field at click time, so whatever value it holds at that
            // moment is used.
            l_strUnderLyingScriptCode = l_strNymexKey;
            // An empty key skips symbol building, leaving the symbol as "" and the caption as the
            // title followed by " ETH". The empty key is still passed to the event if the button
            // has text. A null key passes this comparison and then throws NullReferenceException
            // in Substring.
            if (l_strUnderLyingScriptCode != "")
            {

                // Takes the characters at positions 12 to 13 and 15 to 17, skipping position 14,
                // and joins them with a space. For example, if positions 12 to 13 hold "AB" and 15
                // to 17 hold "CDE", the symbol is "AB CDE". The key must be at least 18 characters
                // long, or Substring throws ArgumentOutOfRangeException.
                l_symbol = l_strUnderLyingScriptCode.Substring(12, 2) + " " + l_strUnderLyingScriptCode.Substring(15, 3);
            }
            // Both values are kept as strings and parsed with int.Parse when the event is raised,
            // so each arrives as the integer 1.
            string l_strContracts = "1";
            string l_strlLastTradeOnly = "1";
            // No space is added between the title constant and the symbol, so any separator must
            // already be part of TERMINAL_NYMEX_CRUDOIL_CHART_TITLE. With the symbol "AB CDE", the
            // caption is that title followed by "AB CDE ETH".
            string l_strCaptionName =  TERMINAL_NYMEX_CRUDOIL_CHART_TITLE + l_symbol + " ETH";

            // The button is created with no text, so no chart is requested until other code sets
            // its Text. The event is raised directly, which relies on the subscription made in
            // InitilizeIndexWatchToolBar; "CompactChart" is passed as a fixed final argument.
            if (m_ButtonCRUDEValue.Text != "")
                this.m_eventCallSelectChartIndex(l_strUnderLyingScriptCode, int.Parse(l_strContracts), int.Parse(l_strlLastTradeOnly), l_strCaptionName, "CompactChart");
        }
    }
}
