/*
 * Tests two in-memory stores of SMX futures-and-options data: one for scrip details and one for
 * touchlines. Both are keyed by FT code, underlying, expiry, strike and option type. Each test
 * builds a record, stores it through the store's update method and reads it back with the same
 * five key parts. A key that differs in one part must return -1, while 0 means success.
 */
using System.Text;
using TickerPlant_SMX;
using Xunit;

namespace Tests.SMX
{
    public class SMXStoreTests
    {
        /// <summary>
        /// Builds the three-byte option-type key field with the string's ASCII at the front and
        /// zeros after, so "FF" gives two letters and one zero byte. A string longer than three
        /// characters makes GetBytes throw.
        /// </summary>
        private static byte[] OptionType(string f_strType)
        {
            byte[] l_btType = new byte[3];
            Encoding.ASCII.GetBytes(f_strType, 0, f_strType.Length, l_btType, 0);
            return l_btType;
        }

        [Fact]
        public void ScripStoredByUpdateIsFoundByItsContractAndKeepsItsRecordNo()
        {
            CSMXFAOScripDetail l_objStore = new CSMXFAOScripDetail();
            CTickerPlantSMXScripInfo l_objScrip = new CTickerPlantSMXScripInfo();
            l_objScrip.m_objSMXFAOScripDetail.m_nFTCode = 101;
            l_objScrip.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier = 7;
            l_objScrip.m_objSMXFAOScripDetail.m_nContractExpiry = 20240101;
            l_objScrip.m_objSMXFAOScripDetail.m_nStrikePrice = 0;
            l_objScrip.m_objSMXFAOScripDetail.m_btOptionType = OptionType("FF");
            l_objScrip.m_objSMXFAOScripDetail.m_nRecordNo = 3;
            // The record number also goes in by ref. The test does not check what the store writes
            // back into this variable.
            int l_nRecordNo = 3;
            Assert.Equal(0, l_objStore.UpdateSMXFAOScripDetail(l_objScrip, ref l_nRecordNo));

            // A second update with another record number keeps the number first stored.
            l_objScrip.m_objSMXFAOScripDetail.m_nRecordNo = 9;
            l_objStore.UpdateSMXFAOScripDetail(l_objScrip, ref l_nRecordNo);

            CTickerPlantSMXScripInfo l_objRead = new CTickerPlantSMXScripInfo();
            // The getter fills the object passed to it rather than returning one, and all five key
            // parts must match the stored ones.
            Assert.Equal(0, l_objStore.GetSMXFAOScripDetail(101, 7, 20240101, 0, OptionType("FF"), l_objRead));
            Assert.Equal(101, l_objRead.m_objSMXFAOScripDetail.m_nFTCode);
            // The stored record number is 3 from the first update, not 9 from the second, which
            // shows the second update changed fields without moving the record.
            Assert.Equal(3, l_objRead.m_objSMXFAOScripDetail.m_nRecordNo);

            // An unknown code is reported, not invented.
            Assert.Equal(-1, l_objStore.GetSMXFAOScripDetail(999, 7, 20240101, 0, OptionType("FF"), new CTickerPlantSMXScripInfo()));
        }

        [Fact]
        public void TouchlineStoredIsReadBackAndUnknownContractFails()
        {
            CSMXFAOTouchlineDetail l_objStore = new CSMXFAOTouchlineDetail();
            CTickerPlantSMXFAOTouchline l_objTouchline = new CTickerPlantSMXFAOTouchline();
            l_objTouchline.m_nFTCode = 55;
            l_objTouchline.m_nIdentifierOfTheUnderlying = 8;
            l_objTouchline.m_nExpiryDate = 20240301;
            l_objTouchline.m_nStrikePrice = 1500;
            l_objTouchline.m_btOptionType = OptionType("CE");
            // The touchline store's update takes the object alone, with no record number.
            Assert.Equal(0, l_objStore.UpdateSMXFAOTouchlineDetail(l_objTouchline));

            CTickerPlantSMXFAOTouchline l_objRead = new CTickerPlantSMXFAOTouchline();
            Assert.Equal(0, l_objStore.GetSMXFAOTouchlineDetail(55, 8, 20240301, 1500, OptionType("CE"), l_objRead));
            Assert.Equal(1500, l_objRead.m_nStrikePrice);
            // Only the strike differs here, 1600 against the stored 1500, and that is enough for
            // the lookup to fail.
            Assert.Equal(-1, l_objStore.GetSMXFAOTouchlineDetail(55, 8, 20240301, 1600, OptionType("CE"), new CTickerPlantSMXFAOTouchline()));
        }
    }
}
