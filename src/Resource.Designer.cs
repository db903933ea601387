namespace Remote_Operator
{
    /// <summary>
    /// The RUN and STOP images of the main window's run button.
    /// </summary>
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Remote_Operator.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Run
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Run"))); }
        }

        internal static global::System.Drawing.Bitmap Stop
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Stop"))); }
        }
    }
}
