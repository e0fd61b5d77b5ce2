/*
 * Represents a real-time BSE announcement as a general message and converts raw feed structs into
 * announcement classes. The constructor pre-creates the header, status object, every attachment
 * slot and all text buffers, so the conversion methods can copy into them without null checks. The
 * three overrides report a fixed BSE segment, announcement instrument type and announcement
 * message code, whatever the header holds. The two ConvertStructToClassInfo overloads work on the
 * objects passed in rather than on this instance: one fills a standard announcement from its
 * struct using the standard length constants, and the other fills an RT announcement from its
 * struct using the RT constants.
 */
using System;

namespace TickerPlant_BSE
{
      public class CTerminalBSEAnnouncementRTMsg : TickerPlant_Common.CGeneralMessage
    {
         public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader ; 
         public int m_nSerialNo;
         public int m_nNoOfAttachments;
         public int m_nFTCode;
         public int m_nScripCode;
         public byte[] m_btCompanyName; 
         public byte[] m_btISINCode; 
         public int m_nAnnouncementTime;
         public byte[] m_btCaption; 
         public byte[] m_btScripId; 
         public int m_nLastUpdateTime;
         /// <summary>
         /// A fixed array of attachment slots whose length is the RT maximum attachment count,
         /// independent of m_nNoOfAttachments.
         /// </summary>
         public CTerminalBSEAnnouncementAttachments[] m_objTerminalBSEAnnouncementAttachments;
         public CTerminalBSEAnnouncementStatus m_objTerminalBSEAnnouncementStatus;

