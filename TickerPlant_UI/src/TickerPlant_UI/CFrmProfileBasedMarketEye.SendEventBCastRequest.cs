/*
 * Turns three sets of on/off flags (equity, futures-and-options, equity index) into lists of
 * numeric event codes, then walks every stored subscription string and passes each code that fits
 * it to SendEventBCastRequestEvnt. The symbols defined at the top apply to this file only and must
 * come before any other code; nothing in the method shown tests them. A subscription string is cut
 * to the text after its "@@" marker and split on '|', and its leading numeric fields pick which
 * code list applies. Each chosen code is recorded in m_objHashTable under a "field0|field1|code"
 * key before its request goes out.
 */
#define FEED_BSE
#define FEED_NSE
#define FEED_MCX_SX
#define FEED_TPC
#define FEED_OTHER
#define FEED_NCX
#define FEED_GF
#define FEED_MFIL
#define FEED_MCX
#define FEED_NCDEX
#define FEED_CCIL
#define FEED_LME
#define FEED_DERIVATIVEPRICER
#define FEED_NSECOM
#define FEED_BSECOM
#define FEED_ICE
#define FEED_ACE
#define FEED_ICEX
#define FEED_SMX
#define FEED_DGCX
#define FEED_GBOT
#define FEED_BFX
#define FEED_USE
#define FEED_BSEINX
#define FEED_COMEX
#define FEED_NYMEX
#define FEED_CSE
#define FEED_NSEL
#define FEED_PMPAT
#define FEED_MMPAT
#define FEED_JPYINDICES
#define FEED_MPTRI
#define FEED_SIMEX
#define FEED_CMOTS
#define FEED_ATTRIBUTES
#define FEED_REFRESH
#define FEED_SCHEDULER
#define FEED_INTL_FOREX
#define FEED_MONEY_MARKET
#define FEED_TULLETT
#define FEED_FIMMDA
#define FEED_FBIL
#define FEED_GlobalIndices
#define FEED_SGX
#define FEED_NMCE
#define FEED_CBOT
#define FEED_CME
#define FEED_BURSAMALAYSIA
#define FEED_LIFFE
#define FEED_IRCLIVE
#define FEED_IIFLM
#define FEED_INTERACTIVE_NSECM
#define FEED_MUTUALFUND
#define FEED_ECONOMIC_INDICATORS
#define FEED_DCE
#define FEED_DJNEWS
#define SPREADSYMBOL
#define FEED_CMOTS
#define FEED_DMS
#define FEED_NORVINOR
#define FEED_TPCONTENTSNEWS
#define TER_MONABABD
#define FEED_UIMF
#define WAREHOUSE
#define MARKETWATCH
#define OPTIONCHAIN
#define ADMINISTRATOR
#define FEED_CDSL
using System;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using ZedGraph;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Drawing2D;


namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEye : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Runs in two phases: first it fills three code lists from the flag sets, then it fans
        /// each list out over the stored subscriptions. The lists are rebuilt on every call, so a
        /// flag turned off since the last call drops out of this pass. Keys already in
        /// m_objHashTable from earlier calls are never removed here. Requests go out inside the
        /// loop, so a failure part-way leaves the earlier requests sent and their keys recorded.
        /// </summary>
        public void SendEventBCastRequestToServer()
        {
            // One catch covers the whole method. A bad subscription string (a non-numeric field,
            // too few fields, or a null or non-string value) throws out of the foreach, so every
            // later entry is skipped for this call. Only the exception message, the form name and
            // the method name reach the log.
            try
            {
                // Equity codes. Every Add below is guarded by a Contains test, so a code asked for
                // by several flags appears once and is requested once per subscription.
                ArrayList objEQEventArrLst = new ArrayList();
                // Futures-and-options codes. Six routing branches below use this list, against
                // three each for the other two.
                ArrayList objFOEventArrLst = new ArrayList();
                // Equity index codes. The flags read for this list include no volume, week or
                // month options, so it can hold at most ten codes.
                ArrayList objEQIDXEventArrLst = new ArrayList();

                // A null flag set leaves its list empty, so subscriptions routed to that list send
                // nothing and add no keys, without error.
                if (m_objEventTrackerConfigEQ != null)
                {
                    // The list is still empty at this point, so this duplicate test always passes
                    // and the upside gap flag alone decides whether 2 is added.
                    if (m_objEventTrackerConfigEQ.m_bUpSideGap && !objEQEventArrLst.Contains(Convert.ToInt32
                        (TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.UpsideGap)))
                        objEQEventArrLst.Add(2);
                    if (m_objEventTrackerConfigEQ.m_bDownSideGap && !objEQEventArrLst.Contains(Convert.ToInt32
                        (TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.DownsideGap)))
                        objEQEventArrLst.Add(3);
                    // Day-high adds four codes. Week-high also adds 6, 37 and 39, and month-high
                    // adds 6 and 39. Example: with day-high and week-high both on, this block adds
                    // 4, 6, 37, 39 and the week-high block adds nothing more.
                    if (m_objEventTrackerConfigEQ.m_bDayHigh)
                    {
                        if (!objEQEventArrLst.Contains(4))
                            objEQEventArrLst.Add(4);
                        if (!objEQEventArrLst.Contains(6))
                            objEQEventArrLst.Add(6);
                        if (!objEQEventArrLst.Contains(37))
                            objEQEventArrLst.Add(37);
                        if (!objEQEventArrLst.Contains(39))
                            objEQEventArrLst.Add(39);
                    }
                    // Mirror of the day-high block on the low side: 5, 7, 38, 40. Week-low shares
                    // 7, 38 and 40, month-low shares 7 and 40, and 52-week-low shares 7.
                    if (m_objEventTrackerConfigEQ.m_bDayLow)
                    {
                        if (!objEQEventArrLst.Contains(5))
                            objEQEventArrLst.Add(5);
                        if (!objEQEventArrLst.Contains(7))
                            objEQEventArrLst.Add(7);
                        if (!objEQEventArrLst.Contains(38))
                            objEQEventArrLst.Add(38);
                        if (!objEQEventArrLst.Contains(40))
                            objEQEventArrLst.Add(40);
                    }
                    // Codes 6 and 7 are shared by several flags, so the Contains tests matter
                    // here. Turning on only the two 52-week flags yields just 6 and 7.
                    if (m_objEventTrackerConfigEQ.m_bWeek52High && !objEQEventArrLst.Contains(6))
                        objEQEventArrLst.Add(6);
                    if (m_objEventTrackerConfigEQ.m_bWeek52Low && !objEQEventArrLst.Contains(7))
                        objEQEventArrLst.Add(7);
                    // Volume cross-over maps to 14, a code no other equity flag adds.
                    if (m_objEventTrackerConfigEQ.m_bVolumeCrossOver && !objEQEventArrLst.Contains(14))
                        objEQEventArrLst.Add(14);
                    // List order follows the order of these blocks, not code order. This order
                    // only sets the order of the SendEventBCastRequestEvnt calls. Example: with
                    // day-high off and 52-week-high plus week-high on, the list reads 6, 37, 39,
                    // because 6 is added first by the 52-week flag and skipped here.
                    if (m_objEventTrackerConfigEQ.m_bWeekHigh)
                    {
                        if (!objEQEventArrLst.Contains(6))
                            objEQEventArrLst.Add(6);
                        if (!objEQEventArrLst.Contains(37))
                            objEQEventArrLst.Add(37);
                        if (!objEQEventArrLst.Contains(39))
                            objEQEventArrLst.Add(39);
                    }
                    // Week-low adds 7, 38 and 40, the low-side counterparts of the week-high
                    // codes.
                    if (m_objEventTrackerConfigEQ.m_bWeekLow)
                    {
                        if (!objEQEventArrLst.Contains(7))
                            objEQEventArrLst.Add(7);
                        if (!objEQEventArrLst.Contains(38))
                            objEQEventArrLst.Add(38);
                        if (!objEQEventArrLst.Contains(40))
                            objEQEventArrLst.Add(40);
                    }
                    // Month-high adds a subset of the week-high codes, 6 and 39 only. With
                    // week-high also on, this block adds nothing.
                    if (m_objEventTrackerConfigEQ.m_bMonthHigh)
                    {
                        if (!objEQEventArrLst.Contains(6))
                            objEQEventArrLst.Add(6);
                        if (!objEQEventArrLst.Contains(39))
                            objEQEventArrLst.Add(39);
                    }
                    // Month-low adds 7 and 40, both already present whenever day-low or week-low
                    // is on.
                    if (m_objEventTrackerConfigEQ.m_bMonthLow)
                    {
                        if (!objEQEventArrLst.Contains(7))
                            objEQEventArrLst.Add(7);
                        if (!objEQEventArrLst.Contains(40))
                            objEQEventArrLst.Add(40);
                    }
                    // The remaining equity flags each map to a code no other flag adds: week
                    // volume 41, near-52-week high and low 42 and 43, lifetime high and low 46 and
                    // 47.
                    if (m_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver && !objEQEventArrLst.Contains(41))
                        objEQEventArrLst.Add(41);
                    if (m_objEventTrackerConfigEQ.m_bNear52WeekHigh && !objEQEventArrLst.Contains(42))
                        objEQEventArrLst.Add(42);
                    if (m_objEventTrackerConfigEQ.m_bNear52WeekLow && !objEQEventArrLst.Contains(43))
                        objEQEventArrLst.Add(43);
                    if (m_objEventTrackerConfigEQ.m_bLifetimeHigh && !objEQEventArrLst.Contains(46))
                        objEQEventArrLst.Add(46);
                    if (m_objEventTrackerConfigEQ.m_bLifetimeLow && !objEQEventArrLst.Contains(47))
                        objEQEventArrLst.Add(47);
                }

                // Futures-and-options codes do not overlap the equity ones. The flags map to codes
                // much as in the equity block, with an extra open-interest cross-over flag.
                if (m_objEventTrackerConfigFAO != null)
                {
                    // Gaps map to 15 and 16 here, where the equity block used 2 and 3.
                    if (m_objEventTrackerConfigFAO.m_bUpSideGap && !objFOEventArrLst.Contains(15))
                        objFOEventArrLst.Add(15);
                    if (m_objEventTrackerConfigFAO.m_bDownSideGap && !objFOEventArrLst.Contains(16))
                        objFOEventArrLst.Add(16);
                    // Day-high adds 17, 50, 54 and 56. Code 50 is shared with the 52-week-high,
                    // week-high and month-high flags, 54 with week-high, and 56 with week-high and
                    // month-high.
                    if (m_objEventTrackerConfigFAO.m_bDayHigh)
                    {
                        if (!objFOEventArrLst.Contains(17))
                            objFOEventArrLst.Add(17);
                        if (!objFOEventArrLst.Contains(50))
                            objFOEventArrLst.Add(50);
                        if (!objFOEventArrLst.Contains(54))
                            objFOEventArrLst.Add(54);
                        if (!objFOEventArrLst.Contains(56))
                            objFOEventArrLst.Add(56);
                    }
                    // Day-low adds 18, 51, 55 and 57, sharing codes on the low side the same way
                    // the day-high block does.
                    if (m_objEventTrackerConfigFAO.m_bDayLow)
                    {
                        if (!objFOEventArrLst.Contains(18))
                            objFOEventArrLst.Add(18);
                        if (!objFOEventArrLst.Contains(51))
                            objFOEventArrLst.Add(51);
                        if (!objFOEventArrLst.Contains(55))
                            objFOEventArrLst.Add(55);
                        if (!objFOEventArrLst.Contains(57))
                            objFOEventArrLst.Add(57);
                    }
                    // If day-high is already on, this adds nothing; on its own it yields only 50.
                    if (m_objEventTrackerConfigFAO.m_bWeek52High && !objFOEventArrLst.Contains(50))
                        objFOEventArrLst.Add(50);
                    if (m_objEventTrackerConfigFAO.m_bWeek52Low && !objFOEventArrLst.Contains(51))
                        objFOEventArrLst.Add(51);
                    // Volume and open-interest cross-overs give 9 and 10. These are the only
                    // futures codes below 15.
                    if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver && !objFOEventArrLst.Contains(9))
                        objFOEventArrLst.Add(9);
                    if (m_objEventTrackerConfigFAO.m_bOICrossOver && !objFOEventArrLst.Contains(10))
                        objFOEventArrLst.Add(10);
                    // Week-high adds day-high's codes minus 17: 50, 54, 56.
                    if (m_objEventTrackerConfigFAO.m_bWeekHigh)
                    {
                        if (!objFOEventArrLst.Contains(50))
                            objFOEventArrLst.Add(50);
                        if (!objFOEventArrLst.Contains(54))
                            objFOEventArrLst.Add(54);
                        if (!objFOEventArrLst.Contains(56))
                            objFOEventArrLst.Add(56);
                    }
                    // Week-low adds day-low's codes minus 18: 51, 55, 57.
                    if (m_objEventTrackerConfigFAO.m_bWeekLow)
                    {
                        if (!objFOEventArrLst.Contains(51))
                            objFOEventArrLst.Add(51);
                        if (!objFOEventArrLst.Contains(55))
                            objFOEventArrLst.Add(55);
                        if (!objFOEventArrLst.Contains(57))
                            objFOEventArrLst.Add(57);
                    }
                    // Month-high gives 50 and 56. Example: with only month-high and lifetime-high
                    // on, the list ends up as 50, 56, 52.
                    if (m_objEventTrackerConfigFAO.m_bMonthHigh)
                    {
                        if (!objFOEventArrLst.Contains(50))
                            objFOEventArrLst.Add(50);
                        if (!objFOEventArrLst.Contains(56))
                            objFOEventArrLst.Add(56);
                    }
                    if (m_objEventTrackerConfigFAO.m_bMonthLow)
                    {
                        if (!objFOEventArrLst.Contains(51))
                            objFOEventArrLst.Add(51);
                        if (!objFOEventArrLst.Contains(57))
                            objFOEventArrLst.Add(57);
                    }
                    // Lifetime, week-volume and near-52-week codes (52, 53, 58, 59, 60) are each
                    // added by one flag only.
                    if (m_objEventTrackerConfigFAO.m_bLifetimeHigh && !objFOEventArrLst.Contains(52))
                        objFOEventArrLst.Add(52);
                    if (m_objEventTrackerConfigFAO.m_bLifetimeLow && !objFOEventArrLst.Contains(53))
                        objFOEventArrLst.Add(53);
                    if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver && !objFOEventArrLst.Contains(58))
                        objFOEventArrLst.Add(58);
                    if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh && !objFOEventArrLst.Contains(59))
                        objFOEventArrLst.Add(59);
                    if (m_objEventTrackerConfigFAO.m_bNear52WeekLow && !objFOEventArrLst.Contains(60))
                        objFOEventArrLst.Add(60);
                }

                // Index codes: gaps 19 and 20, day high 21 and 23, day low 22 and 24, near-52-week
                // 44 and 45, lifetime 48 and 49.
                if (m_objEventTrackerConfigEQIDX != null)
                {
                    if (m_objEventTrackerConfigEQIDX.m_bUpSideGap && !objEQIDXEventArrLst.Contains(19))
                        objEQIDXEventArrLst.Add(19);
                    if (m_objEventTrackerConfigEQIDX.m_bDownSideGap && !objEQIDXEventArrLst.Contains(20))
                        objEQIDXEventArrLst.Add(20);
                    // Day-high already includes the 52-week-high code 23. With both flags on, the
                    // list still holds just 21 and 23.
                    if (m_objEventTrackerConfigEQIDX.m_bDayHigh)
                    {
                        if (!objEQIDXEventArrLst.Contains(21))
                            objEQIDXEventArrLst.Add(21);
                        if (!objEQIDXEventArrLst.Contains(23))
                            objEQIDXEventArrLst.Add(23);
                    }
                    // Day-low likewise covers the 52-week-low code 24 alongside 22.
                    if (m_objEventTrackerConfigEQIDX.m_bDayLow)
                    {
                        if (!objEQIDXEventArrLst.Contains(22))
                            objEQIDXEventArrLst.Add(22);
                        if (!objEQIDXEventArrLst.Contains(24))
                            objEQIDXEventArrLst.Add(24);
                    }
                    if (m_objEventTrackerConfigEQIDX.m_bWeek52High && !objEQIDXEventArrLst.Contains(23))
                        objEQIDXEventArrLst.Add(23);
                    if (m_objEventTrackerConfigEQIDX.m_bWeek52Low && !objEQIDXEventArrLst.Contains(24))
                        objEQIDXEventArrLst.Add(24);
                    // The near-52-week and lifetime flags each add a code unique to the index
                    // list.
                    if (m_objEventTrackerConfigEQIDX.m_bNear52WeekHigh && !objEQIDXEventArrLst.Contains(44))
                        objEQIDXEventArrLst.Add(44);
                    if (m_objEventTrackerConfigEQIDX.m_bNear52WeekLow && !objEQIDXEventArrLst.Contains(45))
                        objEQIDXEventArrLst.Add(45);
                    if (m_objEventTrackerConfigEQIDX.m_bLifetimeHigh && !objEQIDXEventArrLst.Contains(48))
                        objEQIDXEventArrLst.Add(48);
                    if (m_objEventTrackerConfigEQIDX.m_bLifetimeLow && !objEQIDXEventArrLst.Contains(49))
                        objEQIDXEventArrLst.Add(49);
                }

                // With no stored subscriptions, the lists are built and then dropped, and nothing
                // is sent.
                if (m_objEventBCastHash != null)
                {
                    if (m_objEventBCastHash.Count > 0)
                    {
                        // Only each entry's value is read. Its key plays no part in routing or in
                        // the keys built below.
                        foreach (DictionaryEntry DE in m_objEventBCastHash)
                        {
                            // A value that is not a string throws on this cast. A null value
                            // passes the cast but throws at the Contains call on the next line.
                            string strSubscribeContent = (string)DE.Value;
                            // Only the segment between the first "@@" and any later "@@" is kept.
                            // Example: "abc@@4|2|1" becomes "4|2|1". Text without "@@" is used
                            // whole.
                            if (strSubscribeContent.Contains(("@@").ToString()))
                                strSubscribeContent = strSubscribeContent.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            // Fields 0 and 1 go into every key and request, and field 2 is read
                            // only to choose between the equity and index lists. Branches that
                            // read field 2 need at least three fields, and the others need two, or
                            // the index throws.
                            string[] strMessage = strSubscribeContent.Split('|');
                            // Field 0 picks the branch. Values other than 2, 3, 4, 9, 34 and 35
                            // match no case, and the entry is skipped silently. Because each field
                            // is parsed with Convert.ToInt32, "04" and "4" route and key the same
                            // way.
                            switch (Convert.ToInt32(strMessage[0]))
                            {
                                // This branch tests field 2, not field 1: 1 selects the equity
                                // list and 3 the index list. Any other value, including 2, sends
                                // nothing. Field 1 is only carried into the key and the call.
                                case 3:
                                    switch (Convert.ToInt32(strMessage[2]))
                                    {
                                        case 1:
                                            for (int i = 0; i < objEQEventArrLst.Count; i++)
                                            {
                                                // Key and value are the same "field0|field1|code"
                                                // string, built from the parsed numbers. Example:
                                                // entry "3|7|1" with equity codes 2 and 14 gives
                                                // keys "3|7|2" and "3|7|14". The ContainsKey test
                                                // keeps Add from being given a key that an earlier
                                                // call or an earlier entry already stored.
                                                if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i])))
                                                    m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i]),
                                                        Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i]));
                                                // The request is sent whether or not the key was
                                                // already recorded, so each call of this method
                                                // sends every matching request again. The last
                                                // argument is 1 in every call this method makes.
                                                SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objEQEventArrLst[i]), 1);
                                            }
                                            break;
                                        // Field 2 of 3 selects the index list, with the same key
                                        // format and call as the equity case above.
                                        case 3:
                                            for (int i = 0; i < objEQIDXEventArrLst.Count; i++)
                                            {
                                                if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i])))
                                                    m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i]),
                                                        Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i]));
                                                SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objEQIDXEventArrLst[i]), 1);
                                            }
                                            break;
                                    }
                                    break;
                                // Field 1 of 1 leads to a second choice on field 2 (1 for equity,
                                // 2 for index). Field 1 of 2 uses the futures list without reading
                                // field 2. Other field-1 values send nothing.
                                case 4:
                                    switch (Convert.ToInt32(strMessage[1]))
                                    {
                                        case 1:
                                            switch (Convert.ToInt32(strMessage[2]))
                                            {
                                                case 1:
                                                    for (int i = 0; i < objEQEventArrLst.Count; i++)
                                                    {
                                                        // Keys here start with "4|1|", so the same equity
                                                        // code is stored apart from the keys built under
                                                        // field 0 of 3 or 34.
                                                        if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i])))
                                                            m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i]),
                                                                Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i]));
                                                        SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objEQEventArrLst[i]), 1);
                                                    }
                                                    break;
                                                case 2:
                                                    for (int i = 0; i < objEQIDXEventArrLst.Count; i++)
                                                    {
                                                        // Field 2 of 2 (not 3, as under field 0 of 3)
                                                        // selects the index list in this branch.
                                                        if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i])))
                                                            m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i]),
                                                                Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i]));
                                                        SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objEQIDXEventArrLst[i]), 1);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case 2:
                                            for (int i = 0; i < objFOEventArrLst.Count; i++)
                                            {
                                                // Example: "abc@@4|2|1" with futures codes 15 and 9
                                                // gives keys "4|2|15" and "4|2|9" and calls with (4,
                                                // 2, 15, 1) and (4, 2, 9, 1); the trailing 1 is
                                                // never read.
                                                if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i])))
                                                    m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]),
                                                        Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]));
                                                SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objFOEventArrLst[i]), 1);
                                            }
                                            break;
                                    }
                                    break;
                                // Field 0 of 2 always uses the futures list, and fields after
                                // field 1 are not read.
                                case 2:
                                    for (int i = 0; i < objFOEventArrLst.Count; i++)
                                    {
                                        if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i])))
                                            m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]),
                                                Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]));
                                        SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objFOEventArrLst[i]), 1);
                                    }
                                    break;
                                // Field 0 of 9 is handled the same way as 2: the futures list,
                                // keyed and sent with field 1.
                                case 9:
                                    for (int i = 0; i < objFOEventArrLst.Count; i++)
                                    {
                                        if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i])))
                                            m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]),
                                                Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]));
                                        SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objFOEventArrLst[i]), 1);
                                    }
                                    break;
                                // Field 1 routes here: 3 goes on to field 2 (1 for equity, 2 for
                                // index), while 4 and 1 both use the futures list. Other values
                                // send nothing.
                                case 34:
                                    switch (Convert.ToInt32(strMessage[1]))
                                    {
                                        case 3:
                                            switch (Convert.ToInt32(strMessage[2]))
                                            {
                                                case 1:
                                                    for (int i = 0; i < objEQEventArrLst.Count; i++)
                                                    {
                                                        if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i])))
                                                            m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i]),
                                                                Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQEventArrLst[i]));
                                                        SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objEQEventArrLst[i]), 1);
                                                    }
                                                    break;
                                                case 2:
                                                    for (int i = 0; i < objEQIDXEventArrLst.Count; i++)
                                                    {
                                                        if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i])))
                                                            m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i]),
                                                                Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objEQIDXEventArrLst[i]));
                                                        SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objEQIDXEventArrLst[i]), 1);
                                                    }
                                                    break;
                                            }
                                            break;
                                        // Field 1 of 4 selects the futures list, and field 2 is
                                        // not read, so two fields suffice.
                                        case 4:
                                            for (int i = 0; i < objFOEventArrLst.Count; i++)
                                            {
                                                if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i])))
                                                    m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]),
                                                        Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]));
                                                SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objFOEventArrLst[i]), 1);
                                            }
                                            break;
                                        // Field 1 of 1 also uses the futures list here, unlike
                                        // under field 0 of 4, where 1 leads to the equity or index
                                        // choice.
                                        case 1:
                                            for (int i = 0; i < objFOEventArrLst.Count; i++)
                                            {
                                                if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i])))
                                                    m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]),
                                                        Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]));
                                                SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objFOEventArrLst[i]), 1);
                                            }
                                            break;
                                    }
                                    break;
                                // Field 0 of 35 likewise uses the futures list with only fields 0
                                // and 1 read.
                                case 35:
                                    for (int i = 0; i < objFOEventArrLst.Count; i++)
                                    {
                                        if (!m_objHashTable.ContainsKey(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i])))
                                            m_objHashTable.Add(Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]),
                                                Convert.ToInt32(strMessage[0]) + "|" + Convert.ToInt32(strMessage[1]) + "|" + Convert.ToInt32(objFOEventArrLst[i]));
                                        SendEventBCastRequestEvnt(Convert.ToInt32(strMessage[0]), Convert.ToInt32(strMessage[1]), Convert.ToInt32(objFOEventArrLst[i]), 1);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            { TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SendEventBCastRequestToServer()", Ex.Message, 1); }
        }
    }
}
