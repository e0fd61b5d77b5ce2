using System;
using System.Runtime.InteropServices;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_Global;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// This function will Convert the network byte structure to 
        /// *C# InformationStructure*Host Byte Structure
        /// </summary>
        /// <param name="f_btMessage">The Buffer containing data that needs to be converted</param>
        /// <param name="f_stInfoFeedBSEEQAdditionalInfo">Destination Structure</param>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBSEEQAdditionalInfo f_stInfoFeedBSEEQAdditionalInfo)
        {
            // Scratch struct for the older, shorter layout; it is only filled and read when the
            // buffer length equals the old layout's marshalled size, and otherwise it stays at its
            // default values and is thrown away.
            tagInfoFeedBSEEQAdditionalInfo_old InfoFeedMsgNoDefinitionbBse_old = new tagInfoFeedBSEEQAdditionalInfo_old();

            #region New BSE EQ Additional Structure
            // Exact length equality selects the layout, so nothing is read from a partial or
            // padded buffer. For example, if the new layout marshals to N bytes and the old one to
            // M bytes, a buffer of N bytes takes this branch, M bytes takes the old branch, and a
            // buffer of N+1 bytes takes neither.
            if (f_nMessageLen == Marshal.SizeOf(new tagInfoFeedBSEEQAdditionalInfo()))
            {
                // The unmanaged block is sized to the struct, which equals f_nMessageLen inside
                // this branch, so the copy below fills it exactly. If f_btMessage holds fewer than
                // f_nMessageLen bytes, Marshal.Copy throws before the struct is touched.
                IntPtr pszNativeData = Marshal.AllocCoTaskMem(Marshal.SizeOf(new tagInfoFeedBSEEQAdditionalInfo()));

                Marshal.Copy(f_btMessage, 0, pszNativeData, f_nMessageLen);

                // The instance created here is replaced on the next line; PtrToStructure builds
                // its own boxed value from the unmanaged bytes using the struct's marshalling
                // layout.
                Object obj = Activator.CreateInstance(f_stInfoFeedBSEEQAdditionalInfo.GetType());
                // At this point every numeric field still holds its bytes in network order; the
                // second pass further down swaps them, so that pass must run after this one.
                obj = Marshal.PtrToStructure(pszNativeData, f_stInfoFeedBSEEQAdditionalInfo.GetType());
                // Unboxing and assigning replaces every field of the caller's struct, including
                // the header, with the freshly marshalled values.
                f_stInfoFeedBSEEQAdditionalInfo = (tagInfoFeedBSEEQAdditionalInfo)obj;

                // Freed only after PtrToStructure has copied the data into the managed value,
                // because the struct no longer refers to the unmanaged block once it is built.
                Marshal.FreeCoTaskMem(pszNativeData);
            }
            #endregion

            #region Old BSE EQ Additional Structure
            // Same marshalling step for the old layout. The result goes into the local struct, not
            // into the caller's, because the two layouts differ and their fields are copied across
            // one by one further down.
            if (f_nMessageLen == Marshal.SizeOf(new tagInfoFeedBSEEQAdditionalInfo_old()))
            {
                // Sized to the old layout, which equals f_nMessageLen inside this branch, so the
                // copy fills the block exactly.
                IntPtr pszNativeData = Marshal.AllocCoTaskMem(Marshal.SizeOf(new tagInfoFeedBSEEQAdditionalInfo_old()));

                Marshal.Copy(f_btMessage, 0, pszNativeData, f_nMessageLen);

                // As in the new-layout branch, this instance is replaced on the next line by the
                // value PtrToStructure builds from the unmanaged bytes.
                Object obj = Activator.CreateInstance(InfoFeedMsgNoDefinitionbBse_old.GetType());
                obj = Marshal.PtrToStructure(pszNativeData, InfoFeedMsgNoDefinitionbBse_old.GetType());
                InfoFeedMsgNoDefinitionbBse_old = (tagInfoFeedBSEEQAdditionalInfo_old)obj;

                // Released after the managed copy exists; the local old struct does not depend on
                // this memory.
                Marshal.FreeCoTaskMem(pszNativeData);
            }
            #endregion

            #region Network to Host for Latest BSE EQ ADDITIONAL MESSAGE
            // Second pass for the new layout, done in place on the caller's struct; it relies on
            // the marshalling step above having already filled the struct from the same buffer.
            if (f_nMessageLen == Marshal.SizeOf(new tagInfoFeedBSEEQAdditionalInfo()))
            {
                // The header's own fields are swapped by the overload that takes the header type
                // by reference, so the header comes out in host order before any body field is
                // read.
                ConvertNetworkToHostMsg(ref f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader);
                // IPAddress.NetworkToHostOrder has short, int and long overloads, and the field's
                // declared type picks the one used, so its width decides how many bytes are
                // reversed. On a little-endian host, an int whose wire bytes are 00 00 01 2C is
                // first read as 0x2C010000 and comes out as 0x0000012C, which is 300; on a
                // big-endian host the value passes through unchanged.
                f_stInfoFeedBSEEQAdditionalInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.FTCode);
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighPrice);
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowPrice);
                f_stInfoFeedBSEEQAdditionalInfo.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.Week52HighPrice);
                f_stInfoFeedBSEEQAdditionalInfo.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.Week52LowPrice);
                f_stInfoFeedBSEEQAdditionalInfo.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PrevHighPrice);
                f_stInfoFeedBSEEQAdditionalInfo.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PrevOpenPrice);
                f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradedQty);
                // IPAddress offers no overload for double, so double fields such as this one go
                // through NetworkToHostDouble instead.
                f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradeValue);
                f_stInfoFeedBSEEQAdditionalInfo.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PrevLowPrice);
                f_stInfoFeedBSEEQAdditionalInfo.EPSTTM = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.EPSTTM);
                f_stInfoFeedBSEEQAdditionalInfo.NoOfShare = NetworkToHostDouble(f_stInfoFeedBSEEQAdditionalInfo.NoOfShare);
                f_stInfoFeedBSEEQAdditionalInfo.BookValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.BookValue);
                f_stInfoFeedBSEEQAdditionalInfo.NetSalesTTM = NetworkToHostDouble(f_stInfoFeedBSEEQAdditionalInfo.NetSalesTTM);
                // The bytes must be swapped before the offset is added on the next line; adding
                // the offset to the raw network-order value would yield a meaningless number. For
                // example, a wire value that swaps to 1000 becomes 1000 plus
                // LORVADEX_TIME_ZONE_OFFSET.
                f_stInfoFeedBSEEQAdditionalInfo.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.Week52HighMsgTimeStamp);
                f_stInfoFeedBSEEQAdditionalInfo.Week52HighMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.Week52HighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                // Same rule as for the week-52 high timestamp: swap first, then add the offset.
                f_stInfoFeedBSEEQAdditionalInfo.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.Week52LowMsgTimeStamp);
                f_stInfoFeedBSEEQAdditionalInfo.Week52LowMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.Week52LowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                f_stInfoFeedBSEEQAdditionalInfo.FaceValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.FaceValue);
                f_stInfoFeedBSEEQAdditionalInfo.ScripCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.ScripCode);
                f_stInfoFeedBSEEQAdditionalInfo.MarketLot = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.MarketLot);
                f_stInfoFeedBSEEQAdditionalInfo.PrevATP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PrevATP);
                f_stInfoFeedBSEEQAdditionalInfo.PreviousToPreviousDayClose = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PreviousToPreviousDayClose);
                f_stInfoFeedBSEEQAdditionalInfo.PrevBeta = NetworkToHostDouble(f_stInfoFeedBSEEQAdditionalInfo.PrevBeta);
                f_stInfoFeedBSEEQAdditionalInfo.PrevDeliverableQuantity = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PrevDeliverableQuantity);
                f_stInfoFeedBSEEQAdditionalInfo.BuyVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.BuyVolume);
                f_stInfoFeedBSEEQAdditionalInfo.SellVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.SellVolume);
                // The lifetime high and low timestamps follow the same swap-then-offset order as
                // the week-52 ones; these four MsgTimeStamp fields are the only ones in this pass
                // that are shifted.
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp);
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp);
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                // The dividend and corporate date fields are only byte-swapped, with no time-zone
                // offset added, unlike the MsgTimeStamp fields above.
                f_stInfoFeedBSEEQAdditionalInfo.DivExDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.DivExDate);
                f_stInfoFeedBSEEQAdditionalInfo.DivRecordDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.DivRecordDate);
                f_stInfoFeedBSEEQAdditionalInfo.DivDeclaredDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.DivDeclaredDate);
                f_stInfoFeedBSEEQAdditionalInfo.LastFYDPS = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.LastFYDPS);
                f_stInfoFeedBSEEQAdditionalInfo.LastDPS = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.LastDPS);
                f_stInfoFeedBSEEQAdditionalInfo.NextCorpDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NextCorpDate);
                // The quarterly blocks (net profit, gross and net margin percentages, net sales,
                // EPS) are each converted for quarters 1 through 4 in turn; a field left out here
                // would stay in network order.
                f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ1);
                f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ2);
                f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ3);
                f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ4);
                f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ1);
                f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ2);
                f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ3);
                f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ4);
                f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ1);
                f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ2);
                f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ3);
                f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ4);
                f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ1);
                f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ2);
                f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ3);
                f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ4);
                f_stInfoFeedBSEEQAdditionalInfo.EPSQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.EPSQ1);
                f_stInfoFeedBSEEQAdditionalInfo.EPSQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.EPSQ2);
                f_stInfoFeedBSEEQAdditionalInfo.EPSQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.EPSQ3);
                f_stInfoFeedBSEEQAdditionalInfo.EPSQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.EPSQ4);
                // The shareholding percentage fields are all swapped with the integer overload
                // chosen by their declared type.
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPPromoter = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPPromoter);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPInstitutions = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPInstitutions);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPMF = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPMF);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPInsurance = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPInsurance);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPGOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPGOI);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPFII = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPFII);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPIndividual = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPIndividual);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPCorporates = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPCorporates);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPNRIOCB = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPNRIOCB);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPFDI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPFDI);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPCustodians = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPCustodians);
                f_stInfoFeedBSEEQAdditionalInfo.PerSHPOther = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PerSHPOther);
                f_stInfoFeedBSEEQAdditionalInfo.DivPayDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.DivPayDate);
                // The calendar-week and month open, high, low and previous-close prices are
                // treated like the other prices: swapped with no scaling.
                f_stInfoFeedBSEEQAdditionalInfo.CalnWkOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.CalnWkOpenPrice);
                f_stInfoFeedBSEEQAdditionalInfo.CalnWkHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.CalnWkHighPrice);
                f_stInfoFeedBSEEQAdditionalInfo.CalnWkLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.CalnWkLowPrice);
                f_stInfoFeedBSEEQAdditionalInfo.CalnPrevWkClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.CalnPrevWkClosePrice);
                f_stInfoFeedBSEEQAdditionalInfo.MonthOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.MonthOpenPrice);
                f_stInfoFeedBSEEQAdditionalInfo.MonthHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.MonthHighPrice);
                f_stInfoFeedBSEEQAdditionalInfo.MonthLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.MonthLowPrice);
                f_stInfoFeedBSEEQAdditionalInfo.PrevMonthClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.PrevMonthClosePrice);
                // The SumOf fields are the last ones converted. Fields that are not named in this
                // pass, such as ISIN, GroupName, ScripId and NextCorpType, keep the bytes exactly
                // as they were marshalled.
                f_stInfoFeedBSEEQAdditionalInfo.SumOf19Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.SumOf19Days);
                f_stInfoFeedBSEEQAdditionalInfo.SumOf49Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.SumOf49Days);
                f_stInfoFeedBSEEQAdditionalInfo.SumOf99Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.SumOf99Days);
                f_stInfoFeedBSEEQAdditionalInfo.SumOf199Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQAdditionalInfo.SumOf199Days);
            }
            #endregion
            #region Network to Host for Old BSE EQ ADDITIOANL MESSAGE
            // Second pass for the old layout. It works on the local struct and then copies the
            // converted values into the caller's struct, which was not written by the new-layout
            // branch because the length differs.
            if (f_nMessageLen == Marshal.SizeOf(new tagInfoFeedBSEEQAdditionalInfo_old()))
            {
                // Converts the old struct's header in place with the same header overload; the
                // converted header is later assigned to the caller's struct whole.
                ConvertNetworkToHostMsg(ref InfoFeedMsgNoDefinitionbBse_old.InfoFeedMsgHeader);
                // The old layout carries only the fields from FTCode through the lifetime low
                // timestamp, so only those are swapped here, using the same per-type overloads and
                // NetworkToHostDouble for doubles.
                InfoFeedMsgNoDefinitionbBse_old.FTCode = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.FTCode);
                InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighPrice);
                InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowPrice);
                InfoFeedMsgNoDefinitionbBse_old.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.Week52HighPrice);
                InfoFeedMsgNoDefinitionbBse_old.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.Week52LowPrice);
                InfoFeedMsgNoDefinitionbBse_old.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.PrevHighPrice);
                InfoFeedMsgNoDefinitionbBse_old.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.PrevOpenPrice);
                InfoFeedMsgNoDefinitionbBse_old.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.PrevTotalTradedQty);
                InfoFeedMsgNoDefinitionbBse_old.PrevTotalTradeValue = NetworkToHostDouble(InfoFeedMsgNoDefinitionbBse_old.PrevTotalTradeValue);
                InfoFeedMsgNoDefinitionbBse_old.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.PrevLowPrice);
                InfoFeedMsgNoDefinitionbBse_old.EPSTTM = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.EPSTTM);
                InfoFeedMsgNoDefinitionbBse_old.NoOfShare = NetworkToHostDouble(InfoFeedMsgNoDefinitionbBse_old.NoOfShare);
                InfoFeedMsgNoDefinitionbBse_old.BookValue = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.BookValue);
                InfoFeedMsgNoDefinitionbBse_old.NetSalesTTM = NetworkToHostDouble(InfoFeedMsgNoDefinitionbBse_old.NetSalesTTM);
                // Timestamps in the old layout get the same swap-then-offset treatment as in the
                // new layout, so values from either layout arrive at the caller on the same time
                // base.
                InfoFeedMsgNoDefinitionbBse_old.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.Week52HighMsgTimeStamp);
                InfoFeedMsgNoDefinitionbBse_old.Week52HighMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.Week52HighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                InfoFeedMsgNoDefinitionbBse_old.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.Week52LowMsgTimeStamp);
                InfoFeedMsgNoDefinitionbBse_old.Week52LowMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.Week52LowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                InfoFeedMsgNoDefinitionbBse_old.FaceValue = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.FaceValue);
                InfoFeedMsgNoDefinitionbBse_old.ScripCode = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.ScripCode);
                InfoFeedMsgNoDefinitionbBse_old.MarketLot = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.MarketLot);
                InfoFeedMsgNoDefinitionbBse_old.PrevATP = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.PrevATP);
                InfoFeedMsgNoDefinitionbBse_old.PreviousToPreviousDayClose = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.PreviousToPreviousDayClose);
                InfoFeedMsgNoDefinitionbBse_old.PrevBeta = NetworkToHostDouble(InfoFeedMsgNoDefinitionbBse_old.PrevBeta);
                InfoFeedMsgNoDefinitionbBse_old.PrevDeliverableQuantity = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.PrevDeliverableQuantity);
                InfoFeedMsgNoDefinitionbBse_old.BuyVolume = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.BuyVolume);
                InfoFeedMsgNoDefinitionbBse_old.SellVolume = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.SellVolume);
                InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighMsgTimeStamp);
                InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowMsgTimeStamp);
                InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                // From here the already converted values move into the caller's struct. Fields
                // that exist only in the new layout (dividend dates, quarterly figures,
                // shareholding, week, month and SumOf values) are not assigned, so they keep
                // whatever the caller passed in.
                f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader = InfoFeedMsgNoDefinitionbBse_old.InfoFeedMsgHeader;
                f_stInfoFeedBSEEQAdditionalInfo.FTCode = InfoFeedMsgNoDefinitionbBse_old.FTCode;
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighPrice = InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighPrice;
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowPrice = InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowPrice;
                f_stInfoFeedBSEEQAdditionalInfo.Week52HighPrice = InfoFeedMsgNoDefinitionbBse_old.Week52HighPrice;
                f_stInfoFeedBSEEQAdditionalInfo.Week52LowPrice = InfoFeedMsgNoDefinitionbBse_old.Week52LowPrice;
                f_stInfoFeedBSEEQAdditionalInfo.PrevHighPrice = InfoFeedMsgNoDefinitionbBse_old.PrevHighPrice;
                f_stInfoFeedBSEEQAdditionalInfo.PrevOpenPrice = InfoFeedMsgNoDefinitionbBse_old.PrevOpenPrice;
                f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradedQty = InfoFeedMsgNoDefinitionbBse_old.PrevTotalTradedQty;
                f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradeValue = InfoFeedMsgNoDefinitionbBse_old.PrevTotalTradeValue;
                f_stInfoFeedBSEEQAdditionalInfo.PrevLowPrice = InfoFeedMsgNoDefinitionbBse_old.PrevLowPrice;
                f_stInfoFeedBSEEQAdditionalInfo.EPSTTM = InfoFeedMsgNoDefinitionbBse_old.EPSTTM;
                f_stInfoFeedBSEEQAdditionalInfo.NoOfShare = InfoFeedMsgNoDefinitionbBse_old.NoOfShare;
                f_stInfoFeedBSEEQAdditionalInfo.BookValue = InfoFeedMsgNoDefinitionbBse_old.BookValue;
                f_stInfoFeedBSEEQAdditionalInfo.NetSalesTTM = InfoFeedMsgNoDefinitionbBse_old.NetSalesTTM;
                // The timestamps copied here already include the time-zone offset added above, so
                // no further adjustment is applied to them.
                f_stInfoFeedBSEEQAdditionalInfo.Week52HighMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.Week52HighMsgTimeStamp;
                f_stInfoFeedBSEEQAdditionalInfo.Week52HighMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.Week52HighMsgTimeStamp;
                f_stInfoFeedBSEEQAdditionalInfo.Week52LowMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.Week52LowMsgTimeStamp;
                f_stInfoFeedBSEEQAdditionalInfo.Week52LowMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.Week52LowMsgTimeStamp;
                f_stInfoFeedBSEEQAdditionalInfo.FaceValue = InfoFeedMsgNoDefinitionbBse_old.FaceValue;
                f_stInfoFeedBSEEQAdditionalInfo.ScripCode = InfoFeedMsgNoDefinitionbBse_old.ScripCode;
                f_stInfoFeedBSEEQAdditionalInfo.MarketLot = InfoFeedMsgNoDefinitionbBse_old.MarketLot;
                f_stInfoFeedBSEEQAdditionalInfo.PrevATP = InfoFeedMsgNoDefinitionbBse_old.PrevATP;
                f_stInfoFeedBSEEQAdditionalInfo.PreviousToPreviousDayClose = InfoFeedMsgNoDefinitionbBse_old.PreviousToPreviousDayClose;
                f_stInfoFeedBSEEQAdditionalInfo.PrevBeta = InfoFeedMsgNoDefinitionbBse_old.PrevBeta;
                f_stInfoFeedBSEEQAdditionalInfo.PrevDeliverableQuantity = InfoFeedMsgNoDefinitionbBse_old.PrevDeliverableQuantity;
                f_stInfoFeedBSEEQAdditionalInfo.BuyVolume = InfoFeedMsgNoDefinitionbBse_old.BuyVolume;
                f_stInfoFeedBSEEQAdditionalInfo.SellVolume = InfoFeedMsgNoDefinitionbBse_old.SellVolume;
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighMsgTimeStamp;
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.LifeTimeHighMsgTimeStamp;
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowMsgTimeStamp;
                f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp = InfoFeedMsgNoDefinitionbBse_old.LifeTimeLowMsgTimeStamp;
                // The identity fields are copied as they were marshalled, with no byte swapping.
                f_stInfoFeedBSEEQAdditionalInfo.ISIN = InfoFeedMsgNoDefinitionbBse_old.ISIN;
                f_stInfoFeedBSEEQAdditionalInfo.GroupName = InfoFeedMsgNoDefinitionbBse_old.GroupName;
                f_stInfoFeedBSEEQAdditionalInfo.ScripId = InfoFeedMsgNoDefinitionbBse_old.ScripId;
                // The old layout has no NextCorpType, so the caller's struct receives a new
                // zero-filled array of 26 bytes in place of whatever array it held before.
                f_stInfoFeedBSEEQAdditionalInfo.NextCorpType = new byte[26];
            }
            #endregion
            // Returns 0 on every path, including when the length matched neither layout and
            // nothing was written, so a caller that needs to know which case happened has to
            // compare the length itself.
            return 0;
        }
    }
}
