namespace VelviNor.Properties {
    /// <summary>
    ///   The toolbar images the chart windows read (Properties.Resources.*): blank 16x16 placeholders
    ///   (Resources/Blank.png), their entries in Resources.resx.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VelviNor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap ChartTimings {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ChartTimings"); }
        }

        internal static System.Drawing.Bitmap ContractSpecific {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ContractSpecific"); }
        }

        internal static System.Drawing.Bitmap CustomChart {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CustomChart"); }
        }

        internal static System.Drawing.Bitmap FloatImage {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FloatImage"); }
        }

        internal static System.Drawing.Bitmap Label {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Label"); }
        }

        internal static System.Drawing.Bitmap Link {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Link"); }
        }

        internal static System.Drawing.Bitmap SetAsDefault {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SetAsDefault"); }
        }

        internal static System.Drawing.Bitmap Unlink {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Unlink"); }
        }

        internal static System.Drawing.Bitmap WindowTitle {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("WindowTitle"); }
        }

        internal static System.Drawing.Bitmap continuosData {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("continuosData"); }
        }

        internal static System.Drawing.Bitmap d {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("d"); }
        }

        internal static System.Drawing.Bitmap i {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("i"); }
        }

        internal static System.Drawing.Bitmap m {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("m"); }
        }

        internal static System.Drawing.Bitmap toggle {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("toggle"); }
        }

        internal static System.Drawing.Bitmap top {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("top"); }
        }

        internal static System.Drawing.Bitmap w {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("w"); }
        }
            internal static System.Drawing.Bitmap ChartTimings_True {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ChartTimings_True"); }
        }

        internal static System.Drawing.Bitmap ChartTimings_False {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ChartTimings_False"); }
        }

        internal static System.Drawing.Bitmap toggle_expand {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("toggle_expand"); }
        }

        internal static System.Drawing.Bitmap top_back {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("top_back"); }
        }
    }
}
