/*
 * Forwards spread-symbol requests to a CSpreadSymbolTouchlineInfo it creates and owns, passing the
 * -1 or 0 results through. Only the add-or-update path writes an error-log entry on failure;
 * lookup and delete failures are returned without logging. CleanUp empties the underlying table.
 */
using System;
using TickerPlant_Common;


namespace Tickerplant_SpreadSymbol
{
 public class CSpreadSymbolDataInfo
    {
     CSpreadSymbolTouchlineInfo m_objSpreadSymbolTouchlineInfo;
     public CSpreadSymbolDataInfo()
     {
         m_objSpreadSymbolTouchlineInfo = new CSpreadSymbolTouchlineInfo();
     }

     public Int16 AddorUpdateSpreadSymbolDetail(CTickerPlantTickerSpreadInfo f_objTickerPlantSpreadSymbolInfo)
     {
         if (-1 == m_objSpreadSymbolTouchlineInfo.AddorUpdateSpreadSymbolDetail(f_objTickerPlantSpreadSymbolInfo))
         {
             TickerPlant_Common.CErrorLog.WriteLog(CSpreadSymbolConstants.TERMINAL_FILE_NAME_SPREAD_SYMBOL_INFO, "AddorUpdateSpreadSymbolDetail()", "AddorUpdateSpreadSymbolDetail() Failed.", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);
             return -1;
         }
         return 0;
     }

     public Int16 GetSpreadSymbolInfo(Byte[] f_btSpreadSymbol, CTickerPlantTickerSpreadInfo f_objTickerPlantTickerSpreadInfo)
     {
         // Returns -1 when the symbol is not stored, and the caller's message is then left
         // unchanged.
         if (-1 == m_objSpreadSymbolTouchlineInfo.GetSpreadSymbolInfo(f_btSpreadSymbol, f_objTickerPlantTickerSpreadInfo))
         {
             return -1;
         }
         return 0;
     }

     public Int16 DeleteSpreadSymbolRecord(Byte[] f_btSpreadSymbol)
     {
         if (-1 == m_objSpreadSymbolTouchlineInfo.DeleteSpreadSymbolRecord(f_btSpreadSymbol))
         {
             return -1;
         }
         return 0;
     }

     public void CleanUp()
     {
         m_objSpreadSymbolTouchlineInfo.Clear();
     }
    }
}
