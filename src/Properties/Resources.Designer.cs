namespace BatchCapture.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx. The images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("BatchCapture.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap masterTOrque => (Bitmap)ResourceManager.GetObject("masterTOrque", Culture);
        internal static Bitmap logView => (Bitmap)ResourceManager.GetObject("logView", Culture);
        internal static Bitmap Large_UserIcon => (Bitmap)ResourceManager.GetObject("Large_UserIcon", Culture);
        internal static Bitmap wrench => (Bitmap)ResourceManager.GetObject("wrench", Culture);
        internal static Bitmap Green_tick_trans => (Bitmap)ResourceManager.GetObject("Green_tick_trans", Culture);
    }
}