         public CTerminalBSEAnnouncementRTMsg()
         {
             m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
             m_objTerminalBSEAnnouncementStatus = new CTerminalBSEAnnouncementStatus();


             // Every slot is filled with its own attachment object so the conversion loop can
             // write into any index up to the maximum.
             m_objTerminalBSEAnnouncementAttachments = new CTerminalBSEAnnouncementAttachments[(int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ATTACHMENT];
             for (int i = 0; i < (int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ATTACHMENT; i++)
             {
                 m_objTerminalBSEAnnouncementAttachments[i] = new CTerminalBSEAnnouncementAttachments();
             }


             // Text buffers are one byte longer than their RT length constants to leave room for a
             // terminating byte.
             m_btCompanyName = new byte[(int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_COMPANYNAME_LEN + 1];
             m_btISINCode = new byte[(int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ISINCODE + 1];
             m_btCaption = new byte[(int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_HLINE + 1];
             m_btScripId = new byte[(int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_SCRIPID_LEN + 1];
       

         }
    




        #region CGeneralMessage Members


        /// <summary>
        /// Returns the BSE segment constant rather than the header's segment id, so the value does
        /// not depend on what was copied into the header.
        /// </summary>
        public override int GetSegmentId()
        {
            return ((int)TickerPlant_Common.eSegmentName.SEG_BSE);
        }

        public override int GetInstrumentType()
        {
            return ((int)TickerPlant_Common.eInstrumentType.INSTRTYP_BSE_ANNOUNCEMENT);
        }

        public override int GetMsgCode()
        {
            return ((int)TickerPlant_Common.eMsgType.MSGTYP_BSE_ANNOUNCEMENT);
        }

        #endregion

       




        /// <summary>
        /// Fills the standard announcement passed in, not this object; the struct's fields map one
        /// to one onto the class fields, and the method always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBSEAnnouncementMsg f_stTerminalBSEAnnouncementMsg, CTerminalBSEAnnouncementMsg f_objTickeplantBSEAnnouncementMsg)
        {
            //Header
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nSegmentId =  f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.SegmentId ;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.InstrumentType;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCategory;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCode = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCode;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgTimeStamp;
            // The message version is copied at exactly its maximum length, with no extra
            // terminator byte, unlike the text fields below.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, ((int)TickerPlant_Common.tagConstTerminalGeneral.TERMDRV_MAXMSGVERSION));
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgLength = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgLength;

            // Each text copy uses its length constant plus one, so both source and destination
            // arrays must be at least that long or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.Caption, 0, f_objTickeplantBSEAnnouncementMsg.m_btCaption, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_HLINE + 1));
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ScripId, 0, f_objTickeplantBSEAnnouncementMsg.m_btScripId, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_SCRIPID_LEN + 1));

            f_objTickeplantBSEAnnouncementMsg.m_nNoOfAttachments = f_stTerminalBSEAnnouncementMsg.NoOfAttachments;
            f_objTickeplantBSEAnnouncementMsg.m_nSerialNo = f_stTerminalBSEAnnouncementMsg.SerialNo;
            f_objTickeplantBSEAnnouncementMsg.m_nAnnouncementTime = f_stTerminalBSEAnnouncementMsg.AnnouncementTime;
            f_objTickeplantBSEAnnouncementMsg.m_nFTCode = f_stTerminalBSEAnnouncementMsg.FTCode;
            f_objTickeplantBSEAnnouncementMsg.m_nScripCode = f_stTerminalBSEAnnouncementMsg.ScripCode;


            f_objTickeplantBSEAnnouncementMsg.m_nLastUpdateTime = f_stTerminalBSEAnnouncementMsg.LastUpdateTime;
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ISINCode, 0, f_objTickeplantBSEAnnouncementMsg.m_btISINCode, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ISINCODE + 1));



             // The story text goes into the target's nested status object, not into a top-level
             // field.
             Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementStatus.StoryData, 0, f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementStatus.m_btStoryData, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_STORY_DATA_LEN + 1)); 




            // All attachment slots up to the maximum are copied whatever NoOfAttachments says, so
            // slots past that count receive whatever the struct holds there; both the struct's
            // attachment array and the target's slot array need at least the maximum number of
            // elements.
            for (int loop = 0; loop < (int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ATTACHMENT; loop++)
            {
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementAttachments[loop].AttachmentName, 0, f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[loop].m_btAttachmentName, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ATTACHMENT_NAME_LEN + 1)); 
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementAttachments[loop].AttachmentPath, 0, f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[loop].m_btAttachmentPath, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ATTACHMENT_PATH_LEN + 1));  
                f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[loop].m_nAttachmentType  =  f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementAttachments[loop].AttachmentType;
            } 


            return (0);
        }





        /// <summary>
        /// RT counterpart of the overload above: fills the RT message passed in using the RT length
        /// constants and always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBSEAnnouncementRTMsg f_stTerminalBSEAnnouncementMsg, CTerminalBSEAnnouncementRTMsg f_objTickeplantBSEAnnouncementMsg)
        {
            //Header
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nSegmentId = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.SegmentId;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.InstrumentType;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCategory;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCode = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCode;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, ((int)TickerPlant_Common.tagConstTerminalGeneral.TERMDRV_MAXMSGVERSION));
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgLength = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgLength;


            // The feed's Headline becomes the class's caption buffer.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.Headline, 0, f_objTickeplantBSEAnnouncementMsg.m_btCaption, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_HLINE + 1));
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ScripId, 0, f_objTickeplantBSEAnnouncementMsg.m_btScripId, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_SCRIPID_LEN + 1));

            f_objTickeplantBSEAnnouncementMsg.m_nNoOfAttachments = f_stTerminalBSEAnnouncementMsg.NoOfAttachments;
            f_objTickeplantBSEAnnouncementMsg.m_nSerialNo = f_stTerminalBSEAnnouncementMsg.SerialNo;
            f_objTickeplantBSEAnnouncementMsg.m_nAnnouncementTime = f_stTerminalBSEAnnouncementMsg.AnnouncementTime;
            f_objTickeplantBSEAnnouncementMsg.m_nFTCode = f_stTerminalBSEAnnouncementMsg.FTCode;
            f_objTickeplantBSEAnnouncementMsg.m_nScripCode = f_stTerminalBSEAnnouncementMsg.ScripCode;
            f_objTickeplantBSEAnnouncementMsg.m_nLastUpdateTime = f_stTerminalBSEAnnouncementMsg.LastUpdateTime;
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ISINCode, 0, f_objTickeplantBSEAnnouncementMsg.m_btISINCode, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ISINCODE + 1));



            // The feed's Details field becomes the story text in the target's status object; for a
            // target built by this class's constructor, the status buffer is exactly the copied
            // length.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.Details, 0, f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementStatus.m_btStoryData, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_STORY_DATA_LEN + 1));


            // Every slot up to the RT maximum is copied whatever NoOfAttachments says; the
            // constructor pre-creates exactly that many slots, so a target built by it has an
            // object at each index.
            for (int loop = 0; loop < (int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ATTACHMENT; loop++)
            {
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementRTAttachments[loop].AttachmentName, 0, f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[loop].m_btAttachmentName, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ATTACHMENT_NAME_LEN + 1));
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementRTAttachments[loop].AttachmentPath, 0, f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[loop].m_btAttachmentPath, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ATTACHMENT_PATH_LEN + 1));
                f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[loop].m_nAttachmentType = f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementRTAttachments[loop].AttachmentType;
            } 



            return (0);
        }






 

    }
}
