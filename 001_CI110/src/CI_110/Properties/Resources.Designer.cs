namespace CI_110.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx. The pictures and sounds are blank placeholders.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CI_110.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap BlankDown_Vista
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BlankDown_Vista"))); }
        }

        internal static global::System.Drawing.Bitmap BlankUp_Vista
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BlankUp_Vista"))); }
        }

        internal static global::System.Drawing.Bitmap DefaultImage
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DefaultImage"))); }
        }

        internal static global::System.Drawing.Bitmap Globe
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Globe"))); }
        }

        internal static global::System.Drawing.Bitmap GlobeBW
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GlobeBW"))); }
        }

        internal static global::System.Drawing.Bitmap LeftEnd
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LeftEnd"))); }
        }

        internal static global::System.Drawing.Bitmap MinusDown_Vista
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MinusDown_Vista"))); }
        }

        internal static global::System.Drawing.Bitmap MinusUp
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MinusUp"))); }
        }

        internal static global::System.Drawing.Bitmap MinusUp_Vista
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MinusUp_Vista"))); }
        }

        internal static global::System.Drawing.Bitmap PlusDown_Vista
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PlusDown_Vista"))); }
        }

        internal static global::System.Drawing.Bitmap PlusUp_Vista
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PlusUp_Vista"))); }
        }

        internal static global::System.Drawing.Bitmap RENTELIO_Logo
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RENTELIO_Logo"))); }
        }

        internal static global::System.Drawing.Bitmap RightEnd
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RightEnd"))); }
        }

        internal static global::System.Drawing.Bitmap Satellites
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Satellites"))); }
        }

        internal static global::System.Drawing.Bitmap Satellites_loading
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Satellites_loading"))); }
        }

        internal static global::System.Drawing.Bitmap Satellites_na
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Satellites_na"))); }
        }

        internal static global::System.Drawing.Bitmap Unused
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Unused"))); }
        }

        internal static global::System.Drawing.Bitmap Used
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Used"))); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Click
        {
            get { return ResourceManager.GetStream("Click"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Snap
        {
            get { return ResourceManager.GetStream("Snap"); }
        }
    }
}
