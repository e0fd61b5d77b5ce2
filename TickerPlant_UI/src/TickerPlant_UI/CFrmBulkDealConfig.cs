/*
 * Lets the user view and edit bulk-deal thresholds held in a CBulkDealConfig: a minimum volume and
 * a minimum value for each exchange row in the Equity, F&O and Currency groups. The constructor
 * copies every field of the supplied config into its text box, and nothing is written back until
 * the OK path runs. That path starts from the OK button or from Enter in the form or any threshold
 * box. SetConfiguration parses each box, raises blanks or values below a floor up to that floor,
 * and stores the results in m_objBulkDealConfig. The config is then passed to every subscriber of
 * m_eventApplyBulkDealConfig and the form closes, while Cancel closes without reading any box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI {
	public class CFrmBulkDealConfig : System.Windows.Forms.Form {

		/// <summary>
		/// Callback signature for receiving the edited config; it types both the private delegate
		/// field and the public event below.
		/// </summary>
		public delegate void m_objApplyBulkDealConfig(CBulkDealConfig f_objBulkDealConfig);
		private m_objApplyBulkDealConfig m_delegateApplyBulkDealConfig;
		/// <summary>
		/// Explicit accessors forward subscribe and unsubscribe to m_delegateApplyBulkDealConfig,
		/// so that field is null until a handler is added and null again once the last one is
		/// removed. m_BtnOk_Click checks for this before invoking. Handlers must be attached before
		/// OK is pressed, because the form closes straight after the single invocation.
		/// </summary>
		public event m_objApplyBulkDealConfig m_eventApplyBulkDealConfig {
			add {
				m_delegateApplyBulkDealConfig += value;
			}
			remove {
				m_delegateApplyBulkDealConfig -= value;
			}
		}

		/// <summary>
		/// Config being edited: read once in the constructor to fill the boxes, overwritten field
		/// by field in SetConfiguration, then handed to subscribers.
		/// </summary>
		private CBulkDealConfig m_objBulkDealConfig;

		private System.ComponentModel.IContainer components;
		private FennoRel.CTickerPlantButton m_BtnOk;
		private FennoRel.CTickerPlantButton m_BtnCancel;
		private System.Windows.Forms.GroupBox m_TPGroupBoxEQ;
		private System.Windows.Forms.GroupBox m_TPMainGroupBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label m_TPlblNSEEQ;
		private System.Windows.Forms.Label m_TPlblBSEEQ;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValBSEEQ;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolBSEEQ;
		private System.Windows.Forms.Label m_TPlblValueEQ;
		private System.Windows.Forms.Label m_TPlblVolumeEQ;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValNSEEQ;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolNSEEQ;
		private System.Windows.Forms.GroupBox m_TPGroupBoxFAO;
		private System.Windows.Forms.Label m_TPlblValueFAO;
		private System.Windows.Forms.Label m_TPlblVolumeFAO;
		private System.Windows.Forms.Label m_TPlblMCXFAO;
		private System.Windows.Forms.Label m_TPlblNSEFAO;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValMCXFAO;
		/// <summary>
		/// The F&amp;O and currency volume boxes are disabled in InitializeComponent with designer
		/// text "1", so the user can only view them. The constructor still replaces that text with
		/// the stored volume, and SetConfiguration still reads and clamps it.
		/// </summary>
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolMCXFAO;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValNSEFAO;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolNSEFAO;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValMCXSXFAO;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolMCXSXFAO;
		private System.Windows.Forms.Label m_TPlblMCXSXFAO;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValNCDEXFAO;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolNCDEXFAO;
		private System.Windows.Forms.Label m_TPlblNCDEXFAO;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValNSECURFAO;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolNSECURFAO;
		private System.Windows.Forms.Label m_TPlblNSECURFAO;
		/// <summary>
		/// Unlike the other value boxes, the MCX-SX equity value uses the same numeric box type as
		/// the volume fields, and InitializeComponent sets no MaxLength on it or its volume
		/// partner.
		/// </summary>
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxValMCXSXEQ;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolMCXSXEQ;
		private System.Windows.Forms.Label m_TPlblMCXSXEQ;
		private System.Windows.Forms.GroupBox m_TPGroupBoxCurrency;
		private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolMCXSXDER;
		private System.Windows.Forms.Label m_TPlblMCXSXDer;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValMCXSXDER;

		public CFrmBulkDealConfig(CBulkDealConfig f_objBulkDealConfig) {			

			// Must run first, because it creates the text boxes that the following assignments
			// fill.
			InitializeComponent();

			m_objBulkDealConfig = f_objBulkDealConfig;

			m_TPTextBoxVolBSEEQ.Text = Convert.ToString(m_objBulkDealConfig.m_nBSEEQVolume);
			m_TPTextBoxValBSEEQ.Text = Convert.ToString(m_objBulkDealConfig.m_dBSEEQValue);
			m_TPTextBoxVolNSEEQ.Text = Convert.ToString(m_objBulkDealConfig.m_nNSEEQVolume);
			m_TPTextBoxValNSEEQ.Text = Convert.ToString(m_objBulkDealConfig.m_dNSEEQValue);
			m_TPTextBoxVolNSEFAO.Text = Convert.ToString(m_objBulkDealConfig.m_nNSEFAOVolume);
			m_TPTextBoxValNSEFAO.Text = Convert.ToString(m_objBulkDealConfig.m_dNSEFAOValue);
			m_TPTextBoxVolMCXFAO.Text = Convert.ToString(m_objBulkDealConfig.m_nMCXFAOVolume);
			m_TPTextBoxValMCXFAO.Text = Convert.ToString(m_objBulkDealConfig.m_dMCXFAOValue);
			m_TPTextBoxVolNCDEXFAO.Text = Convert.ToString(m_objBulkDealConfig.m_nNCDEXFAOVolume);
			m_TPTextBoxValNCDEXFAO.Text = Convert.ToString(m_objBulkDealConfig.m_dNCDEXFAOValue);
			m_TPTextBoxVolMCXSXFAO.Text = Convert.ToString(m_objBulkDealConfig.m_nMCXSXFAOVolume);
			m_TPTextBoxValMCXSXFAO.Text = Convert.ToString(m_objBulkDealConfig.m_dMCXSXFAOValue);
			m_TPTextBoxVolNSECURFAO.Text = Convert.ToString(m_objBulkDealConfig.m_nNSECURFAOVolume);
			m_TPTextBoxValNSECURFAO.Text = Convert.ToString(m_objBulkDealConfig.m_dNSECURFAOValue);
			m_TPTextBoxVolMCXSXEQ.Text = Convert.ToString(m_objBulkDealConfig.m_nMCXSXEQVolume);
			m_TPTextBoxValMCXSXEQ.Text = Convert.ToString(m_objBulkDealConfig.m_dMCXSXEQValue);
			m_TPTextBoxVolMCXSXDER.Text = Convert.ToString(m_objBulkDealConfig.m_nMCXSXDERVolume);
			m_TPTextBoxValMCXSXDER.Text = Convert.ToString(m_objBulkDealConfig.m_dMCXSXDERValue);

		}

		/// <summary>
		/// Validation and write-back happen before notification, so subscribers see the clamped
		/// values; the config is updated even when nobody is subscribed. Sender and e are never
		/// read, which is why the Enter handlers can pass null.
		/// </summary>
		private void m_BtnOk_Click(object sender, System.EventArgs e) {
			SetConfiguration();
			if (m_delegateApplyBulkDealConfig != null) {
				m_delegateApplyBulkDealConfig(m_objBulkDealConfig);
			}
			// Skipped if SetConfiguration throws, for example on non-numeric text, so the dialog
			// stays open in that case.
			Close();
		}

		/// <summary>
		/// Discards edits: no box is read and no subscriber is called.
		/// </summary>
		private void m_BtnCancel_Click(object sender, System.EventArgs e) {
			Close();
		}

		/// <summary>
		/// Reads all eighteen boxes in a fixed order and writes each result into the config. Every
		/// field follows the same three-way rule: blank or whitespace text gives the floor, a
		/// parsed number below the floor gives the floor, and anything else is stored as parsed.
		/// Volumes have a floor of 1, and value floors differ by group. Text that is not a number
		/// makes Convert throw; earlier fields are then already written and later ones are not.
		/// </summary>
		private void SetConfiguration() {

			// Example: "" or "   " gives 1, "0" or "-5" gives 1, "250" gives 250. The text is
			// parsed twice, once for the comparison and once to store.
			if(m_TPTextBoxVolBSEEQ.Text.Trim() == "") {
				m_objBulkDealConfig.m_nBSEEQVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolBSEEQ.Text) < 1) {
				m_objBulkDealConfig.m_nBSEEQVolume = 1;
			} else {
				m_objBulkDealConfig.m_nBSEEQVolume = Convert.ToInt32(m_TPTextBoxVolBSEEQ.Text);
			}

			// Equity value floor is 500000, shared by the BSE, NSE and MCX-SX equity rows:
			// "120000" becomes 500000, and "750000.5" is kept as 750000.5.
			if(m_TPTextBoxValBSEEQ.Text.Trim() == "") {
				m_objBulkDealConfig.m_dBSEEQValue = 500000;
			} else if(Convert.ToDouble(m_TPTextBoxValBSEEQ.Text) < 500000) {
				m_objBulkDealConfig.m_dBSEEQValue = 500000;
			} else {
				m_objBulkDealConfig.m_dBSEEQValue = Convert.ToDouble(m_TPTextBoxValBSEEQ.Text);
			}

			if(m_TPTextBoxVolNSEEQ.Text.Trim() == "") {
				m_objBulkDealConfig.m_nNSEEQVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolNSEEQ.Text) < 1) {
				m_objBulkDealConfig.m_nNSEEQVolume = 1;
			} else {
				m_objBulkDealConfig.m_nNSEEQVolume = Convert.ToInt32(m_TPTextBoxVolNSEEQ.Text);				
			}

			if(m_TPTextBoxValNSEEQ.Text.Trim() == "") {
				m_objBulkDealConfig.m_dNSEEQValue = 500000;
			} else if(Convert.ToDouble(m_TPTextBoxValNSEEQ.Text) < 500000) {
				m_objBulkDealConfig.m_dNSEEQValue = 500000;
			} else {
				m_objBulkDealConfig.m_dNSEEQValue = Convert.ToDouble(m_TPTextBoxValNSEEQ.Text);
			}

			if(m_TPTextBoxVolNSEFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_nNSEFAOVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolNSEFAO.Text) < 1) {
				m_objBulkDealConfig.m_nNSEFAOVolume = 1;
			} else {
				m_objBulkDealConfig.m_nNSEFAOVolume = Convert.ToInt32(m_TPTextBoxVolNSEFAO.Text);
			}

			// The F&O value floor for NSE, MCX, NCDEX and the MCX-SX derivatives row is 5000000,
			// so "4999999" is raised to 5000000.
			if(m_TPTextBoxValNSEFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_dNSEFAOValue = 5000000;
			} else if(Convert.ToDouble(m_TPTextBoxValNSEFAO.Text) < 5000000) {
				m_objBulkDealConfig.m_dNSEFAOValue = 5000000;
			} else {
				m_objBulkDealConfig.m_dNSEFAOValue = Convert.ToDouble(m_TPTextBoxValNSEFAO.Text);
			}

			if(m_TPTextBoxVolMCXFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_nMCXFAOVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolMCXFAO.Text) < 1) {
				m_objBulkDealConfig.m_nMCXFAOVolume = 1;
			} else {
				m_objBulkDealConfig.m_nMCXFAOVolume = Convert.ToInt32(m_TPTextBoxVolMCXFAO.Text);
			}

			if(m_TPTextBoxValMCXFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_dMCXFAOValue = 5000000;
			} else if(Convert.ToDouble(m_TPTextBoxValMCXFAO.Text) < 5000000) {
				m_objBulkDealConfig.m_dMCXFAOValue = 5000000;
			} else {
				m_objBulkDealConfig.m_dMCXFAOValue = Convert.ToDouble(m_TPTextBoxValMCXFAO.Text);
			}

			if(m_TPTextBoxVolNCDEXFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_nNCDEXFAOVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolNCDEXFAO.Text) < 1) {
				m_objBulkDealConfig.m_nNCDEXFAOVolume = 1;
			} else {
				m_objBulkDealConfig.m_nNCDEXFAOVolume = Convert.ToInt32(m_TPTextBoxVolNCDEXFAO.Text);
			}
			
			if(m_TPTextBoxValNCDEXFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_dNCDEXFAOValue = 5000000;
			} else if(Convert.ToDouble(m_TPTextBoxValNCDEXFAO.Text) < 5000000) {
				m_objBulkDealConfig.m_dNCDEXFAOValue = 5000000;
			} else {
				m_objBulkDealConfig.m_dNCDEXFAOValue = Convert.ToDouble(m_TPTextBoxValNCDEXFAO.Text);
			}

			// The MCX-SX equity pair is processed here among the F&O fields even though its boxes
			// sit in the Equity group. The order matters only for which fields are already written
			// when a later parse throws.
			if(m_TPTextBoxVolMCXSXEQ.Text.Trim() == "") {
				m_objBulkDealConfig.m_nMCXSXEQVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolMCXSXEQ.Text) < 1) {
				m_objBulkDealConfig.m_nMCXSXEQVolume = 1;
			} else {
				m_objBulkDealConfig.m_nMCXSXEQVolume = Convert.ToInt32(m_TPTextBoxVolMCXSXEQ.Text);
			}
			
			if(m_TPTextBoxValMCXSXEQ.Text.Trim() == "") {
				m_objBulkDealConfig.m_dMCXSXEQValue = 500000;
			} else if(Convert.ToDouble(m_TPTextBoxValMCXSXEQ.Text) < 500000) {
				m_objBulkDealConfig.m_dMCXSXEQValue = 500000;
			} else {
				m_objBulkDealConfig.m_dMCXSXEQValue = Convert.ToDouble(m_TPTextBoxValMCXSXEQ.Text);
			}

			if(m_TPTextBoxVolMCXSXDER.Text.Trim() == "") {
				m_objBulkDealConfig.m_nMCXSXDERVolume = 1;
			} else if (Convert.ToInt32(m_TPTextBoxVolMCXSXDER.Text) < 1) {
				m_objBulkDealConfig.m_nMCXSXDERVolume = 1;
			} else {
				m_objBulkDealConfig.m_nMCXSXDERVolume = Convert.ToInt32(m_TPTextBoxVolMCXSXDER.Text);
			}

			if(m_TPTextBoxValMCXSXDER.Text.Trim() == "") {
				m_objBulkDealConfig.m_dMCXSXDERValue = 5000000;
			} else if(Convert.ToDouble(m_TPTextBoxValMCXSXDER.Text) < 5000000) {
				m_objBulkDealConfig.m_dMCXSXDERValue = 5000000;
			} else {
				m_objBulkDealConfig.m_dMCXSXDERValue = Convert.ToDouble(m_TPTextBoxValMCXSXDER.Text);
			}

			if(m_TPTextBoxVolMCXSXFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_nMCXSXFAOVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolMCXSXFAO.Text) < 1) {
				m_objBulkDealConfig.m_nMCXSXFAOVolume = 1;
			} else {
				m_objBulkDealConfig.m_nMCXSXFAOVolume = Convert.ToInt32(m_TPTextBoxVolMCXSXFAO.Text);
			}
			
			// The two Currency-group rows, MCX-SX and NSE-CUR, use a lower value floor of 4000000:
			// "3500000" becomes 4000000, and "4200000" is kept.
			if(m_TPTextBoxValMCXSXFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_dMCXSXFAOValue = 4000000;
			} else if(Convert.ToDouble(m_TPTextBoxValMCXSXFAO.Text) < 4000000) {
				m_objBulkDealConfig.m_dMCXSXFAOValue = 4000000;
			} else {
				m_objBulkDealConfig.m_dMCXSXFAOValue = Convert.ToDouble(m_TPTextBoxValMCXSXFAO.Text);
			}

			if(m_TPTextBoxVolNSECURFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_nNSECURFAOVolume = 1;
			} else if(Convert.ToInt32(m_TPTextBoxVolNSECURFAO.Text) < 1) {
				m_objBulkDealConfig.m_nNSECURFAOVolume = 1;
			} else {
				m_objBulkDealConfig.m_nNSECURFAOVolume = Convert.ToInt32(m_TPTextBoxVolNSECURFAO.Text);
			}
			
			if(m_TPTextBoxValNSECURFAO.Text.Trim() == "") {
				m_objBulkDealConfig.m_dNSECURFAOValue = 4000000;
			} else if(Convert.ToDouble(m_TPTextBoxValNSECURFAO.Text) < 4000000) {
				m_objBulkDealConfig.m_dNSECURFAOValue = 4000000;
			} else {
				m_objBulkDealConfig.m_dNSECURFAOValue = Convert.ToDouble(m_TPTextBoxValNSECURFAO.Text);
			}
		}

		/// <summary>
		/// A form's KeyDown is raised only while the form itself has focus unless KeyPreview is
		/// set, which InitializeComponent does not do. Enter typed inside a text box is therefore
		/// handled by the per-box handlers below.
		/// </summary>
		private void CFrmBulkDealConfig_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				this.m_BtnOk_Click(null,null);
			}
		}

		/// <summary>
		/// Every text box gets a handler of this shape, so Enter in any box commits the whole form
		/// exactly as OK does, validating all fields, not just this one. Disabled boxes cannot take
		/// focus, so their handlers do not fire while they stay disabled.
		/// </summary>
		private void m_TPTextBoxVolBSEEQ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValBSEEQ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolNSEEQ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValNSEEQ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolNSEFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValNSEFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolMCXFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValMCXFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolNCDEXFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValNCDEXFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolMCXSXFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValMCXSXFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolNSECURFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValNSECURFAO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolMCXSXEQ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValMCXSXEQ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxVolMCXSXDER_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		private void m_TPTextBoxValMCXSXDER_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				m_BtnOk_Click(null,null);
			}
		}

		/// <summary>
		/// components is released only on an explicit dispose and only when it is not null;
		/// base.Dispose then disposes the form and its child controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout: Equity, F&amp;O, Currency and button group boxes inside one main
		/// group, with layout suspended while children are added. It also wires each box's KeyDown
		/// and the OK and Cancel Click handlers. TabIndex is per container, so the MCX-SX
		/// derivatives value box at 402 comes last within the F&amp;O group. Volume boxes get
		/// MaxLength 6 and value boxes 9, except the MCX-SX equity pair and the MCX-SX derivatives
		/// volume box, which get none.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBulkDealConfig));
			this.m_TPGroupBoxEQ = new System.Windows.Forms.GroupBox();
			this.m_TPTextBoxValMCXSXEQ = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPTextBoxVolMCXSXEQ = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPlblMCXSXEQ = new System.Windows.Forms.Label();
			this.m_TPTextBoxValNSEEQ = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPTextBoxVolNSEEQ = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPlblValueEQ = new System.Windows.Forms.Label();
			this.m_TPlblVolumeEQ = new System.Windows.Forms.Label();
			this.m_TPTextBoxValBSEEQ = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPTextBoxVolBSEEQ = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPlblNSEEQ = new System.Windows.Forms.Label();
			this.m_TPlblBSEEQ = new System.Windows.Forms.Label();
			this.m_TPMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_TPGroupBoxCurrency = new System.Windows.Forms.GroupBox();
			this.m_TPTextBoxValNSECURFAO = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPlblMCXSXFAO = new System.Windows.Forms.Label();
			this.m_TPTextBoxValMCXSXFAO = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPTextBoxVolNSECURFAO = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPlblNSECURFAO = new System.Windows.Forms.Label();
			this.m_TPTextBoxVolMCXSXFAO = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPGroupBoxFAO = new System.Windows.Forms.GroupBox();
			this.m_TPTextBoxVolMCXSXDER = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPlblMCXSXDer = new System.Windows.Forms.Label();
			this.m_TPTextBoxValNCDEXFAO = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPTextBoxVolNCDEXFAO = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPlblNCDEXFAO = new System.Windows.Forms.Label();
			this.m_TPTextBoxValMCXFAO = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPTextBoxVolMCXFAO = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPTextBoxValNSEFAO = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPTextBoxVolNSEFAO = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPlblValueFAO = new System.Windows.Forms.Label();
			this.m_TPlblVolumeFAO = new System.Windows.Forms.Label();
			this.m_TPlblMCXFAO = new System.Windows.Forms.Label();
			this.m_TPlblNSEFAO = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_BtnCancel = new FennoRel.CTickerPlantButton();
			this.m_BtnOk = new FennoRel.CTickerPlantButton();
			this.m_TPTextBoxValMCXSXDER = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPGroupBoxEQ.SuspendLayout();
			this.m_TPMainGroupBox.SuspendLayout();
			this.m_TPGroupBoxCurrency.SuspendLayout();
			this.m_TPGroupBoxFAO.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TPGroupBoxEQ
			// 
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPTextBoxValMCXSXEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPTextBoxVolMCXSXEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPlblMCXSXEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPTextBoxValNSEEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPTextBoxVolNSEEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPlblValueEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPlblVolumeEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPTextBoxValBSEEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPTextBoxVolBSEEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPlblNSEEQ);
			this.m_TPGroupBoxEQ.Controls.Add(this.m_TPlblBSEEQ);
			this.m_TPGroupBoxEQ.Location = new System.Drawing.Point(4, 13);
			this.m_TPGroupBoxEQ.Name = "m_TPGroupBoxEQ";
			this.m_TPGroupBoxEQ.Size = new System.Drawing.Size(195, 96);
			this.m_TPGroupBoxEQ.TabIndex = 200;
			this.m_TPGroupBoxEQ.TabStop = false;
			this.m_TPGroupBoxEQ.Text = "Equity";
			// 
			// m_TPTextBoxValMCXSXEQ
			// 
			this.m_TPTextBoxValMCXSXEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValMCXSXEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValMCXSXEQ.Location = new System.Drawing.Point(128, 69);
			this.m_TPTextBoxValMCXSXEQ.Name = "m_TPTextBoxValMCXSXEQ";
			this.m_TPTextBoxValMCXSXEQ.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValMCXSXEQ.TabIndex = 12;
			this.m_TPTextBoxValMCXSXEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValMCXSXEQ_KeyDown);
			// 
			// m_TPTextBoxVolMCXSXEQ
			// 
			this.m_TPTextBoxVolMCXSXEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolMCXSXEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolMCXSXEQ.Location = new System.Drawing.Point(65, 69);
			this.m_TPTextBoxVolMCXSXEQ.Name = "m_TPTextBoxVolMCXSXEQ";
			this.m_TPTextBoxVolMCXSXEQ.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolMCXSXEQ.TabIndex = 11;
			this.m_TPTextBoxVolMCXSXEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolMCXSXEQ_KeyDown);
			// 
			// m_TPlblMCXSXEQ
			// 
			this.m_TPlblMCXSXEQ.AutoSize = true;
			this.m_TPlblMCXSXEQ.Location = new System.Drawing.Point(8, 74);
			this.m_TPlblMCXSXEQ.Name = "m_TPlblMCXSXEQ";
			this.m_TPlblMCXSXEQ.Size = new System.Drawing.Size(47, 13);
			this.m_TPlblMCXSXEQ.TabIndex = 10;
			this.m_TPlblMCXSXEQ.Text = "MCX-SX";
			// 
			// m_TPTextBoxValNSEEQ
			// 
			this.m_TPTextBoxValNSEEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValNSEEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValNSEEQ.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValNSEEQ.Location = new System.Drawing.Point(128, 46);
			this.m_TPTextBoxValNSEEQ.MaxLength = 9;
			this.m_TPTextBoxValNSEEQ.Name = "m_TPTextBoxValNSEEQ";
			this.m_TPTextBoxValNSEEQ.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValNSEEQ.TabIndex = 3;
			this.m_TPTextBoxValNSEEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValNSEEQ_KeyDown);
			// 
			// m_TPTextBoxVolNSEEQ
			// 
			this.m_TPTextBoxVolNSEEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolNSEEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolNSEEQ.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxVolNSEEQ.Location = new System.Drawing.Point(65, 46);
			this.m_TPTextBoxVolNSEEQ.MaxLength = 6;
			this.m_TPTextBoxVolNSEEQ.Name = "m_TPTextBoxVolNSEEQ";
			this.m_TPTextBoxVolNSEEQ.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolNSEEQ.TabIndex = 2;
			this.m_TPTextBoxVolNSEEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolNSEEQ_KeyDown);
			// 
			// m_TPlblValueEQ
			// 
			this.m_TPlblValueEQ.AutoSize = true;
			this.m_TPlblValueEQ.Location = new System.Drawing.Point(133, 8);
			this.m_TPlblValueEQ.Name = "m_TPlblValueEQ";
			this.m_TPlblValueEQ.Size = new System.Drawing.Size(49, 13);
			this.m_TPlblValueEQ.TabIndex = 9;
			this.m_TPlblValueEQ.Text = "Value >=";
			// 
			// m_TPlblVolumeEQ
			// 
			this.m_TPlblVolumeEQ.AutoSize = true;
			this.m_TPlblVolumeEQ.Location = new System.Drawing.Point(63, 8);
			this.m_TPlblVolumeEQ.Name = "m_TPlblVolumeEQ";
			this.m_TPlblVolumeEQ.Size = new System.Drawing.Size(57, 13);
			this.m_TPlblVolumeEQ.TabIndex = 8;
			this.m_TPlblVolumeEQ.Text = "Volume >=";
			// 
			// m_TPTextBoxValBSEEQ
			// 
			this.m_TPTextBoxValBSEEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValBSEEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValBSEEQ.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValBSEEQ.Location = new System.Drawing.Point(128, 23);
			this.m_TPTextBoxValBSEEQ.MaxLength = 9;
			this.m_TPTextBoxValBSEEQ.Name = "m_TPTextBoxValBSEEQ";
			this.m_TPTextBoxValBSEEQ.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValBSEEQ.TabIndex = 1;
			this.m_TPTextBoxValBSEEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValBSEEQ_KeyDown);
			// 
			// m_TPTextBoxVolBSEEQ
			// 
			this.m_TPTextBoxVolBSEEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolBSEEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolBSEEQ.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxVolBSEEQ.Location = new System.Drawing.Point(65, 23);
			this.m_TPTextBoxVolBSEEQ.MaxLength = 6;
			this.m_TPTextBoxVolBSEEQ.Name = "m_TPTextBoxVolBSEEQ";
			this.m_TPTextBoxVolBSEEQ.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolBSEEQ.TabIndex = 0;
			this.m_TPTextBoxVolBSEEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolBSEEQ_KeyDown);
			// 
			// m_TPlblNSEEQ
			// 
			this.m_TPlblNSEEQ.AutoSize = true;
			this.m_TPlblNSEEQ.Location = new System.Drawing.Point(9, 52);
			this.m_TPlblNSEEQ.Name = "m_TPlblNSEEQ";
			this.m_TPlblNSEEQ.Size = new System.Drawing.Size(29, 13);
			this.m_TPlblNSEEQ.TabIndex = 1;
			this.m_TPlblNSEEQ.Text = "NSE";
			// 
			// m_TPlblBSEEQ
			// 
			this.m_TPlblBSEEQ.AutoSize = true;
			this.m_TPlblBSEEQ.Location = new System.Drawing.Point(9, 28);
			this.m_TPlblBSEEQ.Name = "m_TPlblBSEEQ";
			this.m_TPlblBSEEQ.Size = new System.Drawing.Size(28, 13);
			this.m_TPlblBSEEQ.TabIndex = 0;
			this.m_TPlblBSEEQ.Text = "BSE";
			// 
			// m_TPMainGroupBox
			// 
			this.m_TPMainGroupBox.Controls.Add(this.m_TPGroupBoxCurrency);
			this.m_TPMainGroupBox.Controls.Add(this.m_TPGroupBoxFAO);
			this.m_TPMainGroupBox.Controls.Add(this.groupBox3);
			this.m_TPMainGroupBox.Controls.Add(this.m_TPGroupBoxEQ);
			this.m_TPMainGroupBox.Location = new System.Drawing.Point(3, 1);
			this.m_TPMainGroupBox.Name = "m_TPMainGroupBox";
			this.m_TPMainGroupBox.Size = new System.Drawing.Size(203, 352);
			this.m_TPMainGroupBox.TabIndex = 100;
			this.m_TPMainGroupBox.TabStop = false;
			this.m_TPMainGroupBox.Text = "Set Deal Volume && Deal Value";
			// 
			// m_TPGroupBoxCurrency
			// 
			this.m_TPGroupBoxCurrency.Controls.Add(this.m_TPTextBoxValNSECURFAO);
			this.m_TPGroupBoxCurrency.Controls.Add(this.m_TPlblMCXSXFAO);
			this.m_TPGroupBoxCurrency.Controls.Add(this.m_TPTextBoxValMCXSXFAO);
			this.m_TPGroupBoxCurrency.Controls.Add(this.m_TPTextBoxVolNSECURFAO);
			this.m_TPGroupBoxCurrency.Controls.Add(this.m_TPlblNSECURFAO);
			this.m_TPGroupBoxCurrency.Controls.Add(this.m_TPTextBoxVolMCXSXFAO);
			this.m_TPGroupBoxCurrency.Location = new System.Drawing.Point(9, 244);
			this.m_TPGroupBoxCurrency.Name = "m_TPGroupBoxCurrency";
			this.m_TPGroupBoxCurrency.Size = new System.Drawing.Size(188, 69);
			this.m_TPGroupBoxCurrency.TabIndex = 401;
			this.m_TPGroupBoxCurrency.TabStop = false;
			this.m_TPGroupBoxCurrency.Text = "Currency";
			// 
			// m_TPTextBoxValNSECURFAO
			// 
			this.m_TPTextBoxValNSECURFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValNSECURFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValNSECURFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValNSECURFAO.Location = new System.Drawing.Point(125, 37);
			this.m_TPTextBoxValNSECURFAO.MaxLength = 9;
			this.m_TPTextBoxValNSECURFAO.Name = "m_TPTextBoxValNSECURFAO";
			this.m_TPTextBoxValNSECURFAO.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValNSECURFAO.TabIndex = 13;
			this.m_TPTextBoxValNSECURFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValNSECURFAO_KeyDown);
			// 
			// m_TPlblMCXSXFAO
			// 
			this.m_TPlblMCXSXFAO.AutoSize = true;
			this.m_TPlblMCXSXFAO.Location = new System.Drawing.Point(5, 16);
			this.m_TPlblMCXSXFAO.Name = "m_TPlblMCXSXFAO";
			this.m_TPlblMCXSXFAO.Size = new System.Drawing.Size(47, 13);
			this.m_TPlblMCXSXFAO.TabIndex = 19;
			this.m_TPlblMCXSXFAO.Text = "MCX-SX";
			// 
			// m_TPTextBoxValMCXSXFAO
			// 
			this.m_TPTextBoxValMCXSXFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValMCXSXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValMCXSXFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValMCXSXFAO.Location = new System.Drawing.Point(125, 10);
			this.m_TPTextBoxValMCXSXFAO.MaxLength = 9;
			this.m_TPTextBoxValMCXSXFAO.Name = "m_TPTextBoxValMCXSXFAO";
			this.m_TPTextBoxValMCXSXFAO.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValMCXSXFAO.TabIndex = 11;
			this.m_TPTextBoxValMCXSXFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValMCXSXFAO_KeyDown);
			// 
			// m_TPTextBoxVolNSECURFAO
			// 
			this.m_TPTextBoxVolNSECURFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolNSECURFAO.Enabled = false;
			this.m_TPTextBoxVolNSECURFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolNSECURFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxVolNSECURFAO.Location = new System.Drawing.Point(63, 37);
			this.m_TPTextBoxVolNSECURFAO.MaxLength = 6;
			this.m_TPTextBoxVolNSECURFAO.Name = "m_TPTextBoxVolNSECURFAO";
			this.m_TPTextBoxVolNSECURFAO.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolNSECURFAO.TabIndex = 12;
			this.m_TPTextBoxVolNSECURFAO.Text = "1";
			this.m_TPTextBoxVolNSECURFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolNSECURFAO_KeyDown);
			// 
			// m_TPlblNSECURFAO
			// 
			this.m_TPlblNSECURFAO.AutoSize = true;
			this.m_TPlblNSECURFAO.Location = new System.Drawing.Point(6, 40);
			this.m_TPlblNSECURFAO.Name = "m_TPlblNSECURFAO";
			this.m_TPlblNSECURFAO.Size = new System.Drawing.Size(55, 13);
			this.m_TPlblNSECURFAO.TabIndex = 22;
			this.m_TPlblNSECURFAO.Text = "NSE-CUR";
			// 
			// m_TPTextBoxVolMCXSXFAO
			// 
			this.m_TPTextBoxVolMCXSXFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolMCXSXFAO.Enabled = false;
			this.m_TPTextBoxVolMCXSXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolMCXSXFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxVolMCXSXFAO.Location = new System.Drawing.Point(62, 9);
			this.m_TPTextBoxVolMCXSXFAO.MaxLength = 6;
			this.m_TPTextBoxVolMCXSXFAO.Name = "m_TPTextBoxVolMCXSXFAO";
			this.m_TPTextBoxVolMCXSXFAO.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolMCXSXFAO.TabIndex = 10;
			this.m_TPTextBoxVolMCXSXFAO.Text = "1";
			this.m_TPTextBoxVolMCXSXFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolMCXSXFAO_KeyDown);
			// 
			// m_TPGroupBoxFAO
			// 
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxValMCXSXDER);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxVolMCXSXDER);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPlblMCXSXDer);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxValNCDEXFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxVolNCDEXFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPlblNCDEXFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxValMCXFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxVolMCXFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxValNSEFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPTextBoxVolNSEFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPlblValueFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPlblVolumeFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPlblMCXFAO);
			this.m_TPGroupBoxFAO.Controls.Add(this.m_TPlblNSEFAO);
			this.m_TPGroupBoxFAO.Location = new System.Drawing.Point(4, 113);
			this.m_TPGroupBoxFAO.Name = "m_TPGroupBoxFAO";
			this.m_TPGroupBoxFAO.Size = new System.Drawing.Size(195, 125);
			this.m_TPGroupBoxFAO.TabIndex = 300;
			this.m_TPGroupBoxFAO.TabStop = false;
			this.m_TPGroupBoxFAO.Text = "F&&O";
			// 
			// m_TPTextBoxVolMCXSXDER
			// 
			this.m_TPTextBoxVolMCXSXDER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolMCXSXDER.Enabled = false;
			this.m_TPTextBoxVolMCXSXDER.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolMCXSXDER.Location = new System.Drawing.Point(65, 96);
			this.m_TPTextBoxVolMCXSXDER.Name = "m_TPTextBoxVolMCXSXDER";
			this.m_TPTextBoxVolMCXSXDER.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolMCXSXDER.TabIndex = 18;
			this.m_TPTextBoxVolMCXSXDER.Text = "1";
			this.m_TPTextBoxVolMCXSXDER.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolMCXSXDER_KeyDown);
			// 
			// m_TPlblMCXSXDer
			// 
			this.m_TPlblMCXSXDer.AutoSize = true;
			this.m_TPlblMCXSXDer.Location = new System.Drawing.Point(10, 100);
			this.m_TPlblMCXSXDer.Name = "m_TPlblMCXSXDer";
			this.m_TPlblMCXSXDer.Size = new System.Drawing.Size(47, 13);
			this.m_TPlblMCXSXDer.TabIndex = 17;
			this.m_TPlblMCXSXDer.Text = "MCX-SX";
			// 
			// m_TPTextBoxValNCDEXFAO
			// 
			this.m_TPTextBoxValNCDEXFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValNCDEXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValNCDEXFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValNCDEXFAO.Location = new System.Drawing.Point(128, 72);
			this.m_TPTextBoxValNCDEXFAO.MaxLength = 9;
			this.m_TPTextBoxValNCDEXFAO.Name = "m_TPTextBoxValNCDEXFAO";
			this.m_TPTextBoxValNCDEXFAO.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValNCDEXFAO.TabIndex = 9;
			this.m_TPTextBoxValNCDEXFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValNCDEXFAO_KeyDown);
			// 
			// m_TPTextBoxVolNCDEXFAO
			// 
			this.m_TPTextBoxVolNCDEXFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolNCDEXFAO.Enabled = false;
			this.m_TPTextBoxVolNCDEXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolNCDEXFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxVolNCDEXFAO.Location = new System.Drawing.Point(65, 72);
			this.m_TPTextBoxVolNCDEXFAO.MaxLength = 6;
			this.m_TPTextBoxVolNCDEXFAO.Name = "m_TPTextBoxVolNCDEXFAO";
			this.m_TPTextBoxVolNCDEXFAO.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolNCDEXFAO.TabIndex = 8;
			this.m_TPTextBoxVolNCDEXFAO.Text = "1";
			this.m_TPTextBoxVolNCDEXFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolNCDEXFAO_KeyDown);
			// 
			// m_TPlblNCDEXFAO
			// 
			this.m_TPlblNCDEXFAO.AutoSize = true;
			this.m_TPlblNCDEXFAO.Location = new System.Drawing.Point(9, 76);
			this.m_TPlblNCDEXFAO.Name = "m_TPlblNCDEXFAO";
			this.m_TPlblNCDEXFAO.Size = new System.Drawing.Size(44, 13);
			this.m_TPlblNCDEXFAO.TabIndex = 16;
			this.m_TPlblNCDEXFAO.Text = "NCDEX";
			// 
			// m_TPTextBoxValMCXFAO
			// 
			this.m_TPTextBoxValMCXFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValMCXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValMCXFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValMCXFAO.Location = new System.Drawing.Point(128, 49);
			this.m_TPTextBoxValMCXFAO.MaxLength = 9;
			this.m_TPTextBoxValMCXFAO.Name = "m_TPTextBoxValMCXFAO";
			this.m_TPTextBoxValMCXFAO.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValMCXFAO.TabIndex = 7;
			this.m_TPTextBoxValMCXFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValMCXFAO_KeyDown);
			// 
			// m_TPTextBoxVolMCXFAO
			// 
			this.m_TPTextBoxVolMCXFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolMCXFAO.Enabled = false;
			this.m_TPTextBoxVolMCXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolMCXFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxVolMCXFAO.Location = new System.Drawing.Point(65, 49);
			this.m_TPTextBoxVolMCXFAO.MaxLength = 6;
			this.m_TPTextBoxVolMCXFAO.Name = "m_TPTextBoxVolMCXFAO";
			this.m_TPTextBoxVolMCXFAO.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolMCXFAO.TabIndex = 6;
			this.m_TPTextBoxVolMCXFAO.Text = "1";
			this.m_TPTextBoxVolMCXFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolMCXFAO_KeyDown);
			// 
			// m_TPTextBoxValNSEFAO
			// 
			this.m_TPTextBoxValNSEFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValNSEFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValNSEFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValNSEFAO.Location = new System.Drawing.Point(128, 26);
			this.m_TPTextBoxValNSEFAO.MaxLength = 9;
			this.m_TPTextBoxValNSEFAO.Name = "m_TPTextBoxValNSEFAO";
			this.m_TPTextBoxValNSEFAO.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValNSEFAO.TabIndex = 5;
			this.m_TPTextBoxValNSEFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValNSEFAO_KeyDown);
			// 
			// m_TPTextBoxVolNSEFAO
			// 
			this.m_TPTextBoxVolNSEFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxVolNSEFAO.Enabled = false;
			this.m_TPTextBoxVolNSEFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxVolNSEFAO.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxVolNSEFAO.Location = new System.Drawing.Point(65, 26);
			this.m_TPTextBoxVolNSEFAO.MaxLength = 6;
			this.m_TPTextBoxVolNSEFAO.Name = "m_TPTextBoxVolNSEFAO";
			this.m_TPTextBoxVolNSEFAO.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxVolNSEFAO.TabIndex = 4;
			this.m_TPTextBoxVolNSEFAO.Text = "1";
			this.m_TPTextBoxVolNSEFAO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolNSEFAO_KeyDown);
			// 
			// m_TPlblValueFAO
			// 
			this.m_TPlblValueFAO.AutoSize = true;
			this.m_TPlblValueFAO.Location = new System.Drawing.Point(132, 9);
			this.m_TPlblValueFAO.Name = "m_TPlblValueFAO";
			this.m_TPlblValueFAO.Size = new System.Drawing.Size(43, 13);
			this.m_TPlblValueFAO.TabIndex = 9;
			this.m_TPlblValueFAO.Text = "Value >";
			// 
			// m_TPlblVolumeFAO
			// 
			this.m_TPlblVolumeFAO.AutoSize = true;
			this.m_TPlblVolumeFAO.Location = new System.Drawing.Point(64, 9);
			this.m_TPlblVolumeFAO.Name = "m_TPlblVolumeFAO";
			this.m_TPlblVolumeFAO.Size = new System.Drawing.Size(51, 13);
			this.m_TPlblVolumeFAO.TabIndex = 8;
			this.m_TPlblVolumeFAO.Text = "Volume >";
			// 
			// m_TPlblMCXFAO
			// 
			this.m_TPlblMCXFAO.AutoSize = true;
			this.m_TPlblMCXFAO.Location = new System.Drawing.Point(9, 53);
			this.m_TPlblMCXFAO.Name = "m_TPlblMCXFAO";
			this.m_TPlblMCXFAO.Size = new System.Drawing.Size(30, 13);
			this.m_TPlblMCXFAO.TabIndex = 1;
			this.m_TPlblMCXFAO.Text = "MCX";
			// 
			// m_TPlblNSEFAO
			// 
			this.m_TPlblNSEFAO.AutoSize = true;
			this.m_TPlblNSEFAO.Location = new System.Drawing.Point(9, 29);
			this.m_TPlblNSEFAO.Name = "m_TPlblNSEFAO";
			this.m_TPlblNSEFAO.Size = new System.Drawing.Size(29, 13);
			this.m_TPlblNSEFAO.TabIndex = 0;
			this.m_TPlblNSEFAO.Text = "NSE";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.m_BtnCancel);
			this.groupBox3.Controls.Add(this.m_BtnOk);
			this.groupBox3.Location = new System.Drawing.Point(9, 310);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(190, 32);
			this.groupBox3.TabIndex = 400;
			this.groupBox3.TabStop = false;
			// 
			// m_BtnCancel
			// 
			this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnCancel.Location = new System.Drawing.Point(132, 9);
			this.m_BtnCancel.Name = "m_BtnCancel";
			this.m_BtnCancel.Size = new System.Drawing.Size(52, 20);
			this.m_BtnCancel.TabIndex = 15;
			this.m_BtnCancel.Text = "&Cancel";
			this.m_BtnCancel.UseVisualStyleBackColor = true;
			this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
			// 
			// m_BtnOk
			// 
			this.m_BtnOk.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnOk.Location = new System.Drawing.Point(89, 9);
			this.m_BtnOk.Name = "m_BtnOk";
			this.m_BtnOk.Size = new System.Drawing.Size(36, 20);
			this.m_BtnOk.TabIndex = 14;
			this.m_BtnOk.Text = "&OK";
			this.m_BtnOk.UseVisualStyleBackColor = true;
			this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
			// 
			// m_TPTextBoxValMCXSXDER
			// 
			this.m_TPTextBoxValMCXSXDER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxValMCXSXDER.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxValMCXSXDER.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPTextBoxValMCXSXDER.Location = new System.Drawing.Point(128, 96);
			this.m_TPTextBoxValMCXSXDER.MaxLength = 9;
			this.m_TPTextBoxValMCXSXDER.Name = "m_TPTextBoxValMCXSXDER";
			this.m_TPTextBoxValMCXSXDER.Size = new System.Drawing.Size(58, 21);
			this.m_TPTextBoxValMCXSXDER.TabIndex = 402;
			this.m_TPTextBoxValMCXSXDER.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValMCXSXDER_KeyDown);
			// 
			// CFrmBulkDealConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(210, 356);
			this.Controls.Add(this.m_TPMainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmBulkDealConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bulk Deal Configuration";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBulkDealConfig_KeyDown);
			this.m_TPGroupBoxEQ.ResumeLayout(false);
			this.m_TPGroupBoxEQ.PerformLayout();
			this.m_TPMainGroupBox.ResumeLayout(false);
			this.m_TPGroupBoxCurrency.ResumeLayout(false);
			this.m_TPGroupBoxCurrency.PerformLayout();
			this.m_TPGroupBoxFAO.ResumeLayout(false);
			this.m_TPGroupBoxFAO.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
