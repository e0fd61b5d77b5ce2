namespace TickerPlant_QueryModule
{
    partial class CFrmStrategyBuilder
    {
        private void m_ComboBoxReportIchimokuY_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                System.Drawing.Point pntLabelIchimokuPeriodY = new System.Drawing.Point(84, 151);
                System.Drawing.Point pntLabelIchimokuPeriodZ = new System.Drawing.Point(84, 129);
                System.Drawing.Point pntTextBoxIchimokuPeriodY = new System.Drawing.Point(24, 155);
                System.Drawing.Point pntTextBoxIchimokuPeriodZ = new System.Drawing.Point(24, 133);
                System.Drawing.Point pntLabelIchimokuZPercent = new System.Drawing.Point(84, 107);
                System.Drawing.Point pntTextBoxIchimokuZPercent = new System.Drawing.Point(24, 111);
                System.Drawing.Point pntLabelIchimokuPeriodX = new System.Drawing.Point(84, 129);
                System.Drawing.Point pntTextBoxIchimokuPeriodX = new System.Drawing.Point(24, 129);
                System.Drawing.Point pntLabelIchimokuPeriodY1 = new System.Drawing.Point(84, 173);
                System.Drawing.Point pntTextBoxIchimokuPeriodY1 = new System.Drawing.Point(84, 151);
                System.Drawing.Point pntLabelIchimokuPeriodZ1 = new System.Drawing.Point(24, 173);
                System.Drawing.Point pntTextBoxIchimokuPeriodZ1 = new System.Drawing.Point(24, 151);
                System.Drawing.Point pntComboBoxIchimokuX = new System.Drawing.Point(84, 50);
                System.Drawing.Point pntTextBoxIchimokuX = new System.Drawing.Point(24, 111);

                if (m_ComboBoxReportIchimokuY.SelectedItem != null)
                {
                    switch (m_ComboBoxReportIchimokuY.SelectedItem.ToString())
                    {
                        case "SENKOU_SPAN_A":
                        case "SENKOU_SPAN_B":
                            {
                                m_TextBoxReportIchimokuPeriodY.Visible = true;
                                m_LabelReportIchimokuPeriodY.Visible = true;

                                m_TextBoxReportIchimokuPeriodY.Text = 26.ToString();

                                if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_B")
                                    m_TextBoxReportIchimokuPeriodY1.Text = 52.ToString();

                                if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A")
                                    m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();

                                m_LabelReportIchimokuPeriodY1.Text = "Period TS2";
                                m_LabelReportIchimokuPeriodY1.Location = new System.Drawing.Point(240, 90);

                                m_TextBoxReportIchimokuPeriodY.Location = new System.Drawing.Point(303, 110);
                                m_LabelReportIchimokuPeriodY.Location = new System.Drawing.Point(240, 112);

                                break;
                            }

                        case "TENKAN_SEN":
                        case "KIJUN_SEN":
                            {
                                m_TextBoxReportIchimokuPeriodY.Visible = false;
                                m_LabelReportIchimokuPeriodY.Visible = false;

                                m_LabelReportIchimokuPeriodY1.Text = "Period Y1";

                                if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "TENKAN_SEN")
                                    m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();

                                if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "KIJUN_SEN")
                                    m_TextBoxReportIchimokuPeriodY1.Text = 26.ToString();

                                break;
                            }
                    }
                    m_TextBoxReportIchimokuPeriodY1.Enabled = true;
                    m_TextBoxReportIchimokuPeriodY.Enabled = true;
                    m_TextBoxReportIchimokuPeriodX.Enabled = true;
                    m_TextBoxReportIchimokuPeriodX2.Enabled = true;

                    if
                    (
                    m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossOver Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossUnder Y by Z%"
                    && m_ComboBoxReportIchimokuConditions.Text != "OHLC Above Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC Below Y by Z%"
                    )
                    {
                        if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "TENKAN_SEN")
                        {
                            if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxReportIchimokuPeriodX.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                                m_TextBoxReportIchimokuPeriodX.Enabled = false;
                            }
                        }

                        else if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                                m_TextBoxReportIchimokuPeriodX2.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_B")
                            {
                                m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                                m_TextBoxReportIchimokuPeriodX2.Enabled = false;
                            }
                        }

                        else if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A")
                        {
                            if (m_ComboBoxReportIchimokuX.Text == "TENKAN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodY1.Text = m_TextBoxReportIchimokuPeriodX.Text;
                                m_TextBoxReportIchimokuPeriodY1.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuX.Text == "KIJUN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX.Text;
                                m_TextBoxReportIchimokuPeriodY.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_B")
                            {
                                m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY.Text;
                                m_TextBoxReportIchimokuPeriodX2.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_B")
                        {
                            if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX2.Text;
                                m_TextBoxReportIchimokuPeriodY.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuX.Text == "KIJUN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX.Text;
                                m_TextBoxReportIchimokuPeriodY.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMovAvgConditions_SelectedValueChanged ", ex.Message, 47);
            }
        }



        private void m_ComboBoxReportIchimokuConditions_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                System.Drawing.Point pntLabelIchimokuPeriodY = new System.Drawing.Point(84, 151);
                System.Drawing.Point pntLabelIchimokuPeriodZ = new System.Drawing.Point(84, 129);
                System.Drawing.Point pntTextBoxIchimokuPeriodY = new System.Drawing.Point(24, 155);
                System.Drawing.Point pntTextBoxIchimokuPeriodZ = new System.Drawing.Point(24, 133);
                System.Drawing.Point pntLabelIchimokuPeriodY1 = new System.Drawing.Point(84, 173);
                System.Drawing.Point pntTextBoxIchimokuPeriodY1 = new System.Drawing.Point(84, 151);
                System.Drawing.Point pntLabelIchimokuPeriodZ1 = new System.Drawing.Point(24, 173);
                System.Drawing.Point pntTextBoxIchimokuPeriodZ1 = new System.Drawing.Point(24, 151);
                System.Drawing.Point pntLabelIchimokuPeriodX = new System.Drawing.Point(84, 129);
                System.Drawing.Point pntTextBoxIchimokuPeriodX = new System.Drawing.Point(24, 129);
                System.Drawing.Point pntLabelIchimokuZPercent = new System.Drawing.Point(84, 108);
                System.Drawing.Point pntTextBoxIchimokuZPercent = new System.Drawing.Point(24, 113);
                System.Drawing.Point pntLabelIchimokuZPercent1 = new System.Drawing.Point(84, 86);
                System.Drawing.Point pntTextBoxIchimokuZPercent1 = new System.Drawing.Point(24, 90);
                
                System.Drawing.Point pntLabelIchimokuZPercent2 = new System.Drawing.Point(84, 107);
                System.Drawing.Point pntTextBoxIchimokuZPercent2 = new System.Drawing.Point(24, 111);

                System.Drawing.Point pntComboBoxIchimokuX = new System.Drawing.Point(84, 63);
                System.Drawing.Point pntTextBoxIchimokuX = new System.Drawing.Point(24, 67);

                System.Drawing.Point pntComboBoxIchimokuX1 = new System.Drawing.Point(84, 107);
                System.Drawing.Point pntTextBoxIchimokuX1 = new System.Drawing.Point(24, 111);

                System.Drawing.Point pntLabelIchimokuPeriodX2 = new System.Drawing.Point(84, 129);
                System.Drawing.Point pntTextBoxIchimokuPeriodX2 = new System.Drawing.Point(24, 129);

                System.Drawing.Point pntLabelIchimokuZPercent3 = new System.Drawing.Point(84, 151);
                System.Drawing.Point pntTextBoxIchimokuZPercent3 = new System.Drawing.Point(24, 135);

                System.Drawing.Point pntLabelIchimokuZPercent4 = new System.Drawing.Point(84, 129);
                System.Drawing.Point pntTextBoxIchimokuZPercent4 = new System.Drawing.Point(24, 113);
 
                m_TextBoxReportIchimokuZPercent.Text = "0";

                if (m_ComboBoxReportIchimokuConditions.SelectedItem != null)
                {
                    switch (m_ComboBoxReportIchimokuConditions.SelectedItem.ToString())
                    {
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":
                            {
                                m_TextBoxReportIchimokuPeriodX.Show();
                                m_LabelReportIchimokuPeriodX.Show();

                                m_ComboBoxReportIchimokuX.Visible = true;
                                m_ComboBoxReportIchimokuInputX.Visible = false;
                                m_ComboBoxReportIchimokuOHLC.Visible = false; ;

                                if (m_ComboBoxReportIchimokuX.Text == "TENKAN_SEN")
                                    m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();

                                if (m_ComboBoxReportIchimokuX.Text == "KIJUN_SEN")
                                    m_TextBoxReportIchimokuPeriodX.Text = 26.ToString();

                                if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                                {
                                    m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();
                                    m_TextBoxReportIchimokuPeriodX2.Text = 26.ToString();
                                }

                                if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_B")
                                    m_TextBoxReportIchimokuPeriodX.Text = 52.ToString();

                                if (m_ComboBoxReportIchimokuY.Text == "TENKAN_SEN")
                                    m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();

                                if (m_ComboBoxReportIchimokuY.Text == "KIJUN_SEN")
                                    m_TextBoxReportIchimokuPeriodY1.Text = 26.ToString();

                                if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_A")
                                {
                                    m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();
                                    m_TextBoxReportIchimokuPeriodY.Text = 26.ToString();
                                }
    
                                if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_B")
                                    m_TextBoxReportIchimokuPeriodY1.Text = 52.ToString();
                              
                                m_ComboBoxReportIchimokuInputX.Visible = false;
                                m_LabelReportIchimokuInputX.Visible = false;

                                m_TextBoxReportIchimokuPeriodX.Location = pntTextBoxIchimokuPeriodZ;
                                m_LabelReportIchimokuPeriodX.Location = pntLabelIchimokuPeriodX;

                                if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                                {
                                    m_TextBoxReportIchimokuPeriodX2.Visible = true;
                                    m_LabelReportIchimokuPeriodX2.Visible = true;

                                    m_TextBoxReportIchimokuPeriodX2.Location = pntTextBoxIchimokuZPercent;
                                    m_LabelReportIchimokuPeriodX2.Location = pntLabelIchimokuZPercent;
                                    m_TextBoxReportIchimokuZPercent.Location = pntTextBoxIchimokuZPercent2;
                                    m_LabelReportIchimokuZPercent.Location = pntLabelIchimokuZPercent2;
                                }
                                else
                                {
                                    m_TextBoxReportIchimokuZPercent.Location = pntTextBoxIchimokuZPercent;
                                    m_LabelReportIchimokuZPercent.Location = pntLabelIchimokuZPercent;
                                    m_ComboBoxReportIchimokuX.Location = pntComboBoxIchimokuX;
                                    m_LabelReportIchmokuX.Location = pntTextBoxIchimokuX;
                                }
                               
                                      break;
                             }
                        case "X Above Y by Z%":
                        case "X Below Y by Z%":
                                {
                                        m_TextBoxReportIchimokuPeriodX.Show();
                                        m_LabelReportIchimokuPeriodX.Show();

                                        m_ComboBoxReportIchimokuX.Visible = true;
                                        m_ComboBoxReportIchimokuInputX.Visible = false;
                                        m_ComboBoxReportIchimokuOHLC.Visible = false; 


                                        if (m_ComboBoxReportIchimokuX.Text == "TENKAN_SEN")
                                        m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();

                                        if (m_ComboBoxReportIchimokuX.Text == "KIJUN_SEN")
                                        m_TextBoxReportIchimokuPeriodX.Text = 26.ToString();

                                        if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                                        {
                                             m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();
                                             m_TextBoxReportIchimokuPeriodX2.Text = 26.ToString();
                                        }
    
                                        if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_B")
                                        m_TextBoxReportIchimokuPeriodX.Text = 52.ToString();

                                        if (m_ComboBoxReportIchimokuY.Text == "TENKAN_SEN")
                                         m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();

                                        if (m_ComboBoxReportIchimokuY.Text == "KIJUN_SEN")
                                        m_TextBoxReportIchimokuPeriodY1.Text = 26.ToString();

                                        if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_A")
                                            {
                                            m_TextBoxReportIchimokuPeriodY1.Text = 9.ToString();
                                            m_TextBoxReportIchimokuPeriodY.Text = 26.ToString();
                                            }
    
                                        if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_B")
                                        m_TextBoxReportIchimokuPeriodY1.Text = 52.ToString();
                              
                                        m_ComboBoxReportIchimokuInputX.Visible = false;
                                        m_LabelReportIchimokuInputX.Visible = false;

                                        m_TextBoxReportIchimokuPeriodX.Location = pntTextBoxIchimokuPeriodZ;
                                        m_LabelReportIchimokuPeriodX.Location = pntLabelIchimokuPeriodX;
                                        
                                        if (m_ComboBoxReportIchimokuX.Text == "SENKOU_SPAN_A")
                                        {
                                            m_TextBoxReportIchimokuPeriodX2.Visible = true;
                                            m_LabelReportIchimokuPeriodX2.Visible = true;

                                            m_TextBoxReportIchimokuPeriodX2.Location = pntTextBoxIchimokuZPercent;
                                            m_LabelReportIchimokuPeriodX2.Location = pntLabelIchimokuZPercent;
                                        
                                            m_TextBoxReportIchimokuZPercent.Location = pntLabelIchimokuZPercent3;
                                            m_LabelReportIchimokuZPercent.Location = pntTextBoxIchimokuZPercent3;
                                        }
                                        else
                                        {
                                            m_TextBoxReportIchimokuZPercent.Location = pntTextBoxIchimokuZPercent;
                                            m_LabelReportIchimokuZPercent.Location = pntLabelIchimokuZPercent;
                                            m_ComboBoxReportIchimokuX.Location = pntComboBoxIchimokuX;
                                            m_LabelReportIchmokuX.Location = pntTextBoxIchimokuX;
                                        }
                                    
                                    
                                    break;
                               }
                       case "OHLC CrossOver Y by Z%":
                       case "OHLC CrossUnder Y by Z%":
                            {
                                m_TextBoxReportIchimokuPeriodX.Hide();
                                m_LabelReportIchimokuPeriodX.Hide();

                                m_ComboBoxReportIchimokuX.Visible = false;
                                m_ComboBoxReportIchimokuInputX.Visible = true;
                                m_ComboBoxReportIchimokuOHLC.Visible = true;

                                m_TextBoxReportIchimokuPeriodX.Visible = true;
                                m_LabelReportIchimokuPeriodX.Visible = true;

                                m_LabelReportIchimokuPeriodX.Visible = false;
                                m_TextBoxReportIchimokuPeriodX.Visible = false;
                                m_LabelReportIchimokuPeriodX2.Visible = false;
                                m_TextBoxReportIchimokuPeriodX2.Visible = false;
                                m_ComboBoxReportIchimokuInputX.Enabled = true;
                                m_ComboBoxReportIchimokuInputX.Visible = true;
                                m_LabelReportIchimokuInputX.Visible = true;
                                m_ComboBoxReportIchimokuOHLC.Enabled = false;

                                m_TextBoxReportIchimokuPeriodX.Text = "1";

                                m_ComboBoxReportIchimokuX.Visible = false;
                                  
                                m_TextBoxReportIchimokuZPercent.Location = pntTextBoxIchimokuZPercent4;
                                m_LabelReportIchimokuZPercent.Location = pntLabelIchimokuZPercent4;
                                m_ComboBoxReportIchimokuOHLC.Location = new System.Drawing.Point(84, 63);
                                m_LabelReportIchmokuX.Location = pntTextBoxIchimokuX;
                    
                                
                                m_ComboBoxReportIchimokuInputX.Enabled = true;
                                break;
                            }
                       case "OHLC Above Y by Z%":
                       case "OHLC Below Y by Z%":
                            {
                                m_TextBoxReportIchimokuPeriodX.Hide();
                                m_LabelReportIchimokuPeriodX.Hide();

                                m_ComboBoxReportIchimokuX.Visible = false;
                                m_ComboBoxReportIchimokuInputX.Visible = true;


                                m_TextBoxReportIchimokuPeriodX.Visible = true;
                                m_LabelReportIchimokuPeriodX.Visible = true;

                                m_LabelReportIchimokuPeriodX.Visible = false;
                                m_TextBoxReportIchimokuPeriodX.Visible = false;
                                m_LabelReportIchimokuPeriodX2.Visible = false;
                                m_TextBoxReportIchimokuPeriodX2.Visible = false;

                                m_ComboBoxReportIchimokuInputX.Enabled = false;
                                m_ComboBoxReportIchimokuInputX.Visible = true;
                                m_LabelReportIchimokuInputX.Visible = true;

                                m_ComboBoxReportIchimokuOHLC.Visible = true;

                                m_TextBoxReportIchimokuPeriodX.Text = "1";


                                m_TextBoxReportIchimokuZPercent.Location = pntTextBoxIchimokuX1;
                                m_LabelReportIchimokuZPercent.Location = pntTextBoxIchimokuPeriodZ1;
                                m_ComboBoxReportIchimokuOHLC.Location = new System.Drawing.Point(84, 63);
                                m_LabelReportIchmokuX.Location = pntTextBoxIchimokuX;
                  
                                
                                m_ComboBoxReportIchimokuInputX.Enabled = true;
                                break;
                            }
                     }
                }

            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMovAvgConditions_SelectedValueChanged ", ex.Message, 47);
            }
        }

        private void m_TextBoxRportIchimokuPeriodX_TextChanged(object sender, System.EventArgs e)
        {
            if (m_ComboBoxReportIchimokuConditions.Items.Count > 0)
            {
                if
                    (
                    m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossOver Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossUnder Y by Z%"
                    && m_ComboBoxReportIchimokuConditions.Text != "OHLC Above Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC Below Y by Z%"
                )
                {
                    if (m_ComboBoxReportIchimokuY.Items.Count > 0 && m_ComboBoxReportIchimokuX.Items.Count > 0 && m_ComboBoxReportIchimokuY.SelectedItem != null && m_ComboBoxReportIchimokuX.SelectedItem != null)
                    {
                        if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "TENKAN_SEN")
                        {
                            m_TextBoxReportIchimokuPeriodY1.Text = m_TextBoxReportIchimokuPeriodX.Text;
                        }
                        else if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX.Text;
                        }
                        else if (m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_B" && m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX.Text;
                        }
                    }

                }
            }
        }


        private void m_TextBoxReportIchimokuPeriodY1_TextChanged(object sender, System.EventArgs e)
        {
            if (m_ComboBoxReportIchimokuConditions.Items.Count > 0)
            {
                if
                (
                    m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossOver Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossUnder Y by Z%"
                    && m_ComboBoxReportIchimokuConditions.Text != "OHLC Above Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC Below Y by Z%"
                )
                {
                    if (m_ComboBoxReportIchimokuY.Items.Count > 0 && m_ComboBoxReportIchimokuX.Items.Count > 0 && m_ComboBoxReportIchimokuY.SelectedItem != null && m_ComboBoxReportIchimokuX.SelectedItem != null)
                    {
                        if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "TENKAN_SEN")
                        {
                            m_TextBoxReportIchimokuPeriodX.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                        }
                        else if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                        }
                        else if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_B" && m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                        }
                    }
                }
            }
        }

        private void m_TextBoxReportIchimokuPeriodY_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (m_ComboBoxReportIchimokuConditions.Items.Count > 0)
            {
                if
                (
                    m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossOver Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossUnder Y by Z%"
                    && m_ComboBoxReportIchimokuConditions.Text != "OHLC Above Y by Z%" && m_ComboBoxReportIchimokuConditions.Text != "OHLC Below Y by Z%"
                )
                {
                    if (m_ComboBoxReportIchimokuY.Items.Count > 0 && m_ComboBoxReportIchimokuX.Items.Count > 0 && m_ComboBoxReportIchimokuY.SelectedItem != null && m_ComboBoxReportIchimokuX.SelectedItem != null)
                    {
                        if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_B" && m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A")
                        {
                            m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY.Text;
                        }
                    }
                }
            }
        }

    }
}
