namespace TickerPlant_UI
{
    public partial class CFrmPreferences
    {
        /// <summary>
        /// The designer's code of this form stands in six pieces, InitializeComponentPart2 to
        /// InitializeComponentPart7, each going on where the one before stops (Part2 makes the
        /// controls, Part7 ends with ResumeLayout); the constructor calls InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
