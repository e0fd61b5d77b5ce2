namespace TordaVia.Properties {
    
    /// <summary>
    ///   The strongly-typed resource class the NAV report's designer reads (global::TordaVia.Properties.Resources):
    ///   the paging buttons' images, whose entries are in Resources.resx.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TordaVia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap buttonfirst {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonfirst"); }
        }
        
        internal static System.Drawing.Bitmap buttonlast {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonlast"); }
        }
        
        internal static System.Drawing.Bitmap buttonnext {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonnext"); }
        }
        
        internal static System.Drawing.Bitmap buttonprevious {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buttonprevious"); }
        }
    }
}
