/*
 * Supplies a ToolStrip colour table for a chosen skin: the constructor picks five colours for the
 * Skin value, and every overridden property returns one of them, so menus, tool strips, panels,
 * separators and the overflow button all draw from one palette. For MAROON, OLIVE, BROWN and CYAN
 * the Begin, Middle and End colours run from light to dark and the border is darker still; BLACK
 * uses white for the border. The fifth colour is only used for a selected menu item.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BriroDor
{
    /// <summary>
    /// ToolStripProfessionalRenderer reads these overridden properties when it paints a strip.
    /// </summary>
    public class CustomProfessionalColors : ProfessionalColorTable
    {
        /// <summary>
        /// The five palette entries; a Skin value not handled by the constructor leaves all of them
        /// as Color.Empty.
        /// </summary>
        Color clrBegin;
        Color clrMiddle;
        Color clrEnd;
        Color clrBorder;
        Color clrMenuItemBackGround;
        /// <summary>
        /// Chained comparisons where the first match wins; each branch sets all five fields.
        /// </summary>
        public CustomProfessionalColors(Skin m_SkinColor)
        {
            if (m_SkinColor == Skin.MAROON)
            {
                clrBegin = Color.FromArgb(241, 226, 226);
                clrMiddle = Color.FromArgb(233, 209, 209);
                clrEnd = Color.FromArgb(201, 146, 146);
                clrBorder = Color.FromArgb(128, 64, 64);
                // MAROON and CYAN use the same selection colour.
                clrMenuItemBackGround = Color.FromArgb(187, 255, 216);
            }
            else if (m_SkinColor == Skin.OLIVE)
            {
                clrBegin = Color.FromArgb(233, 239, 218);
                clrMiddle = Color.FromArgb(210, 222, 182);
                clrEnd = Color.FromArgb(165, 189, 108);
                clrBorder = Color.FromArgb(106, 128, 57);
                clrMenuItemBackGround = Color.FromArgb(245, 158, 156);
            }
            else if (m_SkinColor == Skin.BROWN)
            {
                clrBegin = Color.FromArgb(255, 243, 232);
                clrMiddle = Color.FromArgb(255, 233, 210);
                clrEnd = Color.FromArgb(255, 203, 151);
                clrBorder = Color.FromArgb(255, 182, 108);
                clrMenuItemBackGround = Color.FromArgb(168, 168, 255);
            }
            else if (m_SkinColor == Skin.CYAN)
            {
                clrBegin = Color.FromArgb(234, 240, 242);
                clrMiddle = Color.FromArgb(201, 219, 224);
                clrEnd = Color.FromArgb(114, 159, 173);
                clrBorder = Color.FromArgb(74, 117, 130);
                clrMenuItemBackGround = Color.FromArgb(187, 255, 216);
            }
            else if (m_SkinColor == Skin.DEFAULT)
            {
                // System colours follow the Windows theme; all three gradient stops are equal, so
                // gradients draw as a flat fill.
                clrBegin = SystemColors.Control;
                clrMiddle = SystemColors.Control;
                clrEnd = SystemColors.Control;
                clrBorder = SystemColors.ControlDark;
                clrMenuItemBackGround = SystemColors.GradientInactiveCaption;
            }
            else if (m_SkinColor == Skin.MANGERRENDERMODE)
            {
                // Same palette as DEFAULT.
                clrBegin = SystemColors.Control;
                clrMiddle = SystemColors.Control;
                clrEnd = SystemColors.Control;
                clrBorder = SystemColors.ControlDark;
                clrMenuItemBackGround = SystemColors.GradientInactiveCaption;
            }
            else if (m_SkinColor == Skin.BLACK)
            {
                // Only the End stop differs from black, so gradients run from black to gray, with
                // white borders and dark separators.
                clrBegin = Color.Black;
                clrMiddle = Color.Black;
                clrEnd = Color.Gray;
                clrBorder = Color.White;
                clrMenuItemBackGround = SystemColors.GrayText;
            }
        }

        public override Color ToolStripGradientBegin
        {
            get
            {
                return clrBegin;
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return clrMiddle;
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                return clrEnd;
            }
        }

        public override Color ToolStripBorder
        {
            get
            {
                return clrBorder;
            }
        }

        /// <summary>
        /// The menu strip gradient runs from End to Begin, the reverse of the tool strip gradient.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get
            {
                return clrEnd;
            }
        }

        public override Color MenuStripGradientEnd
        {
            get
            {
                return clrBegin;
            }
        }

        /// <summary>
        /// The panel gradient runs from Middle to Begin.
        /// </summary>
        public override Color ToolStripPanelGradientBegin
        {
            get
            {
                return clrMiddle;
            }
        }

        public override Color ToolStripPanelGradientEnd
        {
            get
            {
                return clrBegin;
            }
        }

        /// <summary>
        /// The image margin uses the full Begin, Middle, End gradient.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return clrBegin;
            }
        }

        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return clrMiddle;
            }
        }

        public override Color ImageMarginGradientEnd
        {
            get
            {
                return clrEnd;
            }
        }

        public override Color MenuBorder
        {
            get
            {
                return clrBorder;
            }
        }

        /// <summary>
        /// Drop-down menus get the Begin colour as a flat background.
        /// </summary>
        public override Color ToolStripDropDownBackground
        {
            get
            {
                return clrBegin;
            }
        }

        /// <summary>
        /// Selected and pressed items reuse the tool strip gradient from Begin to End.
        /// </summary>
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return clrBegin;
            }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return clrEnd;
            }
        }

        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return clrBegin;
            }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return clrMiddle;
            }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return clrEnd;
            }
        }

        /// <summary>
        /// Separators pair Border for the dark line with Begin for the light line.
        /// </summary>
        public override Color SeparatorDark
        {
            get
            {
                return clrBorder;
            }
        }

        public override Color SeparatorLight
        {
            get
            {
                return clrBegin;
            }
        }

        /// <summary>
        /// The overflow button fades from End into Border and holds Border for the second half.
        /// </summary>
        public override Color OverflowButtonGradientBegin
        {
            get
            {
                return clrEnd;
            }
        }

        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return clrBorder;
            }
        }

        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return clrBorder;
            }
        }

        /// <summary>
        /// MenuItemBorder and MenuItemSelected set the look of a highlighted item; MenuItemSelected
        /// is the only place the fifth colour appears.
        /// </summary>
        public override Color MenuItemBorder
        {
            get
            {
                return clrBorder;
            }
        }

        public override Color MenuItemSelected
        {
            get
            {
                return clrMenuItemBackGround;
            }
        }
    }
}
