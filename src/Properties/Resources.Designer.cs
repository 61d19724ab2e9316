namespace Bauteileverwaltung.Properties
{
    /// <summary>
    /// Stark typisierte Ressourcen aus Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Bauteileverwaltung.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap KeinBild
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("KeinBild"); }
        }
    }
}
