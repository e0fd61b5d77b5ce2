using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    //MARKET CLOSE 
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXMarketClose
    {
         /// <summary>
         /// The market close notice is the header followed by one MarketType byte.
         /// </summary>
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       //Information Feed Message Header*/ 

         public byte MarketType;   //Market Type of the record
    }; //end of struct tagInfoFeedNCDEXMarketClose


    //MARKET OPEN
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXMarketOpen
    {
         /// <summary>
         /// The market open notice has the same layout as the close notice; only the header can
         /// tell them apart.
         /// </summary>
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       //Information Feed Message Header*/

        public byte MarketType;     //Market Type of the record
    }; //end of struct tagInfoFeedNCDEXMarketOpen
}
