/*
 * Turns one received additional-information message from network byte order into host order and
 * returns it through the ref parameter as a tagInfoFeedNSEEQAdditionalInfo. The message length
 * alone picks the layout. A length equal to the marshalled size of tagInfoFeedNSEEQAdditionalInfo
 * is read as the current layout, and a length equal to the size of
 * tagInfoFeedNSEEQAdditionalInfo_old is read as the older one. Each path first copies the raw
 * bytes into unmanaged memory and unmarshals them into a struct. It then swaps the multi-byte
 * fields one by one, handing the nested header to the header overload of ConvertNetworkToHostMsg.
 * An older-layout message is finally carried field by field into a fresh current-layout struct.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_NSE;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        //To convert Information feed additional Information
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen,ref tagInfoFeedNSEEQAdditionalInfo f_stInfoFeedNSEEQAdditionalInfo)
        {
            // The older-layout struct is declared before any length test so that it exists for
            // both the unmarshal step and the later swap-and-copy step. When the length matches
            // the current size, it is never filled and is simply dropped.
            TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo_old f_stInfoFeedNSEEQAdditionalInfo_old = new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo_old();
            // The layout is chosen only by exact equality with Marshal.SizeOf, so f_nMessageLen
            // must count the whole message, header included. A length matching neither size skips
            // every block below, leaves the ref argument as the caller passed it, and still
            // returns 0.
            if (f_nMessageLen == Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo()))
            {
                // The unmanaged buffer is sized to the struct. The enclosing test has already made
                // that size equal to f_nMessageLen, so the copy just below fills the buffer
                // exactly, with nothing left over or missing.
                IntPtr intPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo()));
                // f_btMessage must hold at least f_nMessageLen bytes starting at index 0. A
                // shorter array makes Marshal.Copy throw before anything is unmarshalled.
                Marshal.Copy(f_btMessage, 0, intPtr, f_nMessageLen);
                object structure = Activator.CreateInstance(f_stInfoFeedNSEEQAdditionalInfo.GetType());

                // PtrToStructure lays the raw bytes onto the fields in their marshalling order.
                // Every multi-byte value is therefore still in network (big-endian) order at this
                // point, and the swap block further down depends on this step having run first.
                structure = Marshal.PtrToStructure(intPtr, f_stInfoFeedNSEEQAdditionalInfo.GetType());
                // The unboxing cast replaces the caller's struct entirely with the unmarshalled
                // one. Whatever was passed in through the ref parameter is lost on this path,
                // including fields the conversion later leaves untouched.
                f_stInfoFeedNSEEQAdditionalInfo = (TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo)structure;
                // The unmanaged block can be released here because PtrToStructure has already
                // produced a managed struct holding the values.
                Marshal.FreeCoTaskMem(intPtr);
            }
            // This is the same unmarshal sequence for the older layout. It fills the local older
            // struct, not the ref parameter; the ref parameter is only replaced once the older
            // fields have been converted.
            if (f_nMessageLen == Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo_old()))
            {
                IntPtr intPtr1 = Marshal.AllocCoTaskMem(Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo_old()));
                Marshal.Copy(f_btMessage, 0, intPtr1, f_nMessageLen);
                object structure1 = Activator.CreateInstance(f_stInfoFeedNSEEQAdditionalInfo_old.GetType());
                // The older struct is unmarshalled by its own type. Its field offsets, not those
                // of the current layout, therefore decide where each value is read from the same
                // bytes.
                structure1 = Marshal.PtrToStructure(intPtr1, f_stInfoFeedNSEEQAdditionalInfo_old.GetType());
                f_stInfoFeedNSEEQAdditionalInfo_old = (TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo_old)structure1;
                Marshal.FreeCoTaskMem(intPtr1);
            }

            // Conversion is kept apart from unmarshalling and guarded by the same length test, so
            // the fields swapped here are exactly the ones just read from this message.
            if (f_nMessageLen == Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo()))
            {
                // The header is a nested struct with its own multi-byte fields. It is passed by
                // ref to the header overload of this method and converted in place inside the
                // outer struct.
                ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader);
                // IPAddress.NetworkToHostOrder reverses the bytes on a little-endian host and
                // returns the value unchanged on a big-endian one. For example, an int sent as
                // bytes 00 00 03 E8 is unmarshalled on a little-endian machine as 0xE8030000, and
                // the swap turns it back into 1000. Each field must be swapped exactly once,
                // because swapping it twice restores the wire order.
                f_stInfoFeedNSEEQAdditionalInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.FTCode);
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.Week52HighPrice);
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowPrice);
                f_stInfoFeedNSEEQAdditionalInfo.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.Week52LowPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevLowPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevOpenPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradedQty);
                // This field goes through NetworkToHostDouble instead of
                // IPAddress.NetworkToHostOrder, which has overloads only for short, int and long.
                // NoOfShare, NetSalesTTM, IssuedCapital and PrevBeta are split off the same way,
                // in both layouts.
                f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradeValue);
                f_stInfoFeedNSEEQAdditionalInfo.EPSTTM = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.EPSTTM);
                f_stInfoFeedNSEEQAdditionalInfo.NoOfShare = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo.NoOfShare);
                f_stInfoFeedNSEEQAdditionalInfo.BookValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.BookValue);
                f_stInfoFeedNSEEQAdditionalInfo.NetSalesTTM = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo.NetSalesTTM);
                f_stInfoFeedNSEEQAdditionalInfo.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.Week52HighMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.Week52LowMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo.FaceValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.FaceValue);
                f_stInfoFeedNSEEQAdditionalInfo.RegularLot = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.RegularLot);
                f_stInfoFeedNSEEQAdditionalInfo.PriceTick = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PriceTick);
                f_stInfoFeedNSEEQAdditionalInfo.IssuedCapital = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo.IssuedCapital);
                f_stInfoFeedNSEEQAdditionalInfo.FreezePercent = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.FreezePercent);
                f_stInfoFeedNSEEQAdditionalInfo.PrevATP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevATP);
                // Copies older-layout messages into the current layout, so callers always receive
                // a tagInfoFeedNSEEQAdditionalInfo whichever layout arrived. Fields the older
                // layout has no counterpart are reset to their defaults, and NextCorpType is
                // given a zeroed array below.
                f_stInfoFeedNSEEQAdditionalInfo.PreviousToPreviousDayClose = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PreviousToPreviousDayClose);
                f_stInfoFeedNSEEQAdditionalInfo.PrevBeta = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo.PrevBeta);
                f_stInfoFeedNSEEQAdditionalInfo.PrevDeliverableQuantity = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevDeliverableQuantity);
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo.BuyVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.BuyVolume);
                f_stInfoFeedNSEEQAdditionalInfo.SellVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.SellVolume);
                // The older path below stops after SellVolume, so the fields from here on are
                // converted only for the current layout. For an older message they keep the
                // default value given by new.
                f_stInfoFeedNSEEQAdditionalInfo.DivExDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.DivExDate);
                f_stInfoFeedNSEEQAdditionalInfo.DivRecordDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.DivRecordDate);
                f_stInfoFeedNSEEQAdditionalInfo.DivDeclaredDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.DivDeclaredDate);
                f_stInfoFeedNSEEQAdditionalInfo.LastFYDPS = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.LastFYDPS);
                f_stInfoFeedNSEEQAdditionalInfo.LastDPS = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.LastDPS);
                // Fields not listed in this block pass through in the order they arrived. These
                // include NextCorpType, which the older path shows to be a byte array, and
                // DPRRating, ISIN, SecurityDesc, Series and Symbol.
                f_stInfoFeedNSEEQAdditionalInfo.NextCorpDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NextCorpDate);
                // Each quarterly value is its own field and needs its own line. A field added to
                // the struct but not listed in this block would reach callers still in network
                // order.
                f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ1);
                f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ2);
                f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ3);
                f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetProfitQ4);
                f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ1);
                f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ2);
                f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ3);
                f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerGPMQ4);
                f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ1);
                f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ2);
                f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ3);
                f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerNPMQ4);
                f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ1);
                f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ2);
                f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ3);
                f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.NetSalesQ4);
                f_stInfoFeedNSEEQAdditionalInfo.EPSQ1 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.EPSQ1);
                f_stInfoFeedNSEEQAdditionalInfo.EPSQ2 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.EPSQ2);
                f_stInfoFeedNSEEQAdditionalInfo.EPSQ3 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.EPSQ3);
                f_stInfoFeedNSEEQAdditionalInfo.EPSQ4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.EPSQ4);

                // The declared type of each field decides which NetworkToHostOrder overload the
                // compiler binds. Changing a field between short, int and long needs no edit here,
                // but changing it to a floating-point type would need NetworkToHostDouble instead.
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPPromoter = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPPromoter);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPInstitutions = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPInstitutions);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPMF = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPMF);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPInsurance = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPInsurance);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPGOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPGOI);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPFII = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPFII);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPIndividual = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPIndividual);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPCorporates = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPCorporates);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPNRIOCB = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPNRIOCB);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPFDI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPFDI);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPCustodians = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPCustodians);
                f_stInfoFeedNSEEQAdditionalInfo.PerSHPOther = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PerSHPOther);
                f_stInfoFeedNSEEQAdditionalInfo.DivPayDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.DivPayDate);
                f_stInfoFeedNSEEQAdditionalInfo.CalnWkOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.CalnWkOpenPrice);
                f_stInfoFeedNSEEQAdditionalInfo.CalnWkHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.CalnWkHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo.CalnWkLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.CalnWkLowPrice);
                f_stInfoFeedNSEEQAdditionalInfo.CalnPrevWkClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.CalnPrevWkClosePrice);
                f_stInfoFeedNSEEQAdditionalInfo.MonthOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.MonthOpenPrice);
                f_stInfoFeedNSEEQAdditionalInfo.MonthHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.MonthHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo.MonthLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.MonthLowPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevMonthClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevMonthClosePrice);
                f_stInfoFeedNSEEQAdditionalInfo.SumOf19Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.SumOf19Days);
                f_stInfoFeedNSEEQAdditionalInfo.SumOf49Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.SumOf49Days);
                f_stInfoFeedNSEEQAdditionalInfo.SumOf99Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.SumOf99Days);
                f_stInfoFeedNSEEQAdditionalInfo.SumOf199Days = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.SumOf199Days);
                f_stInfoFeedNSEEQAdditionalInfo.VarRates = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.VarRates);
                f_stInfoFeedNSEEQAdditionalInfo.PrevWeekHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevWeekHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevWeekLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevWeekLowPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevMonthHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevMonthHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo.PrevMonthLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.PrevMonthLowPrice);
                // This is the last field converted for the current layout. After it, the ref
                // parameter holds the fully converted struct that this path returns.
                f_stInfoFeedNSEEQAdditionalInfo.AverageVolumeDays4 = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo.AverageVolumeDays4);
                
            }
            // Older-layout path. Its fields are swapped inside the local older struct first and
            // only then copied across, so every value moved into the current layout is already in
            // host order.
            if (f_nMessageLen == Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo_old()))
            {
                // The older header goes through the same header overload, in place inside the
                // older struct, before the header is copied across below.
                ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQAdditionalInfo_old.InfoFeedMsgHeader);
                f_stInfoFeedNSEEQAdditionalInfo_old.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.FTCode);
                f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo_old.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.Week52HighPrice);
                f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeLowPrice);
                f_stInfoFeedNSEEQAdditionalInfo_old.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.Week52LowPrice);
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PrevHighPrice);
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PrevLowPrice);
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PrevOpenPrice);
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PrevTotalTradedQty);
                // The same rules apply as in the current layout. The older struct's field types
                // pick the overload, and the same five fields go through NetworkToHostDouble.
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo_old.PrevTotalTradeValue);
                f_stInfoFeedNSEEQAdditionalInfo_old.EPSTTM = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.EPSTTM);
                f_stInfoFeedNSEEQAdditionalInfo_old.NoOfShare = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo_old.NoOfShare);
                f_stInfoFeedNSEEQAdditionalInfo_old.BookValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.BookValue);
                f_stInfoFeedNSEEQAdditionalInfo_old.NetSalesTTM = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo_old.NetSalesTTM);
                f_stInfoFeedNSEEQAdditionalInfo_old.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.Week52HighMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo_old.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.Week52LowMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo_old.FaceValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.FaceValue);
                f_stInfoFeedNSEEQAdditionalInfo_old.RegularLot = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.RegularLot);
                f_stInfoFeedNSEEQAdditionalInfo_old.PriceTick = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PriceTick);
                f_stInfoFeedNSEEQAdditionalInfo_old.IssuedCapital = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo_old.IssuedCapital);
                f_stInfoFeedNSEEQAdditionalInfo_old.FreezePercent = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.FreezePercent);
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevATP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PrevATP);
                f_stInfoFeedNSEEQAdditionalInfo_old.PreviousToPreviousDayClose = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PreviousToPreviousDayClose);
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevBeta = NetworkToHostDouble(f_stInfoFeedNSEEQAdditionalInfo_old.PrevBeta);
                f_stInfoFeedNSEEQAdditionalInfo_old.PrevDeliverableQuantity = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.PrevDeliverableQuantity);
                f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeHighMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeLowMsgTimeStamp);
                f_stInfoFeedNSEEQAdditionalInfo_old.BuyVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.BuyVolume);
                // SellVolume is the last field this layout swaps. DPRRating, ISIN, SecurityDesc,
                // Series and Symbol are carried over below with no conversion at either stage.
                f_stInfoFeedNSEEQAdditionalInfo_old.SellVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQAdditionalInfo_old.SellVolume);

                // Assigning a fresh struct discards anything the caller passed in. Every
                // current-layout field not copied below keeps its type's default: zero for numeric
                // fields and null for reference-typed ones.
                f_stInfoFeedNSEEQAdditionalInfo = new TickerPlant_NSE.tagInfoFeedNSEEQAdditionalInfo();
                // The header was already converted inside the older struct, so it is assigned as
                // is. Running it through the header overload again here would put it back into
                // network order.
                f_stInfoFeedNSEEQAdditionalInfo.InfoFeedMsgHeader = f_stInfoFeedNSEEQAdditionalInfo_old.InfoFeedMsgHeader;
                f_stInfoFeedNSEEQAdditionalInfo.FTCode = f_stInfoFeedNSEEQAdditionalInfo_old.FTCode;
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighPrice = f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeHighPrice;
                f_stInfoFeedNSEEQAdditionalInfo.Week52HighPrice = f_stInfoFeedNSEEQAdditionalInfo_old.Week52HighPrice;
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowPrice = f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeLowPrice;
                f_stInfoFeedNSEEQAdditionalInfo.Week52LowPrice = f_stInfoFeedNSEEQAdditionalInfo_old.Week52LowPrice;
                f_stInfoFeedNSEEQAdditionalInfo.PrevHighPrice = f_stInfoFeedNSEEQAdditionalInfo_old.PrevHighPrice;
                
                
                f_stInfoFeedNSEEQAdditionalInfo.PrevLowPrice = f_stInfoFeedNSEEQAdditionalInfo_old.PrevLowPrice;
                f_stInfoFeedNSEEQAdditionalInfo.PrevOpenPrice = f_stInfoFeedNSEEQAdditionalInfo_old.PrevOpenPrice;
                f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradedQty = f_stInfoFeedNSEEQAdditionalInfo_old.PrevTotalTradedQty;
                f_stInfoFeedNSEEQAdditionalInfo.PrevTotalTradeValue = f_stInfoFeedNSEEQAdditionalInfo_old.PrevTotalTradeValue;
                f_stInfoFeedNSEEQAdditionalInfo.EPSTTM = f_stInfoFeedNSEEQAdditionalInfo_old.EPSTTM;
                f_stInfoFeedNSEEQAdditionalInfo.NoOfShare = f_stInfoFeedNSEEQAdditionalInfo_old.NoOfShare;
                f_stInfoFeedNSEEQAdditionalInfo.BookValue = f_stInfoFeedNSEEQAdditionalInfo_old.BookValue;
                f_stInfoFeedNSEEQAdditionalInfo.NetSalesTTM = f_stInfoFeedNSEEQAdditionalInfo_old.NetSalesTTM;
                f_stInfoFeedNSEEQAdditionalInfo.Week52HighMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo_old.Week52HighMsgTimeStamp;
                f_stInfoFeedNSEEQAdditionalInfo.Week52LowMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo_old.Week52LowMsgTimeStamp;
                f_stInfoFeedNSEEQAdditionalInfo.FaceValue = f_stInfoFeedNSEEQAdditionalInfo_old.FaceValue;
                f_stInfoFeedNSEEQAdditionalInfo.RegularLot = f_stInfoFeedNSEEQAdditionalInfo_old.RegularLot;
                f_stInfoFeedNSEEQAdditionalInfo.PriceTick = f_stInfoFeedNSEEQAdditionalInfo_old.PriceTick;
                f_stInfoFeedNSEEQAdditionalInfo.IssuedCapital = f_stInfoFeedNSEEQAdditionalInfo_old.IssuedCapital;
                f_stInfoFeedNSEEQAdditionalInfo.FreezePercent = f_stInfoFeedNSEEQAdditionalInfo_old.FreezePercent;
                f_stInfoFeedNSEEQAdditionalInfo.PrevATP = f_stInfoFeedNSEEQAdditionalInfo_old.PrevATP;
                f_stInfoFeedNSEEQAdditionalInfo.PreviousToPreviousDayClose = f_stInfoFeedNSEEQAdditionalInfo_old.PreviousToPreviousDayClose;
                f_stInfoFeedNSEEQAdditionalInfo.PrevBeta = f_stInfoFeedNSEEQAdditionalInfo_old.PrevBeta;
                
                
                
                f_stInfoFeedNSEEQAdditionalInfo.PrevDeliverableQuantity = f_stInfoFeedNSEEQAdditionalInfo_old.PrevDeliverableQuantity;
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeHighMsgTimeStamp;
                f_stInfoFeedNSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp = f_stInfoFeedNSEEQAdditionalInfo_old.LifeTimeLowMsgTimeStamp;
                f_stInfoFeedNSEEQAdditionalInfo.BuyVolume = f_stInfoFeedNSEEQAdditionalInfo_old.BuyVolume;
                f_stInfoFeedNSEEQAdditionalInfo.SellVolume = f_stInfoFeedNSEEQAdditionalInfo_old.SellVolume;
                // These five fields are moved straight from the older struct without any
                // byte-order work, matching the current-layout path, which does not swap them
                // either.
                f_stInfoFeedNSEEQAdditionalInfo.DPRRating = f_stInfoFeedNSEEQAdditionalInfo_old.DPRRating;
                f_stInfoFeedNSEEQAdditionalInfo.ISIN = f_stInfoFeedNSEEQAdditionalInfo_old.ISIN;
                f_stInfoFeedNSEEQAdditionalInfo.SecurityDesc = f_stInfoFeedNSEEQAdditionalInfo_old.SecurityDesc;
                f_stInfoFeedNSEEQAdditionalInfo.Series = f_stInfoFeedNSEEQAdditionalInfo_old.Series;
                f_stInfoFeedNSEEQAdditionalInfo.Symbol = f_stInfoFeedNSEEQAdditionalInfo_old.Symbol;
                // NextCorpType is the only field without an older counterpart that is given a
                // value other than its default. It receives a 26-element byte array of zeros, so
                // consumers of an older message find an array here rather than null.
                f_stInfoFeedNSEEQAdditionalInfo.NextCorpType = new Byte[26];
                
            }
                        
            // 0 is returned on every path, whether the current layout matched, the older layout
            // matched, or neither length matched.
            return 0;
        }
    }
}
