/*
 * Stores SPREAD touchlines, one CBURSAMALYSIAFINANCIALSPREADTouchline wrapper per key, in a
 * Hashtable keyed by segment 50, instrument type 4, FTCode and exchange symbol. The public Update
 * method goes through the private AddOrUpdate, which builds the key from the touchline itself. Get
 * and Delete build the same key from the FTCode and symbol bytes the caller passes, so these must
 * match what was stored. GetDetailHashCount reports how many entries remain, and CleanUp clears
 * them all.
 */
using System.Collections;
using System.Net.Sockets;

using TickerPlant_Common;
namespace TickerPlant_BURSAMALAYSIA
{
    public class CBURSAMALYSIAFINANCIALSPREADTouchlineDetail
    {
        /// <summary>
        /// Maps the key string built by CreateKey to a wrapper. An entry is added only by
        /// AddOrUpdate and removed only by Delete or CleanUp.
        /// </summary>
        private Hashtable m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// The key comes from the touchline's m_nFTCode and m_btExchangeSymbol. An existing wrapper
        /// copies the new values in; otherwise a new wrapper is filled and added. Checking first
        /// avoids the ArgumentException that Hashtable.Add throws on a duplicate key.
        /// </summary>
        private short AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
        {
            string l_strKey = "";
            // Call CreateKey() with appropriate parameters to get the key based on which the hashtable is searched for existing BURSAMALAYSIAFINANCIALSPREAD touchline.
            if (-1 == CreateKey(50, 4, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nFTCode, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_btExchangeSymbol, ref l_strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", " AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail()", "CreateKey() Failed.",35);
                return -1;
            }

            CBURSAMALYSIAFINANCIALSPREADTouchline l__objBURSAMALayAFINANCIALSPREADTouchline;
            if (1 == this.IsKeyExist(l_strKey))
            {
                l__objBURSAMALayAFINANCIALSPREADTouchline = (CBURSAMALYSIAFINANCIALSPREADTouchline)this.m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable[l_strKey];
                if (l__objBURSAMALayAFINANCIALSPREADTouchline != null)
                    l__objBURSAMALayAFINANCIALSPREADTouchline.UpdateBURSAMALAYSIAFINANCIALSPREADTouchline(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline);
            }
            else
            {
                l__objBURSAMALayAFINANCIALSPREADTouchline = new CBURSAMALYSIAFINANCIALSPREADTouchline();
                if (l__objBURSAMALayAFINANCIALSPREADTouchline != null)
                {
                    l__objBURSAMALayAFINANCIALSPREADTouchline.UpdateBURSAMALAYSIAFINANCIALSPREADTouchline(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline);

                    this.m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable.Add(l_strKey, l__objBURSAMALayAFINANCIALSPREADTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type and FTCode with '|', then appends the text that
        /// CCommonFunctions.RemoveTrailingNullChar returns for the symbol. For example, (50, 4, 7,
        /// symbol) gives "50|4|7|" followed by that text. Here the symbol is part of the key, so
        /// two symbols under one FTCode become separate entries.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strBURSAMALAYSIAFINANCIALSPREADScripKey)
        {
            f_strBURSAMALAYSIAFINANCIALSPREADScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        private short IsKeyExist(string f_strBURSAMALAYSIAFINANCIALSPREADTouchlineKey)
        {
            if (!this.m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable.ContainsKey(f_strBURSAMALAYSIAFINANCIALSPREADTouchlineKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Clears the table without calling anything on the wrappers, each of which holds only its
        /// single touchline object; returns 0.
        /// </summary>
        public short CleanUp()
        {
            // clear all data from hashtable
            this.m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Returns -1 when the key is absent or the wrapper's Get returns -1. Otherwise the
        /// caller's object has been overwritten with the stored values and 0 is returned.
        /// </summary>
        public short GetBURSAMALAYSIAFINANCIALSPREADTouchlineDetail( int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
        {
            string l_strKey = "";
            CBURSAMALYSIAFINANCIALSPREADTouchline l__objBURSAMALayAFINANCIALSPREADTouchline = new CBURSAMALYSIAFINANCIALSPREADTouchline();

            // Call CreateKey() with appropriate parameters to get the key based on which the hashtable is searched for desired touchline.
            if (-1 == CreateKey(50, 4, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", " GetBURSAMALAYSIAFINANCIALSPREADTouchlineDetail()", "CreateKey() Failed.",35);
                return -1;
            }

            if (1 == this.IsKeyExist(l_strKey))
            {
                l__objBURSAMALayAFINANCIALSPREADTouchline = (CBURSAMALYSIAFINANCIALSPREADTouchline)this.m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable[l_strKey];
                if (l__objBURSAMALayAFINANCIALSPREADTouchline != null)
                {
                    if (-1 == l__objBURSAMALayAFINANCIALSPREADTouchline.GetBURSAMALAYSIAFINANCIALSPREADTouchline(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        /// <summary>
        /// Public entry for adding or refreshing an entry. Logs and returns -1 when AddOrUpdate
        /// does, and 0 otherwise.
        /// </summary>
        public short UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
        {
            if (-1 == this.AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", " UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail()", "AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail() Failed.",35);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Removes only the entry for this FTCode and symbol. When there is no such entry it
        /// returns -1 and leaves the table unchanged.
        /// </summary>
        public short DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string l_strKey = "";

            // Call CreateKey() with appropriate parameters to get the key based on which the hashtable is searched for existing touchline.
            if (-1 == CreateKey(50, 4, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", " DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineDetail()", "CreateKey() Failed.", 35);
                return -1;
            }

            if (1 == this.IsKeyExist(l_strKey))
            {
                this.m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable.Remove(l_strKey);
            }
            else
                return -1;

            return 0;
        }

        /// <summary>
        /// Number of entries currently held; 0 after CleanUp or once every entry has been deleted.
        /// </summary>
        public int GetDetailHashCount()
        {
            return this.m_objBURSAMALAYSIAFinancialSPREADTouchlineDetailHashtable.Count;
        }
    }
}
