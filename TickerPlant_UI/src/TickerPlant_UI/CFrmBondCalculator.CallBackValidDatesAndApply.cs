/*
 * Handles a bond lookup reply on the UI thread and turns it into calculator rows. A request type
 * of 0 loads the day conventions and the holiday list. Any other type fills the form from the bond
 * record, picks the settlement and redemption dates, and applies them. The holiday list lives in
 * m_strHolidayList as '|'-separated text, and the three date helpers parse it on every call. Until
 * a type-0 reply has filled that list, the helpers skip only weekends. Applying, from the callback
 * or from the Apply button, builds a row through CallFunctionForInput, inserts it into
 * m_objDataTable, rebinds the grid to a copy and calls CallFunctionForOutput with the row index.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using FennoRel;

    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Runs when a web service reply has been stored in m_objDataSet. The first row of
        /// Tables[0] carries nRequestType, which chooses between loading reference data and loading
        /// a bond. Every exception is logged rather than rethrown. The finally block always clears
        /// m_bIsRunningWebServiceReq, so another request can start even after a failure.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                int num;
                // The lock target is copied to a local so that Monitor.Exit releases the same
                // object even if m_objDataSet is replaced meanwhile. If the field is null,
                // Monitor.Enter throws ArgumentNullException, which the outer catch logs.
                DataSet objLockDataSet = this.m_objDataSet;
                Monitor.Enter(objLockDataSet);
                try
                {
                    // An empty Tables[0] goes to the else branch further down, which restores the
                    // key info and may warn the user. A DataSet with no tables does nothing here.
                    if ((this.m_objDataSet != null) && (this.m_objDataSet.Tables.Count > 0))
                    {
                        if (this.m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // This value is passed on to OnApplyClick when it is not 0. There, 2
                            // replaces the row at m_nRowNumber and any other value appends a row.
                            num = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[0]["nRequestType"]);
                            if (num == 0)
                            {
                                int num3;
                                string str;
                                // Reference data needs at least three tables: Tables[1] holds the
                                // day conventions and Tables[2] holds the holiday dates. With
                                // fewer tables, even FillDataTableFromWorkSpace is skipped.
                                if (this.m_objDataSet.Tables.Count > 2)
                                {
                                    // The combo is bound only while it is still empty, so a later
                                    // type-0 reply does not rebind it or reset the user's
                                    // selection.
                                    if ((this.m_objDataSet.Tables[1].Rows.Count > 0) && (this.m_TPComboBoxDayConvention.Items.Count == 0))
                                    {
                                        this.m_TPComboBoxDayConvention.DisplayMember = "sDayConvention";
                                        this.m_TPComboBoxDayConvention.ValueMember = "nDayConventionCode";
                                        this.m_TPComboBoxDayConvention.DataSource = this.m_objDataSet.Tables[1].DefaultView;
                                        this.m_TPComboBoxDayConvention.SelectedIndex = 0;
                                        // Fills m_objDayConventionHashTable from code to name. A
                                        // code already in the table keeps its first name, so
                                        // duplicate rows never throw from Hashtable.Add.
                                        for (int i = 0; i < this.m_objDataSet.Tables[1].Rows.Count; i++)
                                        {
                                            num3 = Convert.ToInt32(this.m_objDataSet.Tables[1].Rows[i]["nDayConventionCode"]);
                                            str = Convert.ToString(this.m_objDataSet.Tables[1].Rows[i]["sDayConvention"]);
                                            if (!this.m_objDayConventionHashTable.ContainsKey(num3))
                                            {
                                                this.m_objDayConventionHashTable.Add(num3, str);
                                            }
                                        }
                                    }
                                    // The holiday list is built only once, while the StringBuilder
                                    // is empty. Each date is stored as DD-MON-YYYY in upper case
                                    // followed by '|', which is the separator the date helpers
                                    // split on.
                                    if ((this.m_objDataSet.Tables[2].Rows.Count > 0) && (this.m_strHolidayList.ToString() == ""))
                                    {
                                        string str8 = "";
                                        for (int j = 0; j < this.m_objDataSet.Tables[2].Rows.Count; j++)
                                        {
                                            str8 = this.GetDates(this.m_objDataSet.Tables[2].Rows[j]["dtBondHolidayDate"].ToString());
                                            this.m_strHolidayList.Append(str8 + "|");
                                        }
                                    }
                                    // Runs after the reference tables are loaded, so the day
                                    // convention combo and the holiday list are already in place
                                    // when the workspace rows are restored.
                                    this.FillDataTableFromWorkSpace();
                                }
                            }
                            else
                            {
                                int num4;
                                DateTime time;
                                DateTime time2;
                                DateTime time3;
                                bool flag;
                                bool flag2;
                                DateTime time4;
                                double num5;
                                double num6;
                                string str2;
                                string str3;
                                string str4;
                                string str5;
                                string str6;
                                string str7;
                                // If the column is present but holds DBNull, the current selection
                                // is kept. If the column is missing, the selection falls back to
                                // the first convention.
                                if (this.m_objDataSet.Tables[0].Columns.Contains("nDayConventionCode"))
                                {
                                    if (this.m_objDataSet.Tables[0].Rows[0]["nDayConventionCode"] != DBNull.Value)
                                    {
                                        this.m_TPComboBoxDayConvention.SelectedValue = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[0]["nDayConventionCode"]);
                                    }
                                }
                                else
                                {
                                    this.m_TPComboBoxDayConvention.SelectedIndex = 0;
                                }
                                // The delegate writes a count of seconds into f_nCSTs, which is
                                // added to the base date parsed below. For example, 86400 gives
                                // one day after the base. When no delegate is set, the count stays
                                // 0 and the base date itself is used.
                                int f_nCSTs = 0;
                                if (this.m_delGetTimeStamp != null)
                                {
                                    this.m_delGetTimeStamp(ref f_nCSTs);
                                }
                                DateTime date = DateTime.Parse("01/01/1980");
                                time = date.AddSeconds((double) f_nCSTs);
                                DateTime time8 = time;
                                // Settlement is moved forward one business day per count. For
                                // example, starting on a Friday with a count of 2, the first step
                                // lands on Saturday and GetValidDate moves it to Monday, and the
                                // second step gives Tuesday unless that day is a holiday. Without
                                // the column, settlement stays on the time stamp date, even if
                                // that is a weekend.
                                if (this.m_objDataSet.Tables[0].Columns.Contains("nSettlementDateCount"))
                                {
                                    num4 = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[0]["nSettlementDateCount"]);
                                    for (int k = 0; k < num4; k++)
                                    {
                                        time8 = this.GetValidDate(time8.AddDays(1.0), this.m_strHolidayList);
                                    }
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    this.m_strOptionType = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0]["sOptionType"]).Trim();
                                }
                                // str3 is reused here and again for FirstAccruedDate. An empty
                                // code leaves m_nTPNTCode at its previous value rather than
                                // resetting it.
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NTPNTCODE))
                                {
                                    str3 = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NTPNTCODE]).Trim();
                                    if (str3 != "")
                                    {
                                        this.m_nTPNTCode = Convert.ToInt32(str3);
                                    }
                                }
                                // Maturity is reset to the same base date used for the time stamp.
                                // A missing, empty or DBNull value leaves that base date in place,
                                // and the redemption date check after the option branches compares
                                // against it.
                                this.m_dtMaturityDate = DateTime.Parse("01/01/1980");
                                if (((this.m_objDataSet.Tables[0].Columns.Contains("MaturityDate") && (Convert.ToString(this.m_objDataSet.Tables[0].Rows[0]["MaturityDate"]) != "")) && (this.m_objDataSet.Tables[0].Rows[0]["MaturityDate"] != null)))
                                {
                                    this.m_dtMaturityDate = Convert.ToDateTime(this.m_objDataSet.Tables[0].Rows[0]["MaturityDate"]);
                                }
                                // These flags are passed by reference so that the schedule lookups
                                // can report whether they found a usable date. The lookup's
                                // returned date is used only when its flag comes back true.
                                flag = false;
                                flag2 = false;
                                // Matching ignores case and looks for substrings, so an option
                                // type that mentions both CALL and PUT takes this branch before
                                // the single-option branches below.
                                if (this.m_strOptionType.ToUpper().Contains("CALL") && this.m_strOptionType.ToUpper().Contains("PUT"))
                                {
                                    // The call date comes from the schedule's CALL rows, the put
                                    // date from its PUT rows.
                                    time2 = this.GetValidScheduleCallDate(this.m_nTPNTCode, time8, ref flag);
                                    time3 = this.GetValidSchedulePutDate(this.m_nTPNTCode, time8, ref flag2);
                                    if ((flag == true) && (flag2 != false))
                                    {
                                        // Picks the earlier of call and put, provided it is on or
                                        // before maturity. For example, with call on the 10th, put
                                        // on the 5th and maturity months later, the first test
                                        // fails because call is after put, and the second test
                                        // picks the put. If both are after maturity, maturity is
                                        // used.
                                        if ((DateTime.Compare(time2.Date, time3.Date) <= 0) && (DateTime.Compare(time2.Date, this.m_dtMaturityDate.Date) <= 0))
                                        {
                                            time4 = time2;
                                        }
                                        else if ((DateTime.Compare(time2.Date, time3.Date) >= 0) && (DateTime.Compare(time3.Date, this.m_dtMaturityDate.Date) <= 0))
                                        {
                                            time4 = time3;
                                        }
                                        else
                                        {
                                            time4 = this.m_dtMaturityDate;
                                        }
                                    }
                                    else if (flag == true)
                                    {
                                        if (DateTime.Compare(time2.Date, this.m_dtMaturityDate.Date) <= 0)
                                        {
                                            time4 = time2;
                                        }
                                        else
                                        {
                                            time4 = this.m_dtMaturityDate;
                                        }
                                    }
                                    else if (flag2 == true)
                                    {
                                        if (DateTime.Compare(time3.Date, this.m_dtMaturityDate.Date) <= 0)
                                        {
                                            time4 = time3;
                                        }
                                        else
                                        {
                                            time4 = this.m_dtMaturityDate;
                                        }
                                    }
                                    else
                                    {
                                        time4 = this.m_dtMaturityDate;
                                    }
                                }
                                else if (this.m_strOptionType.ToUpper().Contains("CALL"))
                                {
                                    time2 = this.GetValidScheduleCallDate(this.m_nTPNTCode, time8, ref flag);
                                    if (flag == true)
                                    {
                                        if (DateTime.Compare(time2.Date, this.m_dtMaturityDate.Date) <= 0)
                                        {
                                            time4 = time2;
                                        }
                                        else
                                        {
                                            time4 = this.m_dtMaturityDate;
                                        }
                                    }
                                    else
                                    {
                                        time4 = this.m_dtMaturityDate;
                                    }
                                }
                                else if (this.m_strOptionType.ToUpper().Contains("PUT"))
                                {
                                    time3 = this.GetValidSchedulePutDate(this.m_nTPNTCode, time8, ref flag2);
                                    if (flag2 == true)
                                    {
                                        if (DateTime.Compare(time3.Date, this.m_dtMaturityDate.Date) <= 0)
                                        {
                                            time4 = time3;
                                        }
                                        else
                                        {
                                            time4 = this.m_dtMaturityDate;
                                        }
                                    }
                                    else
                                    {
                                        time4 = this.m_dtMaturityDate;
                                    }
                                }
                                else
                                {
                                    time4 = this.m_dtMaturityDate;
                                }
                                this.m_TPDateTimePickerRedeemDate.Value = time4;
                                // If the redemption date equals the base date, for example because
                                // no maturity was supplied, the settlement picker is left
                                // unchanged.
                                if (DateTime.Compare(time4.Date, date.Date) != 0)
                                {
                                    // Settlement must fall before redemption. If the computed
                                    // settlement is not earlier, it is pulled back to the last
                                    // business day before redemption. For example, with redemption
                                    // on a Monday it becomes the previous Friday, or an earlier
                                    // day if that Friday is a holiday.
                                    if (DateTime.Compare(time4.Date, time8.Date) > 0)
                                    {
                                        this.m_TPDateTimePickerSettDate.Value = time8;
                                    }
                                    else
                                    {
                                        time8 = this.GetValidDscDate(time4.AddDays(-1.0), this.m_strHolidayList);
                                        this.m_TPDateTimePickerSettDate.Value = time8;
                                    }
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FACE_VAL))
                                {
                                    // Convert.ToString on a null object and on DBNull both give an
                                    // empty string, so the empty-string test alone keeps such
                                    // values out. The text box then shows the number in the
                                    // current culture's default format, so 100.00 is shown as 100.
                                    if ((Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FACE_VAL]) != "") && (this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FACE_VAL] != null))
                                    {
                                        num5 = Convert.ToDouble(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FACE_VAL]);
                                        this.m_TPTextBoxFaceValue.Text = Convert.ToString(num5);
                                    }
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_REDEM_AMT))
                                {
                                    if ((Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_AMT]) != "") && (this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_AMT] != null))
                                    {
                                        num6 = Convert.ToDouble(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_AMT]);
                                        this.m_TPTextBoxRedemptionValue.Text = Convert.ToString(num6);
                                    }
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    this.m_strExchangeName = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_SEXCHANGE]).Trim();
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_BOND_DESC))
                                {
                                    // For NSE, a description ending in FIM has those last three
                                    // characters removed before it is used in the group box
                                    // caption. For example, "ABC 2030 FIM" becomes "ABC 2030 ".
                                    // The trailing space remains because the trim runs before the
                                    // cut.
                                    if (this.m_strExchangeName == "NSE")
                                    {
                                        if (Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BOND_DESC]).Trim().EndsWith("FIM"))
                                        {
                                            this.m_strIssueDesc = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BOND_DESC]).Trim().Substring(0, Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BOND_DESC]).Trim().ToString().Length - 3);
                                        }
                                        else
                                        {
                                            this.m_strIssueDesc = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BOND_DESC]).Trim();
                                        }
                                    }
                                    else
                                    {
                                        this.m_strIssueDesc = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BOND_DESC]).Trim();
                                    }
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_REDEM_TYPE))
                                {
                                    this.m_strRedemptionType = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_TYPE]).Trim();
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_TYPE))
                                {
                                    this.m_strCouponType = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_TYPE]).Trim();
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_FREQ))
                                {
                                    this.m_strCouponFreq = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ]).Trim();
                                }
                                // Each bond field is reset before it is read, so a value from a
                                // previously loaded bond never survives when the new record lacks
                                // the column or leaves it empty. Dates fall back to DateTime's
                                // default value and numbers fall back to 0.
                                this.m_dtFirstSettDate = new DateTime();
                                if (this.m_objDataSet.Tables[0].Columns.Contains("FirstSettlementDate"))
                                {
                                    str2 = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0]["FirstSettlementDate"]).Trim();
                                    if (str2 != "")
                                    {
                                        this.m_dtFirstSettDate = DateTime.Parse(str2);
                                    }
                                }
                                this.m_dtFirstAccruedDate = new DateTime();
                                if (this.m_objDataSet.Tables[0].Columns.Contains("FirstAccruedDate"))
                                {
                                    str3 = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0]["FirstAccruedDate"]).Trim();
                                    if (str3 != "")
                                    {
                                        this.m_dtFirstAccruedDate = DateTime.Parse(str3);
                                    }
                                }
                                this.m_dtFirstCouponDate = new DateTime();
                                if (this.m_objDataSet.Tables[0].Columns.Contains("FirstCouponDate"))
                                {
                                    str4 = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0]["FirstCouponDate"]).Trim();
                                    if (str4 != "")
                                    {
                                        this.m_dtFirstCouponDate = DateTime.Parse(str4);
                                    }
                                }
                                this.m_dtIssueDate = new DateTime();
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_ISS_DT))
                                {
                                    str5 = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_ISS_DT]).Trim();
                                    if (str5 != "")
                                    {
                                        this.m_dtIssueDate = DateTime.Parse(str5);
                                    }
                                }
                                // The frequency is later used as a divisor in CallFunctionForInput
                                // (12 / m_nFrequency). If it stays 0 and settlement falls before
                                // the first coupon date, that step throws, and the request returns
                                // -1.
                                this.m_nFrequency = 0;
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_FREQ_CODE))
                                {
                                    if ((Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ_CODE]) != "") && (this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ_CODE] != null))
                                    {
                                        this.m_nFrequency = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ_CODE]);
                                    }
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_ISS_TYPE))
                                {
                                    this.m_strSecurityType = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_ISS_TYPE]).Trim();
                                }
                                if (this.m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                {
                                    this.m_strISIN = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0]["sISIN"]).Trim();
                                }
                                this.m_nCouponRate = 0.0;
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_RATE) && (Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_RATE]).Trim() != ""))
                                {
                                    this.m_nCouponRate = Convert.ToDouble(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_RATE]);
                                }
                                this.m_dtStepDate = new DateTime();
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STEP_DATE))
                                {
                                    str6 = Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_STEP_DATE]).Trim();
                                    if (str6 != "")
                                    {
                                        this.m_dtStepDate = DateTime.Parse(str6);
                                    }
                                }
                                this.m_nStepRate = 0.0;
                                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STEP_RATE) && (Convert.ToString(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_STEP_RATE]).Trim() != ""))
                                {
                                    this.m_nStepRate = Convert.ToDouble(this.m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_STEP_RATE]);
                                }
                                this.m_CheckBoxYTM.Checked = true;
                                this.m_CheckBoxAutoUpdate.Checked = true;
                                // The coupon type and redemption type are joined with a space and
                                // compared against a fixed set. The YTM box is enabled only for
                                // the seven coupon-bearing combinations, the same set that
                                // CallFunctionForInput handles with a coupon schedule.
                                if ((((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED BULLET") || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED PERP")) ||
                                ((((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN BULLET") || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN PERP")) || (((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED SINKABLE") || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN SINKABLE"))) || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FLOATING BULLET"))
                                {
                                    this.m_CheckBoxYTM.Enabled = true;
                                }
                                else
                                {
                                    this.m_CheckBoxYTM.Enabled = false;
                                }
                                str7 = "";
                                // Builds the group box caption from '/'-joined parts. TB
                                // securities show the description and redemption type, and zero
                                // coupon bonds add the coupon type. The seven coupon-bearing
                                // combinations also add the frequency text. Any other combination
                                // gives an empty caption.
                                if (this.m_strSecurityType == "TB")
                                {
                                    str7 = this.m_strIssueDesc + "/" + this.m_strRedemptionType;
                                }
                                else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "ZERO COUPON BULLET")
                                {
                                    str7 = this.m_strIssueDesc + "/" + this.m_strRedemptionType + "/" + this.m_strCouponType;
                                }
                                else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "ZERO COUPON SINKABLE")
                                {
                                    str7 = this.m_strIssueDesc + "/" + this.m_strRedemptionType + "/" + this.m_strCouponType;
                                }
                                else if (((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED BULLET") || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED PERP") || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED SINKABLE"))
                                {
                                    str7 = this.m_strIssueDesc + "/" + this.m_strRedemptionType + "/" + this.m_strCouponType + "/" + this.m_strCouponFreq;
                                }
                                else if ((((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN BULLET") || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN PERP") || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN SINKABLE")) || ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FLOATING BULLET"))
                                {
                                    str7 = this.m_strIssueDesc + "/" + this.m_strRedemptionType + "/" + this.m_strCouponType + "/" + this.m_strCouponFreq;
                                }
                                this.m_GroupBoxFixed.Text = str7;
                                // Remembers the key info of the bond that loaded successfully. An
                                // empty reply later restores m_strKeyInfo from this value.
                                this.m_strActualKeyInfo = this.m_strKeyInfo;
                                this.m_bIsCalculative = true;
                                this.m_BtnApply.Enabled = true;
                                this.m_TPDateTimePickerSettDate.Enabled = true;
                                this.m_TPDateTimePickerRedeemDate.Enabled = true;
                                // The row is applied straight away using the reply's request type,
                                // so a type-2 reply replaces the selected grid row instead of
                                // adding one.
                                this.OnApplyClick(num);
                            }
                        }
                        else
                        {
                            // No bond row came back, so the key info returns to that of the last
                            // bond that loaded. The warning is shown only for a direct lookup.
                            // During a bond search, m_nTempCount counts the misses instead.
                            this.m_strKeyInfo = this.m_strActualKeyInfo;
                            if (!this.m_bIsProfileAddition && !this.m_bIsBondSearch)
                            {
                                CTopMostMessageBox.Show("Bond Sensitivity Analysis is not supported currently for selected security", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            if (this.m_bIsBondSearch)
                            {
                                this.m_nTempCount++;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(objLockDataSet);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CallBackOnMainThread()", exception.Message, (short) 3);
            }
            finally
            {
                // This runs even after an exception. For a profile addition, the flag is cleared
                // and m_objAREvent is set, so whatever is waiting for this reply can continue with
                // the next item.
                this.m_bIsRunningWebServiceReq = false;
                if (this.m_bIsProfileAddition)
                {
                    this.m_bIsProfileAddition = false;
                    this.m_objAREvent.Set();
                }
            }
        }

        /// <summary>
        /// Walks backward one day at a time until the date is not a Saturday, not a Sunday and not
        /// in the holiday list. Each step is one recursive call. Weekends are skipped even when
        /// the list is empty.
        /// </summary>
        private DateTime GetValidDscDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            bool flag = f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday;
            try
            {
                // The list is split on '|'. The trailing separator leaves an empty last entry,
                // which the Trim test skips. A holiday string that fails to parse stops the loop,
                // and the date is then judged by the flag's value at that point.
                string[] strArray = f_strHolidayList.ToString().Split(new char[] { '|' });
                DateTime time = new DateTime();
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Trim() != "")
                    {
                        time = DateTime.Parse(strArray[i]);
                        // The weekend tests are also made before the loop, so they take effect
                        // when the list is empty too.
                        if (((DateTime.Compare(f_objDate.Date, time.Date) == 0) || (f_objDate.DayOfWeek == DayOfWeek.Sunday)) || (f_objDate.DayOfWeek == DayOfWeek.Saturday))
                        {
                            flag = true;
                            break;
                        }
                        flag = false;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetValidDscDate()", exception.Message, 3);
            }
            if (flag)
            {
                // The recursion keeps going until it reaches a business day, with one stack frame
                // for each skipped day.
                return this.GetValidDscDate(f_objDate.AddDays(-1.0), f_strHolidayList);
            }
            return f_objDate;
        }

        /// <summary>
        /// Parses the text with the current culture and returns it as DD-MON-YYYY in upper case,
        /// which is the form stored in the holiday list. Text that cannot be parsed throws to the
        /// caller.
        /// </summary>
        private string GetDates(string f_strDateText)
        {
            f_strDateText = Convert.ToDateTime(f_strDateText).ToString("dd-MMM-yyyy").ToUpper();
            return f_strDateText;
        }

        /// <summary>
        /// The forward counterpart of GetValidDscDate: it moves one day later per recursive call
        /// until the date is neither a Saturday, a Sunday nor a listed holiday. For example, a
        /// Friday holiday leads to Saturday, then Sunday, and returns Monday. With an empty list,
        /// only weekends are skipped.
        /// </summary>
        private DateTime GetValidDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            bool flag = f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday;
            try
            {
                string[] strArray = f_strHolidayList.ToString().Split(new char[] { '|' });
                DateTime time = new DateTime();
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Trim() != "")
                    {
                        time = DateTime.Parse(strArray[i]);
                        if (((DateTime.Compare(f_objDate.Date, time.Date) == 0) || (f_objDate.DayOfWeek == DayOfWeek.Sunday)) || (f_objDate.DayOfWeek == DayOfWeek.Saturday))
                        {
                            flag = true;
                            break;
                        }
                        flag = false;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetValidDate()", exception.Message, 3);
            }
            if (flag)
            {
                return this.GetValidDate(f_objDate.AddDays(1.0), f_strHolidayList);
            }
            return f_objDate;
        }

        /// <summary>
        /// Does not move the date. It returns true when the date is a Saturday, a Sunday or a
        /// listed holiday, and false for a business day, using the same test as the two stepping
        /// helpers. If a holiday entry fails to parse, the flag's value at that point is returned.
        /// </summary>
        private bool GetValidDateCalculate(DateTime f_objDateCalculate, StringBuilder f_strHolidayList)
        {
            bool flag = f_objDateCalculate.DayOfWeek == DayOfWeek.Sunday || f_objDateCalculate.DayOfWeek == DayOfWeek.Saturday;
            try
            {
                string[] strArray = f_strHolidayList.ToString().Split(new char[] { '|' });
                DateTime time = new DateTime();
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Trim() != "")
                    {
                        time = DateTime.Parse(strArray[i]);
                        if (((DateTime.Compare(f_objDateCalculate.Date, time.Date) == 0) || (f_objDateCalculate.DayOfWeek == DayOfWeek.Sunday)) || (f_objDateCalculate.DayOfWeek == DayOfWeek.Saturday))
                        {
                            flag = true;
                            break;
                        }
                        flag = false;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetValidDateCalculate()", exception.Message, 3);
            }
            return flag;
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // A grid row whose custom column reads BM/NLA blocks Apply only while auto update
                // is checked. The row checked is the one at m_nRowNumber, which must be a valid
                // index whenever the table has rows.
                if (((this.m_objDataTable.Rows.Count > 0) && (Convert.ToString(this.m_objDataTable.Rows[this.m_nRowNumber][TERMINAL_COLUMN_CUSTOM]) == "BM/NLA")) && this.m_CheckBoxAutoUpdate.Checked)
                {
                    CTopMostMessageBox.Show("Bond Matured or No Longer Available", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Request type 1 makes OnApplyClick append a new row rather than replace the
                    // selected one.
                    this.OnApplyClick(1);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_BtnApply_Click()", exception.Message, 3);
            }
        }

        private void OnApplyClick(int f_nReqType)
        {
            try
            {
                // The row is created from m_objDataTable's schema but is not added to the table
                // until the inputs have been filled and accepted.
                DataRow f_objDataRow = this.m_objDataTable.NewRow();
                if (-1 == this.CallFunctionForInput(ref f_objDataRow, f_nReqType))
                {
                    return;
                }
                int n = this.m_objDataTable.Rows.Count;
                // For type 2, the row at m_nRowNumber is deleted and the new row is inserted at
                // the same index, so the grid order is kept. Any other type appends the row at the
                // end.
                if (f_nReqType == 2)
                {
                    n = this.m_nRowNumber;
                    this.DeleteRowInGridView();
                }
                this.m_objDataTable.Rows.InsertAt(f_objDataRow, n);
                DataTable table = new DataTable();
                // The grid is bound to a copy, so the grid's own sorting or editing does not
                // change the rows in m_objDataTable, which stays the master list for inserts and
                // deletes.
                table = this.m_objDataTable.Copy();
                this.m_dgvGridView.DataSource = table;
                this.m_dgvGridView.Focus();
                if (this.m_dgvGridView.Rows.Count > 0)
                {
                    // Index n is valid here because the row was just inserted at n, so the grid
                    // has at least n+1 rows.
                    this.m_dgvGridView.Rows[n].Selected = true;
                }
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("KeyForIndex"))
                {
                    this.m_dgvGridView.Columns["KeyForIndex"].Visible = false;
                }
                this.m_btnClear.Enabled = true;
                this.m_btnModify.Enabled = true;
                this.m_btnRefresh.Enabled = true;
                this.m_BtnSaveAsProfile.Enabled = true;
                // Output is worked out for the inserted row by its index, after the grid and
                // buttons have been refreshed.
                this.CallFunctionForOutput(n);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "OnApplyClick()", exception.Message, 3);
            }
        }

        /// <summary>
        /// Returns 0 when l_objDataRow has been filled and -1 otherwise. That covers a failed
        /// ValidationCheck, an empty coupon schedule, a coupon period that cannot be found, a
        /// failed AddInputParameters call and any exception. For the seven coupon-bearing
        /// combinations, it first sets m_dtLastIPDate and m_dtNextIPDate to the coupon period that
        /// contains the settlement date.
        /// </summary>
        private short CallFunctionForInput(ref DataRow l_objDataRow, int f_nReqType)
        {
            try
            {
                if (-1 == this.ValidationCheck(f_nReqType))
                {
                    return -1;
                }
                string f_strCouponType = "";
                // Both coupon dates start at a 1900 sentinel. If either is still on that date
                // after the search, it was never found and the request is rejected.
                this.m_dtLastIPDate = DateTime.Parse("01/01/1900");
                this.m_dtNextIPDate = DateTime.Parse("01/01/1900");
                if (
                (((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED BULLET") 
                || 
                ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED PERP")) 
                || 
                ((((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN BULLET") 
                || 
                ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN PERP")) 
                || 
                (((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED SINKABLE") 
                || 
                ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN SINKABLE"))) 
                || 
                ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FLOATING BULLET"))
                {
                    ArrayList scheduleCpnDates = this.GetScheduleCpnDates(this.m_nTPNTCode);
                    if (scheduleCpnDates.Count == 0)
                    {
                        return -1;
                    }
                    bool flag = false;
                    DateTime time = this.m_TPDateTimePickerSettDate.Value;
                    DateTime time2 = DateTime.Parse("01/01/1900");
                    DateTime time3 = DateTime.Parse("01/01/1900");
                    // Once flag is set, the rest of the loop does nothing. If settlement is before
                    // the first schedule entry, index 0 sets only the next date, so a later entry
                    // after settlement replaces it and sets the last date to the entry before. If
                    // no entry is after settlement, the last date stays on the sentinel.
                    for (int i = 0; i < scheduleCpnDates.Count; i++)
                    {
                        DateTime time4 = Convert.ToDateTime(scheduleCpnDates[i]);
                        if (!flag)
                        {
                            if (DateTime.Compare(time.Date, this.m_dtFirstCouponDate.Date) < 0)
                            {
                                // The previous coupon date is placed one coupon interval before
                                // the first coupon. For example, a frequency of 2 gives 12/2 = 6
                                // months earlier, and 4 gives 3 months. A frequency of 0 throws
                                // DivideByZeroException, which the catch below turns into -1.
                                this.m_dtLastIPDate = this.m_dtFirstCouponDate.AddMonths(-1 * (12 / this.m_nFrequency));
                                this.m_dtNextIPDate = this.m_dtFirstCouponDate;
                                flag = true;
                            }
                            else if (DateTime.Compare(time.Date, time4.Date) < 0)
                            {
                                if (i != 0)
                                {
                                    this.m_dtLastIPDate = Convert.ToDateTime(scheduleCpnDates[i - 1]);
                                    flag = true;
                                }
                                this.m_dtNextIPDate = time4;
                            }
                        }
                    }
                    // If the computed previous coupon date is before the issue date while the next
                    // coupon is the first coupon, the issue date is used as the start of this
                    // period.
                    if ((DateTime.Compare(this.m_dtNextIPDate.Date, this.m_dtFirstCouponDate.Date) == 0) && (DateTime.Compare(this.m_dtLastIPDate.Date, this.m_dtIssueDate.Date) < 0))
                    {
                        this.m_dtLastIPDate = this.m_dtIssueDate;
                    }
                    if ((DateTime.Compare(this.m_dtLastIPDate.Date, time2.Date) == 0) || (DateTime.Compare(this.m_dtNextIPDate.Date, time3.Date) == 0))
                    {
                        return -1;
                    }
                    // f_strCouponType becomes the combined coupon and redemption string only for
                    // these seven combinations. Every other combination, for example a zero coupon
                    // bond, passes an empty string to AddInputParameters.
                    if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED BULLET")
                    {
                        f_strCouponType = "FIXED BULLET";
                    }
                    else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN BULLET")
                    {
                        f_strCouponType = "STEP CPN BULLET";
                    }
                    else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED PERP")
                    {
                        f_strCouponType = "FIXED PERP";
                    }
                    else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN PERP")
                    {
                        f_strCouponType = "STEP CPN PERP";
                    }
                    else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FIXED SINKABLE")
                    {
                        f_strCouponType = "FIXED SINKABLE";
                    }
                    else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "STEP CPN SINKABLE")
                    {
                        f_strCouponType = "STEP CPN SINKABLE";
                    }
                    else if ((this.m_strCouponType + " " + this.m_strRedemptionType) == "FLOATING BULLET")
                    {
                        f_strCouponType = "FLOATING BULLET";
                    }
                }
                if (this.AddInputParameters(f_strCouponType, ref l_objDataRow) == -1)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CallFunctionForInput()", exception.Message, 3);
                return -1;
            }
        }
    }
}
