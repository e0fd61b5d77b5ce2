 using System;
 using System.Collections;
 using System.Drawing;
 using System.Windows.Forms;


 namespace TickerPlant_QueryModule
 {
    public partial class CFrmQueryModuleOutput: TickerPlant_UI.frmUIBase
     {
        // m_objPaintHash, m_objExpressionHash, m_objConditionHash, m_objKeyStratCondPosHash: declared once, in CFrmQueryModuleOutput.cs;
        // m_strFormName: declared once, in CFrmQueryModuleOutput.ConstructorLoadAndViewMenus.cs (with its value); this piece repeated them
#if QUERY_OUTPUT_HASHES_REPEATED
        private Hashtable m_objPaintHash;
        private Hashtable m_objExpressionHash;
        private Hashtable m_objConditionHash;
        private Hashtable m_objKeyStratCondPosHash;

        public string m_strFormName;
#endif

        /// <summary>
        /// Text with a comma is read as four numbers in A, R, G, B order, e.g.
        /// "A=255,R=10,G=20,B=30" becomes "255,10,20,30" after the letters and '=' are stripped.
        /// Position, not the letter, picks the channel.
        /// </summary>
        private Color GetColor(string f_strColor)
        {
            if (f_strColor.Contains(Convert.ToString(',')))
            {
                // Every 'A', 'B', 'R', 'G' and '=' is removed wherever it appears, so only digits,
                // commas and spaces should be left for the Convert calls.
                f_strColor = f_strColor.Replace("A", "").Replace("B", "").Replace("R", "").Replace("G", "").Replace("=", "");
                string[] strArColors = f_strColor.Split(',');
                int nA = Convert.ToInt32(strArColors.GetValue(0));
                int nR = Convert.ToInt32(strArColors.GetValue(1));
                int nG = Convert.ToInt32(strArColors.GetValue(2));
                int nB = Convert.ToInt32(strArColors.GetValue(3));

                return (Color.FromArgb(nA, nR, nG, nB));
            }
            else
            {
                // Text without a comma is taken as a colour name.
                return (Color.FromName(f_strColor));
            }
        }

        /// <summary>
        /// Marks as met every symbol:condition pair stored under this key. It then flags for
        /// painting each not-yet-flagged expression of those symbols whose conditions now hold.
        /// </summary>
        private void UpdateHashValues(string f_strKey)
        {
            try
            {
                string strSymbol = "";
                string strCondition = "";
                Hashtable objExpHash = null;
                Hashtable objCondHash = null;
                ArrayList alCond = new ArrayList();
                string strKeyStrCondPos = "";

                if (m_objKeyStratCondPosHash != null)
                {
                    Hashtable objSymCondHash = new Hashtable();
                    // Entry keys here have the form "symbol:condition". Only the key is read, not
                    // the value.
                    objSymCondHash = ((Hashtable)m_objKeyStratCondPosHash[f_strKey]);
                    if (objSymCondHash != null)
                    {
                        foreach (DictionaryEntry de in objSymCondHash)
                        {
                            strKeyStrCondPos = Convert.ToString(de.Key);
                            string[] arKeyStrCondPos = strKeyStrCondPos.Split(':');
                            strSymbol = arKeyStrCondPos[0];
                            strCondition = arKeyStrCondPos[1];

                            //Update the Condition Hash
                            if (m_objConditionHash != null)
                            {
                                objCondHash = new Hashtable();
                                objCondHash = ((Hashtable)m_objConditionHash[strSymbol]);
                                if (objCondHash != null)
                                {
                                    // A condition goes from 0 to 1 once met and stays 1 until
                                    // ResetHashValues sets it back to 0.
                                    if (Convert.ToInt16(objCondHash[strCondition]) == 0)
                                    {
                                        objCondHash[strCondition] = 1;
                                    }
                                }
                            }
                            if (m_objExpressionHash != null)
                            {
                                objExpHash = new Hashtable();
                                objExpHash = ((Hashtable)m_objExpressionHash[strSymbol]);
                                if (objExpHash != null)
                                {
                                    foreach (DictionaryEntry deExp in objExpHash)
                                    {
                                        // Expression keys have the form "expression:position". The
                                        // position part lets the same expression appear more than
                                        // once per symbol.
                                        string strExprPos = Convert.ToString(deExp.Key);
                                        string[] arExprPos = strExprPos.Split(':');
                                        string strExp = arExprPos[0];
                                        // Only expressions still at 0 are evaluated here. Nothing
                                        // in this method sets them to 1.
                                        if (Convert.ToInt16(deExp.Value) == 0)
                                        {
                                            // AND is tested before OR, so an expression holding
                                            // both words is split on "AND" only.
                                            if (strExp.Contains("AND"))
                                            {
                                                // The split is on the plain substring "AND", and the
                                                // pieces are trimmed before lookup. "c1 AND c2"
                                                // gives "c1" and "c2".
                                                string[] arExp = strExp.Split(new string[] { "AND" }, StringSplitOptions.RemoveEmptyEntries);
                                                bool bCondCheck = true;
                                                for (int index = 0; index < arExp.Length; index++)
                                                {
                                                    // The value goes to Convert.ToInt16 as an object, so
                                                    // a name missing from the condition table reads as 0.
                                                    if (Convert.ToInt16(objCondHash[arExp[index].Trim()]) == 0)
                                                    {
                                                        bCondCheck = false;
                                                        break;
                                                    }
                                                }
                                                if (bCondCheck)
                                                {
                                                    // The paint key is "symbol:expression:position". The
                                                    // ContainsKey check keeps Add from throwing on a
                                                    // repeat match.
                                                    if (!m_objPaintHash.ContainsKey(strSymbol + Convert.ToString(':') + strExprPos))
                                                        m_objPaintHash.Add(strSymbol + Convert.ToString(':') + strExprPos, 1);
                                                }
                                            } 
                                            else if (strExp.Contains("OR"))
                                            {
                                                string[] arExp = strExp.Split(new string[] { "OR" }, StringSplitOptions.RemoveEmptyEntries);
                                                // Any one sub-condition at 1 makes the OR hold.
                                                bool bCondCheck = false;
                                                for (int index = 0; index < arExp.Length; index++)
                                                {
                                                    if (Convert.ToInt16(objCondHash[arExp[index].Trim()]) == 1)
                                                    {
                                                        bCondCheck = true;
                                                    }
                                                }
                                                if (bCondCheck)
                                                {
                                                    if (!m_objPaintHash.ContainsKey(strSymbol + Convert.ToString(':') + strExprPos))
                                                        m_objPaintHash.Add(strSymbol + Convert.ToString(':') + strExprPos, 1);
                                                }
                                            }
                                            else
                                            {
                                                // The value goes to Convert.ToInt16 directly as an
                                                // object, so a missing name reads as 0 here instead
                                                // of throwing.
                                                if (Convert.ToInt16(objCondHash[strExp.Trim()]) == 1)
                                                {
                                                    if (!m_objPaintHash.ContainsKey(strSymbol + Convert.ToString(':') + strExprPos))
                                                        m_objPaintHash.Add(strSymbol + Convert.ToString(':') + strExprPos, 1);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Any exception is logged and swallowed. Updates made before the failure stay in
                // place.
                TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "UpdateHashValues()", ex.Message, 47);
            }
        }

        /// <summary>
        /// Sets every expression flag and every condition flag back to 0 and keeps all keys, ready
        /// for the next refresh.
        /// </summary>
        private void ResetHashValues()
        {
            try
            {
                if (m_objExpressionHash != null)
                {
                    // The outer loop runs over a clone because the loop body stores into
                    // m_objExpressionHash. Changing a Hashtable while enumerating it would throw.
                    Hashtable objExpHashtemp = (Hashtable)m_objExpressionHash.Clone();
                    foreach (DictionaryEntry dePos in objExpHashtemp)
                    {
                        DictionaryEntry deExpPos = (DictionaryEntry)dePos;
                        Hashtable objExpHash = new Hashtable();
                        objExpHash = (Hashtable)(deExpPos.Value);
                        // Zeros are written into the copy while the original is enumerated, for
                        // the same reason.
                        Hashtable objExpHashtemp1 = (Hashtable)objExpHash.Clone();
                        if (objExpHashtemp1 != null)
                        {
                            foreach (DictionaryEntry de in objExpHash)
                            {
                                DictionaryEntry deExpPosNew = (DictionaryEntry)de;
                                objExpHashtemp1[deExpPosNew.Key] = 0;
                            }
                            objExpHash = (Hashtable)objExpHashtemp1.Clone();
                            // Each symbol ends up with a new inner table. Code holding the old
                            // inner table does not see the reset.
                            m_objExpressionHash[deExpPos.Key] = objExpHash;
                        }
                    }
                }

                if (m_objConditionHash != null)
                {
                    // Same clone-then-replace steps as for the expression table above.
                    Hashtable objCondHashtemp = (Hashtable)m_objConditionHash.Clone();
                    foreach (DictionaryEntry dePos in objCondHashtemp)
                    {
                        DictionaryEntry deExpPos = (DictionaryEntry)dePos;
                        Hashtable objCondHash = new Hashtable();
                        objCondHash = (Hashtable)(deExpPos.Value);
                        Hashtable objCondHashtemp1 = (Hashtable)objCondHash.Clone();
                        if (objCondHashtemp1 != null)
                        {
                            foreach (DictionaryEntry de in objCondHash)
                            {
                                DictionaryEntry deExpPosNew = (DictionaryEntry)de;
                                objCondHashtemp1[deExpPosNew.Key] = 0;
                            }
                            objCondHash = (Hashtable)objCondHashtemp1.Clone();
                            m_objConditionHash[deExpPos.Key] = objCondHash;
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "ResetHashValues()", ex.Message, 47);
            }
        }

     }
 }
