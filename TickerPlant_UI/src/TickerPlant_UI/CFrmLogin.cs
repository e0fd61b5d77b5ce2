/*
 * A login window that checks a user name and password, optionally a new password pair or a time
 * zone with a daylight offset, stores them as ASCII byte arrays behind public properties, hides
 * itself and raises m_eventLoginProcess so the host can go on with the login. Three group boxes
 * share the window (login, change password, time zone), and button handlers switch which one is
 * visible. Load first prefills the fields from a one-shot temporary struct file, which it then
 * deletes. Failing that, it prefills from a saved login file whose password bytes are passed
 * through m_eventUnCompressData. Enter in a text box routes to the login or OK path of its panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.CodeDom;

using TickerPlant_Common;
using FennoRel;
	
namespace TickerPlant_UI
{
	public class CFrmLogin : System.Windows.Forms.Form
	{
        /// <summary>
        /// Passed to CErrorLog.WriteLog as the source file name on every validation failure logged
        /// here.
        /// </summary>
        public const string TERMINAL_FILE_NAME_LOGIN = "FrmLogin.cs";
        /// <summary>
        /// Raised with the window already hidden, after the login, change-password OK or time-zone
        /// OK path has validated input and filled UserID, Password, NewPassword and ConfrmPassword.
        /// When a handler calls it through LoginButtonClick or an Enter key, sender and e are null.
        /// </summary>
        public delegate void m_LoginProcess(object sender, EventArgs e);
        public event m_LoginProcess m_eventLoginProcess;
        /// <summary>
        /// Supplied by the host; Load passes the compressed password bytes and expects the second
        /// array to be filled. With no handler, the output buffer keeps whatever it was allocated
        /// with.
        /// </summary>
        public delegate void m_objUnCompressData(byte[] f_btOriginalData, ref byte[] f_btUnCompressedData);
        public event m_objUnCompressData m_eventUnCompressData;
        #region Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip m_LogintoolTip;
        private CTickerPlantLabel m_LabelNewPassword;
        private CTickerPlantButton m_BtnOk;
        private CTickerPlantButton m_BtnClose;
        private CTickerPlantTextBoxPassword m_TxtBoxConfrmPwd;
        private CTickerPlantLabel m_LabelConfrmPassword;
        private CTickerPlantTextBoxPassword m_TxtBoxNewPwd;
        private System.Windows.Forms.GroupBox m_GrpBoxConfirmPwd;
        private CTickerPlantButton m_BtnCancel;
        private CTickerPlantButton cTickerPlantButton1;
        private System.Windows.Forms.GroupBox m_GrpBoxSetTimeZone;
        private CTickerPlantComboBox m_ComboboxTimeZone;
        private CTickerPlantLabel lbl_SetTimeZone;
        private CTickerPlantButton m_btnTimeZoneClose;
        private CTickerPlantButton m_btnTimeZoneOk;
        private CTickerPlantComboBox m_ComboboxDayLightSavingHr;
        private CTickerPlantLabel lbl_DayLightSaving;
        private CTickerPlantLabel lbl_TickerPlantDayLightSavingMinute;
        private CTickerPlantLabel lbl_TickerPlantDayLightSavingHour;
        private CTickerPlantComboBox m_ComboboxDayLightSavingMinute;
        private CTickerPlantButton m_BtnLogIn;
        private CTickerPlantButton m_BtnChangePassword;
        private CTickerPlantTextBoxPassword m_TxtBoxPassword;
        private CLorvaDexTextBoxCaps m_TxtBoxUserId;
        private CTickerPlantLabel m_LabelUserId;
        private CTickerPlantLabel m_LabelPassword;
        private CTickerPlantButton m_BtnSetTimeZone;
        private System.Windows.Forms.GroupBox m_GrpBoxLogIn;
        private CTickerPlantTextBoxPassword m_TxtBoxOldPwd;
        private CTickerPlantLabel cTickerPlantLabel1;
        /// <summary>
        /// Stays false until Load finishes, so m_ChkBoxAutoLogin_CheckedChanged ignores the
        /// checkbox being set from saved state. Without it, Load would write that value back to
        /// CUIFunctions.AutoLoginEnabled and could force Remember Me on.
        /// </summary>
        private bool m_bFormShown;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the login group box starts visible, while the change-password and
        /// time-zone group boxes start with Visible false. The handlers below only toggle Visible
        /// on them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLogin));
            this.m_LogintoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cTickerPlantButton1 = new CTickerPlantButton();
            this.m_TxtBoxNewPwd = new CTickerPlantTextBoxPassword();
            this.m_TxtBoxConfrmPwd = new CTickerPlantTextBoxPassword();
            this.m_BtnClose = new CTickerPlantButton();
            this.m_BtnOk = new CTickerPlantButton();
            this.m_btnTimeZoneClose = new CTickerPlantButton();
            this.m_btnTimeZoneOk = new CTickerPlantButton();
            this.m_BtnLogIn = new CTickerPlantButton();
            this.m_BtnChangePassword = new CTickerPlantButton();
            this.m_TxtBoxPassword = new CTickerPlantTextBoxPassword();
            this.m_TxtBoxUserId = new CLorvaDexTextBoxCaps();
            this.m_BtnSetTimeZone = new CTickerPlantButton();
            this.m_TxtBoxOldPwd = new CTickerPlantTextBoxPassword();
            this.m_GrpBoxConfirmPwd = new System.Windows.Forms.GroupBox();
            this.cTickerPlantLabel1 = new CTickerPlantLabel();
            this.m_LabelConfrmPassword = new CTickerPlantLabel();
            this.m_LabelNewPassword = new CTickerPlantLabel();
            this.m_BtnCancel = new CTickerPlantButton();
            this.m_GrpBoxSetTimeZone = new System.Windows.Forms.GroupBox();
            this.lbl_TickerPlantDayLightSavingMinute = new CTickerPlantLabel();
            this.lbl_TickerPlantDayLightSavingHour = new CTickerPlantLabel();
            this.m_ComboboxDayLightSavingMinute = new CTickerPlantComboBox();
            this.m_ComboboxDayLightSavingHr = new CTickerPlantComboBox();
            this.lbl_DayLightSaving = new CTickerPlantLabel();
            this.m_ComboboxTimeZone = new CTickerPlantComboBox();
            this.lbl_SetTimeZone = new CTickerPlantLabel();
            this.m_GrpBoxLogIn = new System.Windows.Forms.GroupBox();
            this.m_ChkBoxAutoLogin = new CTickerPlantCheckBox();
            this.m_ChkDownload = new CTickerPlantCheckBox();
            this.m_ChKRememberMe = new CTickerPlantCheckBox();
            this.m_LabelPassword = new CTickerPlantLabel();
            this.m_LabelUserId = new CTickerPlantLabel();
            this.m_GrpBoxConfirmPwd.SuspendLayout();
            this.m_GrpBoxSetTimeZone.SuspendLayout();
            this.m_GrpBoxLogIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // cTickerPlantButton1
            // 
            this.cTickerPlantButton1.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.cTickerPlantButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cTickerPlantButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantButton1.ForeColor = System.Drawing.Color.White;
            this.cTickerPlantButton1.Location = new System.Drawing.Point(478, 1);
            this.cTickerPlantButton1.Name = "cTickerPlantButton1";
            this.cTickerPlantButton1.Size = new System.Drawing.Size(30, 21);
            this.cTickerPlantButton1.TabIndex = 21;
            this.cTickerPlantButton1.Text = "X";
            this.m_LogintoolTip.SetToolTip(this.cTickerPlantButton1, "Close");
            this.cTickerPlantButton1.UseVisualStyleBackColor = false;
            this.cTickerPlantButton1.Click += new System.EventHandler(this.cTickerPlantButton1_Click);
            // 
            // m_TxtBoxNewPwd
            // 
            this.m_TxtBoxNewPwd.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_TxtBoxNewPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxNewPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_TxtBoxNewPwd.ForeColor = System.Drawing.Color.White;
            this.m_TxtBoxNewPwd.Location = new System.Drawing.Point(135, 50);
            this.m_TxtBoxNewPwd.MaxLength = 8;
            this.m_TxtBoxNewPwd.Name = "m_TxtBoxNewPwd";
            this.m_TxtBoxNewPwd.PasswordChar = '*';
            this.m_TxtBoxNewPwd.Size = new System.Drawing.Size(150, 21);
            this.m_TxtBoxNewPwd.TabIndex = 4;
            this.m_LogintoolTip.SetToolTip(this.m_TxtBoxNewPwd, "New Password");
            this.m_TxtBoxNewPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxNewPwd_KeyPress);
            // 
            // m_TxtBoxConfrmPwd
            // 
            this.m_TxtBoxConfrmPwd.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_TxtBoxConfrmPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxConfrmPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_TxtBoxConfrmPwd.ForeColor = System.Drawing.Color.White;
            this.m_TxtBoxConfrmPwd.Location = new System.Drawing.Point(135, 78);
            this.m_TxtBoxConfrmPwd.MaxLength = 8;
            this.m_TxtBoxConfrmPwd.Name = "m_TxtBoxConfrmPwd";
            this.m_TxtBoxConfrmPwd.PasswordChar = '*';
            this.m_TxtBoxConfrmPwd.Size = new System.Drawing.Size(150, 21);
            this.m_TxtBoxConfrmPwd.TabIndex = 5;
            this.m_LogintoolTip.SetToolTip(this.m_TxtBoxConfrmPwd, "Confirm Password");
            this.m_TxtBoxConfrmPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxConfrmPwd_KeyPress);
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.ForeColor = System.Drawing.Color.White;
            this.m_BtnClose.Location = new System.Drawing.Point(155, 121);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(67, 33);
            this.m_BtnClose.TabIndex = 15;
            this.m_BtnClose.Text = "&Close";
            this.m_LogintoolTip.SetToolTip(this.m_BtnClose, "Close");
            this.m_BtnClose.UseVisualStyleBackColor = false;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.m_BtnOk.ForeColor = System.Drawing.Color.White;
            this.m_BtnOk.Location = new System.Drawing.Point(82, 121);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new System.Drawing.Size(67, 33);
            this.m_BtnOk.TabIndex = 14;
            this.m_BtnOk.Text = "&Ok";
            this.m_LogintoolTip.SetToolTip(this.m_BtnOk, "Ok");
            this.m_BtnOk.UseVisualStyleBackColor = false;
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_btnTimeZoneClose
            // 
            this.m_btnTimeZoneClose.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_btnTimeZoneClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnTimeZoneClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnTimeZoneClose.ForeColor = System.Drawing.Color.White;
            this.m_btnTimeZoneClose.Location = new System.Drawing.Point(258, 86);
            this.m_btnTimeZoneClose.Name = "m_btnTimeZoneClose";
            this.m_btnTimeZoneClose.Size = new System.Drawing.Size(67, 33);
            this.m_btnTimeZoneClose.TabIndex = 15;
            this.m_btnTimeZoneClose.Text = "&Close";
            this.m_LogintoolTip.SetToolTip(this.m_btnTimeZoneClose, "Close");
            this.m_btnTimeZoneClose.UseVisualStyleBackColor = false;
            this.m_btnTimeZoneClose.Click += new System.EventHandler(this.m_btnTimeZoneClose_Click);
            // 
            // m_btnTimeZoneOk
            // 
            this.m_btnTimeZoneOk.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_btnTimeZoneOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnTimeZoneOk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.m_btnTimeZoneOk.ForeColor = System.Drawing.Color.White;
            this.m_btnTimeZoneOk.Location = new System.Drawing.Point(185, 86);
            this.m_btnTimeZoneOk.Name = "m_btnTimeZoneOk";
            this.m_btnTimeZoneOk.Size = new System.Drawing.Size(67, 33);
            this.m_btnTimeZoneOk.TabIndex = 14;
            this.m_btnTimeZoneOk.Text = "&Ok";
            this.m_LogintoolTip.SetToolTip(this.m_btnTimeZoneOk, "Ok");
            this.m_btnTimeZoneOk.UseVisualStyleBackColor = false;
            this.m_btnTimeZoneOk.Click += new System.EventHandler(this.m_btnTimeZoneOk_Click);
            // 
            // m_BtnLogIn
            // 
            this.m_BtnLogIn.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_BtnLogIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLogIn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLogIn.ForeColor = System.Drawing.Color.White;
            this.m_BtnLogIn.Location = new System.Drawing.Point(50, 136);
            this.m_BtnLogIn.Name = "m_BtnLogIn";
            this.m_BtnLogIn.Size = new System.Drawing.Size(67, 31);
            this.m_BtnLogIn.TabIndex = 6;
            this.m_BtnLogIn.Text = "&Login";
            this.m_LogintoolTip.SetToolTip(this.m_BtnLogIn, "Login");
            this.m_BtnLogIn.UseVisualStyleBackColor = false;
            this.m_BtnLogIn.Click += new System.EventHandler(this.m_BtnLogIn_Click);
            // 
            // m_BtnChangePassword
            // 
            this.m_BtnChangePassword.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_BtnChangePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnChangePassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnChangePassword.ForeColor = System.Drawing.Color.White;
            this.m_BtnChangePassword.Location = new System.Drawing.Point(123, 136);
            this.m_BtnChangePassword.Name = "m_BtnChangePassword";
            this.m_BtnChangePassword.Size = new System.Drawing.Size(125, 31);
            this.m_BtnChangePassword.TabIndex = 7;
            this.m_BtnChangePassword.Text = "&Change Password";
            this.m_LogintoolTip.SetToolTip(this.m_BtnChangePassword, "Change Password");
            this.m_BtnChangePassword.UseVisualStyleBackColor = false;
            this.m_BtnChangePassword.Click += new System.EventHandler(this.m_BtnChangePassword_Click);
            // 
            // m_TxtBoxPassword
            // 
            this.m_TxtBoxPassword.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_TxtBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_TxtBoxPassword.ForeColor = System.Drawing.Color.White;
            this.m_TxtBoxPassword.Location = new System.Drawing.Point(104, 44);
            this.m_TxtBoxPassword.MaxLength = 8;
            this.m_TxtBoxPassword.Name = "m_TxtBoxPassword";
            this.m_TxtBoxPassword.PasswordChar = '*';
            this.m_TxtBoxPassword.Size = new System.Drawing.Size(171, 21);
            this.m_TxtBoxPassword.TabIndex = 2;
            this.m_LogintoolTip.SetToolTip(this.m_TxtBoxPassword, "Password");
            this.m_TxtBoxPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxPassword_KeyPress);
            // 
            // m_TxtBoxUserId
            // 
            this.m_TxtBoxUserId.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_TxtBoxUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxUserId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxUserId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_TxtBoxUserId.ForeColor = System.Drawing.Color.White;
            this.m_TxtBoxUserId.Location = new System.Drawing.Point(104, 16);
            this.m_TxtBoxUserId.MaxLength = 15;
            this.m_TxtBoxUserId.Name = "m_TxtBoxUserId";
            this.m_TxtBoxUserId.Size = new System.Drawing.Size(171, 21);
            this.m_TxtBoxUserId.TabIndex = 1;
            this.m_LogintoolTip.SetToolTip(this.m_TxtBoxUserId, "User Name");
            this.m_TxtBoxUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxUserId_KeyPress);
            // 
            // m_BtnSetTimeZone
            // 
            this.m_BtnSetTimeZone.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_BtnSetTimeZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSetTimeZone.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnSetTimeZone.ForeColor = System.Drawing.Color.White;
            this.m_BtnSetTimeZone.Location = new System.Drawing.Point(252, 136);
            this.m_BtnSetTimeZone.Name = "m_BtnSetTimeZone";
            this.m_BtnSetTimeZone.Size = new System.Drawing.Size(80, 31);
            this.m_BtnSetTimeZone.TabIndex = 8;
            this.m_BtnSetTimeZone.Text = "&Time Zone";
            this.m_LogintoolTip.SetToolTip(this.m_BtnSetTimeZone, "TimeZone");
            this.m_BtnSetTimeZone.UseVisualStyleBackColor = false;
            this.m_BtnSetTimeZone.Click += new System.EventHandler(this.m_BtnSetTimeZone_Click);
            // 
            // m_TxtBoxOldPwd
            // 
            this.m_TxtBoxOldPwd.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_TxtBoxOldPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxOldPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_TxtBoxOldPwd.ForeColor = System.Drawing.Color.White;
            this.m_TxtBoxOldPwd.Location = new System.Drawing.Point(135, 22);
            this.m_TxtBoxOldPwd.MaxLength = 8;
            this.m_TxtBoxOldPwd.Name = "m_TxtBoxOldPwd";
            this.m_TxtBoxOldPwd.PasswordChar = '*';
            this.m_TxtBoxOldPwd.Size = new System.Drawing.Size(150, 21);
            this.m_TxtBoxOldPwd.TabIndex = 3;
            this.m_LogintoolTip.SetToolTip(this.m_TxtBoxOldPwd, "Old Password");
            this.m_TxtBoxOldPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxOldPwd_KeyPress);
            // 
            // m_GrpBoxConfirmPwd
            // 
            this.m_GrpBoxConfirmPwd.BackColor = System.Drawing.Color.Transparent;
            this.m_GrpBoxConfirmPwd.Controls.Add(this.m_TxtBoxOldPwd);
            this.m_GrpBoxConfirmPwd.Controls.Add(this.cTickerPlantLabel1);
            this.m_GrpBoxConfirmPwd.Controls.Add(this.m_TxtBoxNewPwd);
            this.m_GrpBoxConfirmPwd.Controls.Add(this.m_LabelConfrmPassword);
            this.m_GrpBoxConfirmPwd.Controls.Add(this.m_TxtBoxConfrmPwd);
            this.m_GrpBoxConfirmPwd.Controls.Add(this.m_BtnClose);
            this.m_GrpBoxConfirmPwd.Controls.Add(this.m_BtnOk);
            this.m_GrpBoxConfirmPwd.Controls.Add(this.m_LabelNewPassword);
            this.m_GrpBoxConfirmPwd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxConfirmPwd.ForeColor = System.Drawing.Color.Transparent;
            this.m_GrpBoxConfirmPwd.Location = new System.Drawing.Point(109, 87);
            this.m_GrpBoxConfirmPwd.Name = "m_GrpBoxConfirmPwd";
            this.m_GrpBoxConfirmPwd.Size = new System.Drawing.Size(293, 173);
            this.m_GrpBoxConfirmPwd.TabIndex = 16;
            this.m_GrpBoxConfirmPwd.TabStop = false;
            this.m_GrpBoxConfirmPwd.Visible = false;
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel1.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(8, 24);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(94, 14);
            this.cTickerPlantLabel1.TabIndex = 17;
            this.cTickerPlantLabel1.Text = "Old Password:";
            // 
            // m_LabelConfrmPassword
            // 
            this.m_LabelConfrmPassword.AutoSize = true;
            this.m_LabelConfrmPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelConfrmPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelConfrmPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelConfrmPassword.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_LabelConfrmPassword.Location = new System.Drawing.Point(8, 79);
            this.m_LabelConfrmPassword.Name = "m_LabelConfrmPassword";
            this.m_LabelConfrmPassword.Size = new System.Drawing.Size(122, 14);
            this.m_LabelConfrmPassword.TabIndex = 8;
            this.m_LabelConfrmPassword.Text = "Confirm Password:";
            // 
            // m_LabelNewPassword
            // 
            this.m_LabelNewPassword.AutoSize = true;
            this.m_LabelNewPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNewPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNewPassword.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_LabelNewPassword.Location = new System.Drawing.Point(8, 52);
            this.m_LabelNewPassword.Name = "m_LabelNewPassword";
            this.m_LabelNewPassword.Size = new System.Drawing.Size(100, 14);
            this.m_LabelNewPassword.TabIndex = 7;
            this.m_LabelNewPassword.Text = "New Password:";
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnCancel.Location = new System.Drawing.Point(479, 117);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(34, 25);
            this.m_BtnCancel.TabIndex = 6;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Visible = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_GrpBoxSetTimeZone
            // 
            this.m_GrpBoxSetTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.m_GrpBoxSetTimeZone.Controls.Add(this.lbl_TickerPlantDayLightSavingMinute);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.lbl_TickerPlantDayLightSavingHour);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.m_ComboboxDayLightSavingMinute);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.m_ComboboxDayLightSavingHr);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.lbl_DayLightSaving);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.m_ComboboxTimeZone);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.lbl_SetTimeZone);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.m_btnTimeZoneClose);
            this.m_GrpBoxSetTimeZone.Controls.Add(this.m_btnTimeZoneOk);
            this.m_GrpBoxSetTimeZone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxSetTimeZone.ForeColor = System.Drawing.Color.Transparent;
            this.m_GrpBoxSetTimeZone.Location = new System.Drawing.Point(27, 97);
            this.m_GrpBoxSetTimeZone.Name = "m_GrpBoxSetTimeZone";
            this.m_GrpBoxSetTimeZone.Size = new System.Drawing.Size(456, 145);
            this.m_GrpBoxSetTimeZone.TabIndex = 17;
            this.m_GrpBoxSetTimeZone.TabStop = false;
            this.m_GrpBoxSetTimeZone.Visible = false;
            // 
            // lbl_TickerPlantDayLightSavingMinute
            // 
            this.lbl_TickerPlantDayLightSavingMinute.AutoSize = true;
            this.lbl_TickerPlantDayLightSavingMinute.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TickerPlantDayLightSavingMinute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_TickerPlantDayLightSavingMinute.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TickerPlantDayLightSavingMinute.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.lbl_TickerPlantDayLightSavingMinute.Location = new System.Drawing.Point(241, 63);
            this.lbl_TickerPlantDayLightSavingMinute.Name = "lbl_TickerPlantDayLightSavingMinute";
            this.lbl_TickerPlantDayLightSavingMinute.Size = new System.Drawing.Size(56, 14);
            this.lbl_TickerPlantDayLightSavingMinute.TabIndex = 21;
            this.lbl_TickerPlantDayLightSavingMinute.Text = "Minutes";
            this.lbl_TickerPlantDayLightSavingMinute.Visible = false;
            // 
            // lbl_TickerPlantDayLightSavingHour
            // 
            this.lbl_TickerPlantDayLightSavingHour.AutoSize = true;
            this.lbl_TickerPlantDayLightSavingHour.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TickerPlantDayLightSavingHour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_TickerPlantDayLightSavingHour.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TickerPlantDayLightSavingHour.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.lbl_TickerPlantDayLightSavingHour.Location = new System.Drawing.Point(137, 62);
            this.lbl_TickerPlantDayLightSavingHour.Name = "lbl_TickerPlantDayLightSavingHour";
            this.lbl_TickerPlantDayLightSavingHour.Size = new System.Drawing.Size(37, 14);
            this.lbl_TickerPlantDayLightSavingHour.TabIndex = 20;
            this.lbl_TickerPlantDayLightSavingHour.Text = "Hour";
            this.lbl_TickerPlantDayLightSavingHour.Visible = false;
            // 
            // m_ComboboxDayLightSavingMinute
            // 
            this.m_ComboboxDayLightSavingMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboboxDayLightSavingMinute.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboboxDayLightSavingMinute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboboxDayLightSavingMinute.FormattingEnabled = true;
            this.m_ComboboxDayLightSavingMinute.Location = new System.Drawing.Point(302, 59);
            this.m_ComboboxDayLightSavingMinute.Name = "m_ComboboxDayLightSavingMinute";
            this.m_ComboboxDayLightSavingMinute.Size = new System.Drawing.Size(53, 21);
            this.m_ComboboxDayLightSavingMinute.TabIndex = 18;
            this.m_ComboboxDayLightSavingMinute.Visible = false;
            // 
            // m_ComboboxDayLightSavingHr
            // 
            this.m_ComboboxDayLightSavingHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboboxDayLightSavingHr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboboxDayLightSavingHr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboboxDayLightSavingHr.FormattingEnabled = true;
            this.m_ComboboxDayLightSavingHr.Location = new System.Drawing.Point(180, 59);
            this.m_ComboboxDayLightSavingHr.Name = "m_ComboboxDayLightSavingHr";
            this.m_ComboboxDayLightSavingHr.Size = new System.Drawing.Size(53, 21);
            this.m_ComboboxDayLightSavingHr.TabIndex = 17;
            this.m_ComboboxDayLightSavingHr.Visible = false;
            // 
            // lbl_DayLightSaving
            // 
            this.lbl_DayLightSaving.AutoSize = true;
            this.lbl_DayLightSaving.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DayLightSaving.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_DayLightSaving.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DayLightSaving.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.lbl_DayLightSaving.Location = new System.Drawing.Point(6, 62);
            this.lbl_DayLightSaving.Name = "lbl_DayLightSaving";
            this.lbl_DayLightSaving.Size = new System.Drawing.Size(115, 14);
            this.lbl_DayLightSaving.TabIndex = 17;
            this.lbl_DayLightSaving.Text = "DayLight Saving :";
            this.lbl_DayLightSaving.Visible = false;
            // 
            // m_ComboboxTimeZone
            // 
            this.m_ComboboxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboboxTimeZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboboxTimeZone.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboboxTimeZone.FormattingEnabled = true;
            this.m_ComboboxTimeZone.Location = new System.Drawing.Point(75, 26);
            this.m_ComboboxTimeZone.Name = "m_ComboboxTimeZone";
            this.m_ComboboxTimeZone.Size = new System.Drawing.Size(372, 21);
            this.m_ComboboxTimeZone.TabIndex = 16;
            this.m_ComboboxTimeZone.SelectedIndexChanged += new System.EventHandler(this.m_ComboboxTimeZone_SelectedIndexChanged);
            // 
            // lbl_SetTimeZone
            // 
            this.lbl_SetTimeZone.AutoSize = true;
            this.lbl_SetTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SetTimeZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SetTimeZone.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SetTimeZone.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.lbl_SetTimeZone.Location = new System.Drawing.Point(3, 28);
            this.lbl_SetTimeZone.Name = "lbl_SetTimeZone";
            this.lbl_SetTimeZone.Size = new System.Drawing.Size(69, 14);
            this.lbl_SetTimeZone.TabIndex = 8;
            this.lbl_SetTimeZone.Text = "Time Zone";
            // 
            // m_GrpBoxLogIn
            // 
            this.m_GrpBoxLogIn.BackColor = System.Drawing.Color.Transparent;
            this.m_GrpBoxLogIn.Controls.Add(this.m_BtnSetTimeZone);
            this.m_GrpBoxLogIn.Controls.Add(this.m_ChkBoxAutoLogin);
            this.m_GrpBoxLogIn.Controls.Add(this.m_ChkDownload);
            this.m_GrpBoxLogIn.Controls.Add(this.m_ChKRememberMe);
            this.m_GrpBoxLogIn.Controls.Add(this.m_LabelPassword);
            this.m_GrpBoxLogIn.Controls.Add(this.m_LabelUserId);
            this.m_GrpBoxLogIn.Controls.Add(this.m_TxtBoxUserId);
            this.m_GrpBoxLogIn.Controls.Add(this.m_TxtBoxPassword);
            this.m_GrpBoxLogIn.Controls.Add(this.m_BtnChangePassword);
            this.m_GrpBoxLogIn.Controls.Add(this.m_BtnLogIn);
            this.m_GrpBoxLogIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxLogIn.ForeColor = System.Drawing.Color.Transparent;
            this.m_GrpBoxLogIn.Location = new System.Drawing.Point(74, 83);
            this.m_GrpBoxLogIn.Margin = new System.Windows.Forms.Padding(0);
            this.m_GrpBoxLogIn.Name = "m_GrpBoxLogIn";
            this.m_GrpBoxLogIn.Padding = new System.Windows.Forms.Padding(0);
            this.m_GrpBoxLogIn.Size = new System.Drawing.Size(367, 173);
            this.m_GrpBoxLogIn.TabIndex = 0;
            this.m_GrpBoxLogIn.TabStop = false;
            // 
            // m_ChkBoxAutoLogin
            // 
            this.m_ChkBoxAutoLogin.AutoSize = true;
            this.m_ChkBoxAutoLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxAutoLogin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxAutoLogin.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_ChkBoxAutoLogin.Location = new System.Drawing.Point(101, 92);
            this.m_ChkBoxAutoLogin.Name = "m_ChkBoxAutoLogin";
            this.m_ChkBoxAutoLogin.Size = new System.Drawing.Size(71, 17);
            this.m_ChkBoxAutoLogin.TabIndex = 4;
            this.m_ChkBoxAutoLogin.Text = "AutoLogin";
            this.m_ChkBoxAutoLogin.UseVisualStyleBackColor = true;
            this.m_ChkBoxAutoLogin.CheckedChanged += new System.EventHandler(this.m_ChkBoxAutoLogin_CheckedChanged);
            // 
            // m_ChkDownload
            // 
            this.m_ChkDownload.AutoSize = true;
            this.m_ChkDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkDownload.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkDownload.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_ChkDownload.Location = new System.Drawing.Point(101, 112);
            this.m_ChkDownload.Name = "m_ChkDownload";
            this.m_ChkDownload.Size = new System.Drawing.Size(111, 17);
            this.m_ChkDownload.TabIndex = 5;
            this.m_ChkDownload.Text = "Download Masters";
            this.m_ChkDownload.UseVisualStyleBackColor = true;
            this.m_ChkDownload.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ChkDownload_KeyPress);
            // 
            // m_ChKRememberMe
            // 
            this.m_ChKRememberMe.AutoSize = true;
            this.m_ChKRememberMe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChKRememberMe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChKRememberMe.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_ChKRememberMe.Location = new System.Drawing.Point(101, 72);
            this.m_ChKRememberMe.Name = "m_ChKRememberMe";
            this.m_ChKRememberMe.Size = new System.Drawing.Size(91, 17);
            this.m_ChKRememberMe.TabIndex = 3;
            this.m_ChKRememberMe.Text = "Remember Me";
            this.m_ChKRememberMe.UseVisualStyleBackColor = true;
            this.m_ChKRememberMe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ChKRememberMe_KeyPress);
            this.m_ChKRememberMe.CheckedChanged += new System.EventHandler(this.m_ChKRememberMe_CheckedChanged);
            // 
            // m_LabelPassword
            // 
            this.m_LabelPassword.AutoSize = true;
            this.m_LabelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPassword.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_LabelPassword.Location = new System.Drawing.Point(14, 44);
            this.m_LabelPassword.Name = "m_LabelPassword";
            this.m_LabelPassword.Size = new System.Drawing.Size(70, 14);
            this.m_LabelPassword.TabIndex = 6;
            this.m_LabelPassword.Text = "Password:";
            // 
            // m_LabelUserId
            // 
            this.m_LabelUserId.AutoSize = true;
            this.m_LabelUserId.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelUserId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelUserId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelUserId.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.m_LabelUserId.Location = new System.Drawing.Point(14, 15);
            this.m_LabelUserId.Name = "m_LabelUserId";
            this.m_LabelUserId.Size = new System.Drawing.Size(74, 14);
            this.m_LabelUserId.TabIndex = 5;
            this.m_LabelUserId.Text = "User Name:";
            // 
            // CFrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::TickerPlant_UI.Properties.Resources.login_box;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(510, 308);
            this.ControlBox = false;
            this.Controls.Add(this.m_GrpBoxLogIn);
            this.Controls.Add(this.m_GrpBoxConfirmPwd);
            this.Controls.Add(this.m_GrpBoxSetTimeZone);
            this.Controls.Add(this.cTickerPlantButton1);
            this.Controls.Add(this.m_BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CFrmLogin_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmLogin_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CLoginFrm_KeyDown);
            this.m_GrpBoxConfirmPwd.ResumeLayout(false);
            this.m_GrpBoxConfirmPwd.PerformLayout();
            this.m_GrpBoxSetTimeZone.ResumeLayout(false);
            this.m_GrpBoxSetTimeZone.PerformLayout();
            this.m_GrpBoxLogIn.ResumeLayout(false);
            this.m_GrpBoxLogIn.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Saved login: the user name, a '|' byte, then compressed password bytes; Load only reads
        /// it, through File.ReadAllBytes.
        /// </summary>
        private string m_strLoginInfoFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LoginInfo.dat";
        /// <summary>
        /// Raw bytes of one tagTerminalLoginInfo struct. Load reads it and then deletes it, so its
        /// values prefill the form only once.
        /// </summary>
        private string m_strTempLoginInfoFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempLoginInfo.dat";
        public CFrmLogin()
		{
			//This call is required by the Win Form Designer.
			InitializeComponent();
            // Makes the window a top-level form rather than one hosted inside another control.
            TopLevel = true;
            Icon = CCommonFunctions.GetIcon();
		}
		#endregion

		#region Custom Event Object Declaration

		#endregion
		
		#region Control Event Declaration

		#endregion

		#region Variable Declaration
		private System.Byte[] m_btUserID;
		private System.Byte[] m_btPassword;
		private System.Byte[] m_btNewPassword;
		private System.Byte[] m_btConfrmPassword;
		/// <summary>
		/// Filled only when Load reads the temporary login file; otherwise it keeps its default
		/// value.
		/// </summary>
		public TickerPlant_Common.tagTerminalLoginInfo m_objtagTerminalLoginInfo;
		/// <summary>
		/// Returns the class name as a plain string.
		/// </summary>
		public static string GetString()
		{
			return ("CFrmLogin");
		}
		/// <summary>
		/// Position of the chosen entry in m_ComboboxTimeZone, where 0 is "-SELECT-" or no choice.
		/// </summary>
		private short m_nTimeZoneInfo;
		/// <summary>
		/// Daylight offset in signed seconds, as computed in m_btnTimeZoneOk_Click.
		/// </summary>
		private int m_nDayLightSavingInfo;
		/// <summary>
		/// Set to 0 by the time-zone OK path; nothing else here assigns it.
		/// </summary>
		private int m_nLanguageInfo;
		#endregion

		#region GET/SET for Controls's Property
		/// <summary>
		/// ASCII bytes of the trimmed user name, written just before m_eventLoginProcess is raised.
		/// </summary>
		public byte[] UserID
		{
			get
			{
				return m_btUserID;
			}
			set
			{
				m_btUserID = value;
			}
		}
		public byte[] Password
		{
			get
			{
				return m_btPassword;
			}
			set
			{
				m_btPassword = value;
			}
		}
		public byte[] NewPassword
		{
			get
			{
				return m_btNewPassword;
			}
			set
			{
				m_btNewPassword = value;
			}
		}
		public byte[] ConfrmPassword
		{
			get
			{
				return m_btConfrmPassword;
			}
			set
			{
				m_btConfrmPassword = value;
			}
		}
		public short TimeZoneInfo
		{
			get
			{
				return m_nTimeZoneInfo;
			}
			set
			{
				m_nTimeZoneInfo = value;
			}
		}
		public int DayLightSavingInfo
		{
			get
			{
				return m_nDayLightSavingInfo;
			}
			set
			{
				m_nDayLightSavingInfo = value;
			}
		}
		public int LanguageInfo
		{
			get
			{
				return m_nLanguageInfo;
			}
			set
			{
				m_nLanguageInfo = value;
			}
		}
		#endregion

		#region Form events

		#endregion

		#region Control Event for the form Controls

		#endregion

		#region Extended Function

		/// <summary>
		/// Clears the user name and the password fields, though not the old-password box, and
		/// returns focus to the user name box.
		/// </summary>
		private void RefreshLoginForm()
		{
			m_TxtBoxUserId.Text="";
			m_TxtBoxPassword.Text="";
			m_TxtBoxNewPwd.Text="";
			m_TxtBoxConfrmPwd.Text="";
			m_TxtBoxUserId.Focus();
		}
		/// <summary>
		/// The main login path: validate, encode, hide, then raise m_eventLoginProcess. Any failed
		/// check returns early with the window still shown and the error logged.
		/// </summary>
		private void m_BtnLogIn_Click(object sender, System.EventArgs e)
		{
			string l_strUserId = m_TxtBoxUserId.Text.ToString().Trim();
			string l_strPassword = m_TxtBoxPassword.Text.ToString().Trim();
			string l_strNewPassword = m_TxtBoxNewPwd.Text.ToString().Trim();
			string l_strConfrmPwd = m_TxtBoxConfrmPwd.Text.ToString().Trim();

			if (-1 == IsUserIdPasswordValid(l_strUserId, l_strPassword))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOGIN, "m_BtnLogIn_Click()", "IsUserIdPasswordValid() Failed.", 3);
				return;
			}
			// The new-password pair lives in the hidden change-password panel, but it can still
			// hold text from there or from the temporary file. It is validated only when either
			// box is non-empty, so a plain login sends empty new-password bytes.
			if((l_strNewPassword.Length !=0) || (l_strConfrmPwd.Length !=0))
			{
				if (-1 == IsNewPasswordValid(l_strUserId, l_strPassword, l_strNewPassword, l_strConfrmPwd))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOGIN, "m_BtnLogIn_Click()", "IsNewPasswordValid() Failed.", 3);
					return;
				}
			}
			// The validation loops let through only characters inside the three CUIConstants
			// ranges, so each character becomes one byte here.
			m_btUserID = ASCIIEncoding.ASCII.GetBytes(l_strUserId);
			m_btPassword = ASCIIEncoding.ASCII.GetBytes(l_strPassword);
			m_btNewPassword = ASCIIEncoding.ASCII.GetBytes(l_strNewPassword);
			m_btConfrmPassword = ASCIIEncoding.ASCII.GetBytes(l_strConfrmPwd);
			
			// Hidden before the event is raised, so the host's handler runs while the window is
			// hidden; the host decides whether to show it again.
			Visible = false;
			if (m_eventLoginProcess != null)
                m_eventLoginProcess(this, e);
			return ;
		}

		/// <summary>
		/// Returns 0 when valid and -1 otherwise. Each failure shows a top-most message and, for
		/// most checks, focuses the offending box. The checks run in this order: empty user name,
		/// empty password, user name characters, minimum password length, password characters,
		/// maximum length.
		/// </summary>
		private short IsUserIdPasswordValid(string f_strUserId, string f_strPassword)

		{
			int l_nLoop = 0;
			if (f_strUserId.Length <= 0)
			{
				CTopMostMessageBox.Show("Please Enter User Name.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxUserId.Focus();
				return -1;
			}
			else if (f_strPassword.Length <= 0)
			{
				CTopMostMessageBox.Show("Please Enter Password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxPassword.Focus();
				return -1;
			}
			// Rejects any character that lies outside all three ranges bounded by the CUIConstants
			// upper-case, lower-case and digit values.
			for (l_nLoop = 0; l_nLoop < f_strUserId.Length; l_nLoop++)
			{
				char l_ch = f_strUserId[l_nLoop];
				if (  (l_ch < CUIConstants.VAL_ASCII_A || l_ch > CUIConstants.VAL_ASCII_Z) &&
					(l_ch < CUIConstants.VAL_ASCII_a || l_ch > CUIConstants.VAL_ASCII_z) &&
					(l_ch < CUIConstants.VAL_ASCII_0 || l_ch > CUIConstants.VAL_ASCII_9) )
				{
					CTopMostMessageBox.Show("Only AlphaNumeric Characters are Allowed", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_TxtBoxUserId.Focus();
					return -1;
				}
			}
			// The check is "< 6", so a 5-character password fails and a 6-character one passes.
			if (f_strPassword.Length < 6)
			{
				CTopMostMessageBox.Show("Password Should Be Greater Than 6 Characters.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxPassword.Focus();
				return -1;
			}
			for (l_nLoop = 0; l_nLoop < f_strPassword.Length; l_nLoop++)
			{
				char l_ch = f_strPassword[l_nLoop];
				if (  (l_ch < CUIConstants.VAL_ASCII_A || l_ch > CUIConstants.VAL_ASCII_Z) &&
					(l_ch < CUIConstants.VAL_ASCII_a || l_ch > CUIConstants.VAL_ASCII_z) &&
					(l_ch < CUIConstants.VAL_ASCII_0 || l_ch > CUIConstants.VAL_ASCII_9) )
				{
					CTopMostMessageBox.Show("Only AlphaNumeric Characters are Allowed", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_TxtBoxPassword.Focus();
					return -1;
				}
			}
			// Both limits are 15. The user name box's MaxLength is also 15, so this mainly matters
			// for text put into the boxes by Load.
			if (f_strUserId.Length > 15 || f_strPassword.Length > 15)
			{
				CTopMostMessageBox.Show("UserId and Password Length Should Not be More Than 15 Chars", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Returns 0 or -1 like IsUserIdPasswordValid. Only the new password's characters are
		/// scanned, and the confirm box is covered by the final equality check. Failing the
		/// minimum-length or same-as-old check clears both new boxes so the user starts over.
		/// </summary>
		private short IsNewPasswordValid(string f_strUserId, string f_strPassword, string f_strNewPassword, string f_strConfirmPassword)
		{
			int l_nLoop = 0;
			if (f_strNewPassword.Length <= 0)
			{
				CTopMostMessageBox.Show("Please Enter New Password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxNewPwd.Focus();
				return -1;
			}
			else if (f_strConfirmPassword.Length <= 0)
			{
				CTopMostMessageBox.Show("Please Enter Confirm Password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxConfrmPwd.Focus();
				return -1;
			}
			if (f_strNewPassword.Length < 6)
			{
				CTopMostMessageBox.Show("New Password Should Be Greater Than 6 Characters.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxNewPwd.Text ="";
				m_TxtBoxConfrmPwd.Text ="";
				m_TxtBoxNewPwd.Focus();
				return -1;
			}
			for (l_nLoop = 0; l_nLoop < f_strNewPassword.Length; l_nLoop++)
			{
				char l_ch = f_strNewPassword[l_nLoop];
				if (  (l_ch < CUIConstants.VAL_ASCII_A || l_ch > CUIConstants.VAL_ASCII_Z) &&
					(l_ch < CUIConstants.VAL_ASCII_a || l_ch > CUIConstants.VAL_ASCII_z) &&
					(l_ch < CUIConstants.VAL_ASCII_0 || l_ch > CUIConstants.VAL_ASCII_9) )
				{
					CTopMostMessageBox.Show("Only AlphaNumeric Characters are Allowed", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_TxtBoxNewPwd.Focus();
					return -1;
				}
			}
			if (f_strNewPassword.Length > 15 || f_strConfirmPassword.Length > 15)
			{
				CTopMostMessageBox.Show("Password Should Not be More Than 15 Characters", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxNewPwd.Focus();
				return -1;
			}
			// string.Compare with no options is case-sensitive, so "Abc123" and "abc123" count as
			// different passwords here.
			if (string.Compare(f_strPassword, f_strNewPassword) == 0)
			{
				CTopMostMessageBox.Show("New Password And Old Password Should Not be Same.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxConfrmPwd.Text ="";
				m_TxtBoxNewPwd.Text ="";
				m_TxtBoxNewPwd.Focus();
				return -1;
			}
			if (string.Compare(f_strNewPassword, f_strConfirmPassword) != 0)
			{
							CTopMostMessageBox.Show("New Password And Confirm Password Should Be Same.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			     m_TxtBoxConfrmPwd.Focus();
			     return -1;
			}
			return 0;
		}
		/// <summary>
		/// Enter anywhere that reaches the form's KeyDown starts the login path with null
		/// arguments.
		/// </summary>
		private void CLoginFrm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Return )
			{
				m_BtnLogIn_Click(null, null);
			}
		}

		/// <summary>
		/// The button is created hidden, so this runs only if something makes it visible or clicks
		/// it.
		/// </summary>
		private void m_BtnCancel_Click(object sender, System.EventArgs e)
		{
            Close();
		}

		/// <summary>
		/// Prefills from one of two sources, and always fills the time-zone combos. The temporary
		/// file wins and returns early without applying CUIFunctions.DownloadMastersEnabled. With
		/// only the saved login file, the user name and decompressed password are filled and
		/// Remember Me is ticked. With neither file, or an empty saved file, the window is made
		/// visible with blank fields.
		/// </summary>
		private void CFrmLogin_Load(object sender, System.EventArgs e)
		{
            // Puts the login panel above the change-password panel, which overlaps it on the form.
            m_GrpBoxLogIn.BringToFront();
            m_GrpBoxConfirmPwd.SendToBack();
            m_TxtBoxUserId.Focus();
            if (File.Exists(m_strTempLoginInfoFilePath))
            {
                object obj;
                // Reads exactly Marshal.SizeOf(tagTerminalLoginInfo) bytes. A shorter file leaves
                // the rest of bt as zeros, because Read may return fewer bytes than asked for.
                FileStream fileStream = new FileStream(m_strTempLoginInfoFilePath, FileMode.Open, FileAccess.Read);
                BinaryReader binReader = new BinaryReader(fileStream);
                byte[] bt = new byte[Marshal.SizeOf(typeof(TickerPlant_Common.tagTerminalLoginInfo))];
                fileStream.Read(bt, 0, bt.Length);
                
                m_objtagTerminalLoginInfo = new TickerPlant_Common.tagTerminalLoginInfo();
                // The bytes are copied into unmanaged memory so Marshal.PtrToStructure can lay
                // them out with the struct's marshalling rules.
                IntPtr pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_objtagTerminalLoginInfo));
                Marshal.Copy(bt, 0, pnt, Marshal.SizeOf(m_objtagTerminalLoginInfo));
                obj = Marshal.PtrToStructure(pnt, m_objtagTerminalLoginInfo.GetType());
                m_objtagTerminalLoginInfo = (TickerPlant_Common.tagTerminalLoginInfo)obj;
                // Frees any unmanaged fields the marshaller allocated for the struct before the
                // block itself is released.
                Marshal.DestroyStructure(pnt, m_objtagTerminalLoginInfo.GetType());
                Marshal.FreeCoTaskMem(pnt);
                // Closing the BinaryReader also closes fileStream, which must happen before the
                // File.Delete below can remove the file.
                binReader.Close();

                m_TxtBoxUserId.Text= TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_objtagTerminalLoginInfo.UserId);
			    m_TxtBoxPassword.Text= CCommonFunctions.RemoveTrailingNullChar(m_objtagTerminalLoginInfo.Password);
			    m_TxtBoxNewPwd.Text= CCommonFunctions.RemoveTrailingNullChar(m_objtagTerminalLoginInfo.NewPassword);
			    m_TxtBoxConfrmPwd.Text= CCommonFunctions.RemoveTrailingNullChar(m_objtagTerminalLoginInfo.ConfrmPassword);
                m_ChkDownload.Checked = m_objtagTerminalLoginInfo.DownloadMasters;
                m_ChKRememberMe.Checked = m_objtagTerminalLoginInfo.RememberMe;
                // Deleting the file makes these values apply to this load only; the next load
                // falls back to LoginInfo.dat.
                File.Delete(m_strTempLoginInfoFilePath);
                // Set while m_bFormShown may still be false, so the CheckedChanged handler does
                // not write back or force Remember Me.
                m_ChkBoxAutoLogin.Checked = CUIFunctions.AutoLoginEnabled;
                m_bFormShown = true;
                FillTimeZoneCombo();
                return;
            }
            else if (File.Exists(m_strLoginInfoFilePath))
            {
                byte[] byLoginInfo = File.ReadAllBytes(m_strLoginInfoFilePath);
                if (byLoginInfo.Length > 0)
                {
                    m_ChKRememberMe.Checked = true;

                    // The user name is taken from the text before the first '|'; the rest of the
                    // split is not used, because the password is cut from the raw bytes below.
                    string strLoginInfo = CCommonFunctions.RemoveTrailingNullChar(byLoginInfo);
                    string[] strArrLoginInfo = strLoginInfo.Split('|');
                    m_TxtBoxUserId.Text = strArrLoginInfo[0];

                    byte[] btUnCompressedBinary = new byte[1024001];
                    byte[] btCompressedBinary = new byte[1024001];
                    // The compressed part starts one byte past the user name. For example, a
                    // 14-byte file "ABC|" plus 10 compressed bytes copies 10 bytes starting at
                    // index 4. The offset assumes one byte per user name character. A compressed
                    // part longer than 1,024,001 bytes makes BlockCopy throw.
                    Buffer.BlockCopy(byLoginInfo, strArrLoginInfo[0].Length + 1, btCompressedBinary, 0, (byLoginInfo.Length - (strArrLoginInfo[0].Length + 1)));
                    if (m_eventUnCompressData != null)
                        m_eventUnCompressData(btCompressedBinary, ref btUnCompressedBinary);
                    m_TxtBoxPassword.Text = CCommonFunctions.RemoveTrailingNullChar(btUnCompressedBinary);
                    // With both fields prefilled, focus goes to the login button so Enter logs in
                    // at once.
                    m_BtnLogIn.Focus();
                }
                else
                    Visible = true;
            }
            else
                Visible = true;
            // Shared tail for the saved-file and no-file cases; the temporary-file branch has
            // already returned.
            m_ChkBoxAutoLogin.Checked = CUIFunctions.AutoLoginEnabled;
            m_ChkDownload.Checked = CUIFunctions.DownloadMastersEnabled;
            // From here on, checkbox changes made by the user update
            // CUIFunctions.AutoLoginEnabled.
            m_bFormShown = true;

            FillTimeZoneCombo();
        }

		/// <summary>
		/// Enter in the password box behaves like clicking Login.
		/// </summary>
		private void m_TxtBoxPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == CUIConstants.VAL_ASCII_ENTER )
			{
				m_BtnLogIn_Click(null, null);
			}
		}
		private void CFrmLogin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		private void m_TxtBoxUserId_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == CUIConstants.VAL_ASCII_ENTER )
			{
				m_BtnLogIn_Click(null, null);
			}
		}

		/// <summary>
		/// In the change-password panel, Enter runs the OK path instead of Login.
		/// </summary>
		private void m_TxtBoxNewPwd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == CUIConstants.VAL_ASCII_ENTER )
			{
				m_BtnOk_Click(null, null);
			}
		}
		private void m_TxtBoxConfrmPwd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == CUIConstants.VAL_ASCII_ENTER )
			{
				m_BtnOk_Click(null, null);
			}
		}
		public void FormClose()
		{
			Close();
		}

		/// <summary>
		/// Runs the same path as the Login button, with null sender and args that are passed on to
		/// m_eventLoginProcess.
		/// </summary>
		public void LoginButtonClick()
		{
			m_BtnLogIn_Click(null, null);
		}

		/// <summary>
		/// The current user name and password must pass validation before the change-password panel
		/// replaces the login panel.
		/// </summary>
		private void m_BtnChangePassword_Click(object sender, System.EventArgs e)
		{
			string l_strUserId = m_TxtBoxUserId.Text.ToString().Trim();
			string l_strPassword = m_TxtBoxPassword.Text.ToString().Trim();
			if(-1==IsUserIdPasswordValid(l_strUserId, l_strPassword))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOGIN, "m_BtnChangePassword_Click()", "IsUserIdPasswordValid() Failed.", 3);
				return ;
			}
			m_GrpBoxLogIn.Visible = false;
			m_GrpBoxConfirmPwd.Visible = true;

			m_TxtBoxOldPwd.Focus();
		}

		/// <summary>
		/// Clears all three password boxes of the change-password panel and shows the login panel
		/// again.
		/// </summary>
		private void m_BtnClose_Click(object sender, System.EventArgs e)
		{
			m_TxtBoxNewPwd.Text="";
			m_TxtBoxConfrmPwd.Text="";
			m_TxtBoxOldPwd.Text="";
            m_GrpBoxLogIn.Visible = true;
			m_GrpBoxConfirmPwd.Visible = false;
		}
		/// <summary>
		/// Checks the login fields, then that the old password is non-empty and equal to the login
		/// password, then the new pair. After that it asks the user to confirm. On Cancel, the
		/// new-password bytes are set empty, the three boxes are cleared and the panel stays open.
		/// On OK, the bytes are captured before m_BtnClose_Click clears the boxes, then the window
		/// hides and raises m_eventLoginProcess.
		/// </summary>
		private void m_BtnOk_Click(object sender, System.EventArgs e)
		{
			string l_strUserId = m_TxtBoxUserId.Text.ToString().Trim();
			string l_strPassword = m_TxtBoxPassword.Text.ToString().Trim();
			string l_strNewPassword = m_TxtBoxNewPwd.Text.ToString().Trim();
			string l_strConfrmPwd = m_TxtBoxConfrmPwd.Text.ToString().Trim();
			if(-1 == IsUserIdPasswordValid(l_strUserId, l_strPassword))
			{
				return;
			}
			if (m_TxtBoxOldPwd.Text.Trim() == "")
			{
				CTopMostMessageBox.Show("Please Enter Old Password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxOldPwd.Focus();
				return;
			}
			// Compares trimmed texts with the ordinal string operator, so case must match.
			if (m_TxtBoxOldPwd.Text.Trim() != l_strPassword)
			{
				CTopMostMessageBox.Show("Mismatch in Login Password and Old Password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_TxtBoxOldPwd.Focus();
				return;
			}
			if (-1 == IsNewPasswordValid(l_strUserId, l_strPassword, l_strNewPassword, l_strConfrmPwd))
			{
				return ;
			}
			m_btUserID = ASCIIEncoding.ASCII.GetBytes(l_strUserId);
			m_btPassword = ASCIIEncoding.ASCII.GetBytes(l_strPassword);
			DialogResult nUserInput = CTopMostMessageBox.Show("Do you want to change the password?", "Login", MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
			if(nUserInput == DialogResult.OK)
			{
				m_btNewPassword = ASCIIEncoding.ASCII.GetBytes(l_strNewPassword);
				m_btConfrmPassword = ASCIIEncoding.ASCII.GetBytes(l_strConfrmPwd);
			}
			else
			{
				m_btNewPassword = ASCIIEncoding.ASCII.GetBytes("");
				m_btConfrmPassword = ASCIIEncoding.ASCII.GetBytes("");

				m_TxtBoxOldPwd.Text="";
				m_TxtBoxNewPwd.Text="";
				m_TxtBoxConfrmPwd.Text="";
				return ;
			}
            // This must come after the byte arrays are set, because it clears the text boxes they
            // were read from.
            m_BtnClose_Click(null, null);
			Visible = false;
            if (m_eventLoginProcess != null)
                m_eventLoginProcess(this, e);
			return ;
		}

		private void m_ChKRememberMe_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				m_BtnLogIn_Click(null, null);
			}
		}

		private void m_ChkDownload_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				m_BtnLogIn_Click(null, null);
			}
		}

		/// <summary>
		/// Ticking AutoLogin enables it globally and forces Remember Me on. Unticking only disables
		/// it globally.
		/// </summary>
		private void m_ChkBoxAutoLogin_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!m_bFormShown)
				return;
			if (m_ChkBoxAutoLogin.Checked)
			{
				CUIFunctions.AutoLoginEnabled = true;
				if (!m_ChKRememberMe.Checked)
					m_ChKRememberMe.Checked = true;
			}
			else
				CUIFunctions.AutoLoginEnabled  = false;
		}

		public void CallLoadFunction()
		{
			CFrmLogin_Load(null, null);
		}
        /// <summary>
        /// The reverse rule: unticking Remember Me unticks AutoLogin. That fires
        /// m_ChkBoxAutoLogin_CheckedChanged, which clears CUIFunctions.AutoLoginEnabled once the
        /// form has been shown.
        /// </summary>
        private void m_ChKRememberMe_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_ChKRememberMe.Checked && m_ChkBoxAutoLogin.Checked)
                m_ChkBoxAutoLogin.Checked = false;
        }

        private void cTickerPlantButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Public, so code outside the form can read or set these checkboxes directly.
        /// </summary>
        public CTickerPlantCheckBox m_ChKRememberMe;
        public CTickerPlantCheckBox m_ChkDownload;
        public CTickerPlantCheckBox m_ChkBoxAutoLogin;

        /// <summary>
        /// The position of each entry is the value stored in TimeZoneInfo, so the list order is the
        /// encoding. Entry 0 is "-SELECT-", and "(GMT +05:30) Chennai, Kolkata, Mumbai, New Delhi"
        /// is entry 49. Inserting or reordering entries changes the meaning of stored values.
        /// </summary>
        private short FillTimeZoneCombo()
        {
            m_ComboboxTimeZone.Items.Clear();
            m_ComboboxTimeZone.Items.Add("-SELECT-");
            m_ComboboxTimeZone.Items.Add("(GMT -12:00) International Date Line West");
            m_ComboboxTimeZone.Items.Add("(GMT -11:00) Midway Island, Samoa");
            m_ComboboxTimeZone.Items.Add("(GMT -10:00) Hawaii");
            m_ComboboxTimeZone.Items.Add("(GMT -09:00) Alaska");
            m_ComboboxTimeZone.Items.Add("(GMT -08:00) Pacific Time (US & Canada); Tijuana");
            m_ComboboxTimeZone.Items.Add("(GMT -07:00) Arizona");
            m_ComboboxTimeZone.Items.Add("(GMT -07:00) Chihuahua, La Paz, Mazatlan");
            m_ComboboxTimeZone.Items.Add("(GMT -07:00) Mountain Time (US & Canada)");
            m_ComboboxTimeZone.Items.Add("(GMT -06:00) Central America");
            m_ComboboxTimeZone.Items.Add("(GMT -06:00) Central Time (US & Canada)");
            m_ComboboxTimeZone.Items.Add("(GMT -06:00) Guadalajara, Mexico City, Monterrey");
            m_ComboboxTimeZone.Items.Add("(GMT -06:00) Saskatchewan");
            m_ComboboxTimeZone.Items.Add("(GMT -05:00) Bogota, Lima, Quito");
            m_ComboboxTimeZone.Items.Add("(GMT -05:00) Eastern Time (US & Canada)");
            m_ComboboxTimeZone.Items.Add("(GMT -05:00) Indiana (East)");
            m_ComboboxTimeZone.Items.Add("(GMT -04:00) Atlantic Time (Canada)");
            m_ComboboxTimeZone.Items.Add("(GMT -04:00) Caracas, La Paz");
            m_ComboboxTimeZone.Items.Add("(GMT -04:00) Santiago");
            m_ComboboxTimeZone.Items.Add("(GMT -03:30) Newfoundland");
            m_ComboboxTimeZone.Items.Add("(GMT -03:00) Brasilia");
            m_ComboboxTimeZone.Items.Add("(GMT -03:00) Buenos Aires, Georgetown");
            m_ComboboxTimeZone.Items.Add("(GMT -03:00) Greenland");
            m_ComboboxTimeZone.Items.Add("(GMT -02:00) Mid-Atlantic");
            m_ComboboxTimeZone.Items.Add("(GMT -01:00) Azores");
            m_ComboboxTimeZone.Items.Add("(GMT -01:00) Cape Verde Is.");
            m_ComboboxTimeZone.Items.Add("(GMT) Casablanca, Monrovia");
            m_ComboboxTimeZone.Items.Add("(GMT) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London");
            m_ComboboxTimeZone.Items.Add("(GMT +01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna");
            m_ComboboxTimeZone.Items.Add("(GMT +01:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague");
            m_ComboboxTimeZone.Items.Add("(GMT +01:00) Brussels, Copenhagen, Madrid, Paris");
            m_ComboboxTimeZone.Items.Add("(GMT +01:00) Sarajevo, Skopje, Warsaw, Zagreb");
            m_ComboboxTimeZone.Items.Add("(GMT +01:00) West Central Africa");
            m_ComboboxTimeZone.Items.Add("(GMT +02:00) Athens, Beirut, Istanbul, Minsk");
            m_ComboboxTimeZone.Items.Add("(GMT +02:00) Bucharest");
            m_ComboboxTimeZone.Items.Add("(GMT +02:00) Cairo");
            m_ComboboxTimeZone.Items.Add("(GMT +02:00) Harare, Pretoria");
            m_ComboboxTimeZone.Items.Add("(GMT +02:00) Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius");
            m_ComboboxTimeZone.Items.Add("(GMT +02:00) Jerusalem");
            m_ComboboxTimeZone.Items.Add("(GMT +03:00) Baghdad");
            m_ComboboxTimeZone.Items.Add("(GMT +03:00) Kuwait, Riyadh");
            m_ComboboxTimeZone.Items.Add("(GMT +03:00) Moscow, St. Petersburg, Volgograd");
            m_ComboboxTimeZone.Items.Add("(GMT +03:00) Nairobi");
            m_ComboboxTimeZone.Items.Add("(GMT +03:30) Tehran");
            m_ComboboxTimeZone.Items.Add("(GMT +04:00) Abu Dhabi, Muscat");
            m_ComboboxTimeZone.Items.Add("(GMT +04:00) Baku,Tbilisi,Yerevan");
            m_ComboboxTimeZone.Items.Add("(GMT +04:30) Kabul");
            m_ComboboxTimeZone.Items.Add("(GMT +05:00) Ekaterinburg");
            m_ComboboxTimeZone.Items.Add("(GMT +05:00) Islamabad, Karachi, Tashkent");
            m_ComboboxTimeZone.Items.Add("(GMT +05:30) Chennai, Kolkata, Mumbai, New Delhi");
            m_ComboboxTimeZone.Items.Add("(GMT +05:45) Kathmandu");
            m_ComboboxTimeZone.Items.Add("(GMT +06:00) Almaty, Novosibirsk");
            m_ComboboxTimeZone.Items.Add("(GMT +06:00) Astana, Dhaka");
            m_ComboboxTimeZone.Items.Add("(GMT +06:00) Sri Jayawardenepura");
            m_ComboboxTimeZone.Items.Add("(GMT +06:30) Rangoon");
            m_ComboboxTimeZone.Items.Add("(GMT +07:00) Bangkok, Hanoi, Jakarta");
            m_ComboboxTimeZone.Items.Add("(GMT +07:00) Krasnoyarsk");
            m_ComboboxTimeZone.Items.Add("(GMT +08:00) Beijing, Chongqing, Hong Kong, Urumqi");
            m_ComboboxTimeZone.Items.Add("(GMT +08:00) Irkutsk, Ulaan Bataar");
            m_ComboboxTimeZone.Items.Add("(GMT +08:00) Kuala Lumpur, Singapore");
            m_ComboboxTimeZone.Items.Add("(GMT +08:00) Perth");
            m_ComboboxTimeZone.Items.Add("(GMT +08:00) Taipei");
            m_ComboboxTimeZone.Items.Add("(GMT +09:00) Osaka, Sapporo, Tokyo");
            m_ComboboxTimeZone.Items.Add("(GMT +09:00) Seoul");
            m_ComboboxTimeZone.Items.Add("(GMT +09:00) Yakutsk");
            m_ComboboxTimeZone.Items.Add("(GMT +09:30) Adelaide");
            m_ComboboxTimeZone.Items.Add("(GMT +09:30) Darwin");
            m_ComboboxTimeZone.Items.Add("(GMT +10:00) Brisbane");
            m_ComboboxTimeZone.Items.Add("(GMT +10:00) Canberra, Melbourne, Sydney");
            m_ComboboxTimeZone.Items.Add("(GMT +10:00) Guam, Port Moresby");
            m_ComboboxTimeZone.Items.Add("(GMT +10:00) Hobart");
            m_ComboboxTimeZone.Items.Add("(GMT +10:00) Vladivostok");
            m_ComboboxTimeZone.Items.Add("(GMT +11:00) Magadan, Soloman Is., New Caledonia");
            m_ComboboxTimeZone.Items.Add("(GMT +12:00) Auckland, Wellington");
            m_ComboboxTimeZone.Items.Add("(GMT +12:00) Fiji, Kamchatka, Marshall Is.");
            m_ComboboxTimeZone.Items.Add("(GMT +13:00) Nuku’alofa");
            // Selecting entry 0 fires m_ComboboxTimeZone_SelectedIndexChanged, which clears and
            // disables both daylight combos.
            m_ComboboxTimeZone.SelectedIndex = 0;
            m_ComboboxDayLightSavingHr.Items.Clear();
            // Adds the ints -3 to 3 with 0 skipped, six items in all. An offset of zero hours is
            // left as no selection, which the OK path reads as 0.
            for (int nIndex = -3; nIndex < 4; nIndex++)
            {
                if (nIndex != 0)
                {
                    m_ComboboxDayLightSavingHr.Items.Add(nIndex);
                }

            }
            // Sorted orders the items by their display text.
            m_ComboboxDayLightSavingHr.Sorted = true;

            m_ComboboxDayLightSavingMinute.Items.Clear();
            // Adds minutes 0 to 59 as ints, which the OK path unboxes directly.
            for (int nIndex = 0; nIndex < 60; nIndex++)
            {
                m_ComboboxDayLightSavingMinute.Items.Add(nIndex);
            }
          
            return 0;
            
        }
        /// <summary>
        /// Opens the time-zone panel only after the current user name and password pass validation,
        /// hiding both other panels.
        /// </summary>
        private void m_BtnSetTimeZone_Click(object sender, EventArgs e)
        {
            string l_strUserId = m_TxtBoxUserId.Text.ToString().Trim();
            string l_strPassword = m_TxtBoxPassword.Text.ToString().Trim();
            if (-1 == IsUserIdPasswordValid(l_strUserId, l_strPassword))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOGIN, "m_BtnSetTimeZone_Click()", "IsUserIdPasswordValid() Failed.", 3);
                return;
            }
            m_GrpBoxLogIn.Visible = false;
            m_GrpBoxConfirmPwd.Visible = false;
            m_GrpBoxSetTimeZone.Visible = true;
        }

        /// <summary>
        /// Returns to the login panel without touching TimeZoneInfo or DayLightSavingInfo.
        /// </summary>
        private void m_btnTimeZoneClose_Click(object sender, EventArgs e)
        {
            m_GrpBoxLogIn.Visible = true;
            m_GrpBoxConfirmPwd.Visible = false;
            m_GrpBoxSetTimeZone.Visible = false; 
        }

        /// <summary>
        /// Converts the chosen zone and daylight offset into TimeZoneInfo and DayLightSavingInfo,
        /// then repeats the full login validation and logs in. Any exception is logged and the
        /// window stays as it was.
        /// </summary>
        private void m_btnTimeZoneOk_Click(object sender, EventArgs e)
        {
            try
            {

                short nTimeZoneHour = 0;
                int nDayLightSavingsHour = 0;
                int nDayLightSavingsMins = 0;
                int nDayLightSavingsTime = 0;

                if (m_ComboboxTimeZone.SelectedIndex != -1)
                {
                    if (m_ComboboxTimeZone.SelectedItem != null)
                    {
                        // A reference comparison with the literal. Items added from the same
                        // literal compare equal, so "-SELECT-" leaves nTimeZoneHour at 0, the same
                        // as no choice.
                        if (m_ComboboxTimeZone.SelectedItem != (object)"-SELECT-")
                        {

                            nTimeZoneHour = (short)m_ComboboxTimeZone.SelectedIndex;
                            string m_strTimeZone = m_ComboboxTimeZone.Items[nTimeZoneHour].ToString();
                        }
                    }
                }
                if (m_ComboboxDayLightSavingHr.SelectedIndex != -1)
                {
                    if (m_ComboboxDayLightSavingHr.SelectedItem != null)
                        nDayLightSavingsHour = (int)m_ComboboxDayLightSavingHr.SelectedItem;
                }
                if (m_ComboboxDayLightSavingMinute.SelectedIndex != -1)
                {
                    if (m_ComboboxDayLightSavingMinute.SelectedItem != null)
                        nDayLightSavingsMins = (int)m_ComboboxDayLightSavingMinute.SelectedItem;
                }
                // The hour's sign is applied to the minutes. For example, hour -2 and minute 30
                // give -2*3600 + -30*60 = -9000 seconds, and hour 1 and minute 15 give 4500. With
                // no hour chosen and 30 minutes, the result is +1800.
                if (nDayLightSavingsHour < 0)
                    nDayLightSavingsMins = nDayLightSavingsMins * -1;
                nDayLightSavingsTime = (nDayLightSavingsHour * 3600) + (nDayLightSavingsMins * 60);

                // Stored before validation, so they keep these values even if validation below
                // fails and the window stays open.
                TimeZoneInfo = nTimeZoneHour;
                DayLightSavingInfo = nDayLightSavingsTime;
                LanguageInfo = 0;

                string l_strUserId = m_TxtBoxUserId.Text.ToString().Trim();
                string l_strPassword = m_TxtBoxPassword.Text.ToString().Trim();
                string l_strNewPassword = m_TxtBoxNewPwd.Text.ToString().Trim();
                string l_strConfrmPwd = m_TxtBoxConfrmPwd.Text.ToString().Trim();

                if (-1 == IsUserIdPasswordValid(l_strUserId, l_strPassword))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOGIN, "m_BtnLogIn_Click()", "IsUserIdPasswordValid() Failed.", 3);
                    return;
                }
                if ((l_strNewPassword.Length != 0) || (l_strConfrmPwd.Length != 0))
                {
                    if (-1 == IsNewPasswordValid(l_strUserId, l_strPassword, l_strNewPassword, l_strConfrmPwd))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOGIN, "m_BtnLogIn_Click()", "IsNewPasswordValid() Failed.", 3);
                        return;
                    }
                }
                m_btUserID = ASCIIEncoding.ASCII.GetBytes(l_strUserId);
                m_btPassword = ASCIIEncoding.ASCII.GetBytes(l_strPassword);
                m_btNewPassword = ASCIIEncoding.ASCII.GetBytes(l_strNewPassword);
                m_btConfrmPassword = ASCIIEncoding.ASCII.GetBytes(l_strConfrmPwd);

                // Switches back to the login panel first, so the window shows the login panel if
                // it is made visible again.
                m_btnTimeZoneClose_Click(null, null);
                Visible = false;
                if (m_eventLoginProcess != null)
                    m_eventLoginProcess(this, e);
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOGIN, " m_btnTimeZoneOk_Click failed", ex.Message, 3);
            }
            return;
        }

        /// <summary>
        /// Only a real zone, meaning index above 0 and not the "-SELECT-" item, enables the
        /// daylight combos. Index 0 and no selection both clear and disable them, so a stale offset
        /// cannot carry over to "no zone".
        /// </summary>
        private void m_ComboboxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboboxTimeZone.SelectedIndex != -1)
            {
                if (m_ComboboxTimeZone.SelectedIndex != 0)
                {
                    if (m_ComboboxTimeZone.SelectedItem != (object)"-SELECT-")
                    {
                        m_ComboboxDayLightSavingHr.Enabled = true;
                        m_ComboboxDayLightSavingMinute.Enabled = true;
                    }
                    else
                    {
                        m_ComboboxDayLightSavingMinute.SelectedIndex = -1;
                        m_ComboboxDayLightSavingHr.SelectedIndex = -1;
                        m_ComboboxDayLightSavingHr.Enabled = false;
                        m_ComboboxDayLightSavingMinute.Enabled = false;
                    }
                }
                else
                {
                    m_ComboboxDayLightSavingMinute.SelectedIndex = -1;
                    m_ComboboxDayLightSavingHr.SelectedIndex = -1;
                    m_ComboboxDayLightSavingHr.Enabled = false;
                    m_ComboboxDayLightSavingMinute.Enabled = false;
                }
            }
            else
            {
                m_ComboboxDayLightSavingMinute.SelectedIndex = -1;
                m_ComboboxDayLightSavingHr.SelectedIndex = -1;
                m_ComboboxDayLightSavingHr.Enabled = false;
                m_ComboboxDayLightSavingMinute.Enabled = false;
            }
            
            
        }

        /// <summary>
        /// Enter in the old-password box runs the change-password OK path.
        /// </summary>
        private void m_TxtBoxOldPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == CUIConstants.VAL_ASCII_ENTER)
            {
                m_BtnOk_Click(null, null);
            }
        }
		#endregion
	}
}
