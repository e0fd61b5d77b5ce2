/*
 * Reads one fixed-size record by its 1-based position from an open scrip master stream and copies
 * its fields into an object the caller supplies. The raw bytes are laid out as the struct through
 * a short-lived unmanaged block, then copied across field by field. The caller's header and detail
 * objects, and their byte arrays, must already exist at full size. No exception is caught here.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Reads one record of a TP Contributors scrip master file (MIFOR, MIOIS, TDR): the file is an
    /// array of tagInfoFeedTPContributorsFOREXScripInfo records with no header, and record n
    /// (1-based) starts at (n - 1) * record size, as the stores write them.
    /// </summary>
    public class CTPContributorsScripFileRecord
    {
        public static short ReadRecord(FileStream f_objFileStream, long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // This one marshalled size sets the read length, the seek stride and the unmanaged
            // block, so all three stay in step.
            byte[] l_btScripInfo = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];
            // With a 400-byte record, position 1 seeks to 0 and position 3 seeks to 800. Position
            // 0 gives a negative offset, which Seek rejects with an exception.
            f_objFileStream.Seek((f_longPositionInFile - 1) * l_btScripInfo.Length, SeekOrigin.Begin);
            // The stream is left just past this record, so a later Read with no Seek continues at
            // the next one.
            f_objFileStream.Read(l_btScripInfo, 0, l_btScripInfo.Length);

            IntPtr l_ptrScripInfo = Marshal.AllocCoTaskMem(l_btScripInfo.Length);
            Marshal.Copy(l_btScripInfo, 0, l_ptrScripInfo, l_btScripInfo.Length);
            tagInfoFeedTPContributorsFOREXScripInfo l_stScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)Marshal.PtrToStructure(l_ptrScripInfo, typeof(tagInfoFeedTPContributorsFOREXScripInfo));
            // DestroyStructure works on the block's contents, so it has to run before
            // FreeCoTaskMem releases the block.
            Marshal.DestroyStructure(l_ptrScripInfo, typeof(tagInfoFeedTPContributorsFOREXScripInfo));
            Marshal.FreeCoTaskMem(l_ptrScripInfo);

            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_stScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_stScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = l_stScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = l_stScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = l_stScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // BlockCopy throws if the 12-byte count exceeds the length of either array.
            Buffer.BlockCopy(l_stScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_stScripInfo.InfoFeedMsgHeader.MsgLength;

            // The local alias refers to the caller's own detail object, so every write below
            // changes it in place.
            CTickerPlantTPContributorsFOREXScripDetail l_objScripDetail = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail;
            l_objScripDetail.m_nCityCode = l_stScripInfo.ScripDetail.CityCode;
            l_objScripDetail.m_nContributorCode = l_stScripInfo.ScripDetail.ContributorCode;
            l_objScripDetail.m_nConversionMultiplier = l_stScripInfo.ScripDetail.ConversionMultiplier;
            l_objScripDetail.m_nFTCode = l_stScripInfo.ScripDetail.FTCode;
            l_objScripDetail.m_nLastUpdateTime = l_stScripInfo.ScripDetail.LastUpdateTime;
            l_objScripDetail.m_nPriceMultiplier = l_stScripInfo.ScripDetail.PriceMultiplier;
            l_objScripDetail.m_nRegionCode = l_stScripInfo.ScripDetail.RegionCode;
            // The symbol and name fields stay as raw zero-padded bytes, and readers decode them as
            // needed.
            Buffer.BlockCopy(l_stScripInfo.ScripDetail.CompositeSymbol, 0, l_objScripDetail.m_btCompositeSymbol, 0, 41);
            Buffer.BlockCopy(l_stScripInfo.ScripDetail.ExchangeSymbol, 0, l_objScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(l_stScripInfo.ScripDetail.Source, 0, l_objScripDetail.m_btSource, 0, 21);
            Buffer.BlockCopy(l_stScripInfo.ScripDetail.SourceShortName, 0, l_objScripDetail.m_btSourceShortName, 0, 7);
            Buffer.BlockCopy(l_stScripInfo.ScripDetail.ShortSymbol, 0, l_objScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(l_stScripInfo.ScripDetail.Description, 0, l_objScripDetail.m_btDescription, 0, 65);
            Buffer.BlockCopy(l_stScripInfo.ScripDetail.UniqueSymbol, 0, l_objScripDetail.m_btUniqueSymbol, 0, 26);
            // Always returns 0, so failures reach the caller only as exceptions.
            return 0;
        }
    }
}
