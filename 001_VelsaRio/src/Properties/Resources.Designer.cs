namespace VelsaRio.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("VelsaRio.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Check mark of the View menu items.
        /// </summary>
        internal static System.Drawing.Bitmap select1
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("select1");
            }
        }
    }
}
