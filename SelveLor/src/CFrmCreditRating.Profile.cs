using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmCreditRating
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are those of the ratings the data web service returns: company, agency, rating
        /// and amount.
        /// </summary>
        static CFrmCreditRating()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sCompanyName", 8015, "Company", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "sAgencyName", 8016, "Agency", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sRatingCode", 8017, "Rating", DataGridViewContentAlignment.MiddleLeft, 70 },
                new object[] { "nAmount", 8018, "Amount", DataGridViewContentAlignment.MiddleRight, 90 }
            };
            RegisterDefaultProfile("CFrmCreditRating", arrColumns);
        }
    }
}
