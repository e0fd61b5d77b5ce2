/*
 * Wraps the assembly's embedded bitmaps as static, typed properties. The first access creates one
 * shared ResourceManager, and every property then asks that manager for an object by name and
 * casts it to Bitmap.
 */
namespace TickerPlant_QueryModule.Properties
{
    /// <summary>
    /// The part's resources (Properties/Resources.resx): the images the query module's windows show on their
    /// buttons (link/unlink, paging, start/stop, expand), blank placeholders (Resources/*.png).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on first use by ResourceManager and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the name under which the .resx is embedded in this
                // assembly, or each lookup fails with a missing-resources error.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("TickerPlant_QueryModule.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Link
        {
            // GetObject returns null for a name the resources do not contain, so a renamed or
            // removed image makes its property return null instead of throwing.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Link"); }
        }

        internal static System.Drawing.Bitmap Unlink
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Unlink"); }
        }

        internal static System.Drawing.Bitmap Start
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Start"); }
        }

        internal static System.Drawing.Bitmap stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stop"); }
        }

        internal static System.Drawing.Bitmap toggle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("toggle"); }
        }

        internal static System.Drawing.Bitmap toggle_expand
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("toggle_expand"); }
        }

        internal static System.Drawing.Bitmap buttonDown
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonDown"); }
        }

        internal static System.Drawing.Bitmap buttonFirst
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonFirst"); }
        }

        internal static System.Drawing.Bitmap buttonLast
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonLast"); }
        }

        internal static System.Drawing.Bitmap buttonNext
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonNext"); }
        }

        internal static System.Drawing.Bitmap buttonPrevious
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonPrevious"); }
        }
    }
}
