/*
 * Gives lazy access to the assembly's embedded resource set named DalvaRix.Properties.Resources.
 * The ResourceManager is created on first use and cached in a static field. The calbtn property
 * fetches the object stored under that name and casts it to Bitmap.
 */
namespace DalvaRix.Properties
{
    /// <summary>
    /// The part's resources (Properties/Resources.resx): the calendar button's image that the
    /// date pickers' designers read.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DalvaRix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap calbtn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calbtn"); }
        }
    }
}
