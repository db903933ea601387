namespace Remote_Operator.Properties
{
    /// <summary>
    /// The program's shared images.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Remote_Operator.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Reconnect32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Reconnect32"))); }
        }
    }
}
