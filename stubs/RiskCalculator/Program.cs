// Stands in for the risk calculator, the program of its own that the terminal's Tools > Calculators > Risk starts
// (046's RiskCalculator command: RiskCalculator.exe beside BriroDor.exe). That program is no part of this tree and
// cannot be had; this one only opens a window that says so, so that the menu's start and its success path run.
using System;
using System.Windows.Forms;

namespace RiskCalculator
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Form l_objForm = new Form();
            l_objForm.Text = "Risk Calculator";
            l_objForm.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "Stand-in for the risk calculator program, which is not part of this tree." });
            Application.Run(l_objForm);
        }
    }
}
