namespace Obiadek43.Properties
{
    /// <summary>
    /// Zasoby programu (obrazy przycisków i logo) z Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Obiadek43.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap Obraz(string nazwa)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(nazwa);
        }

        internal static global::System.Drawing.Bitmap Kucharz43 => Obraz("Kucharz43");
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons2 => Obraz("GlownaFrm_imgButtons2");
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons7 => Obraz("GlownaFrm_imgButtons7");
        internal static global::System.Drawing.Bitmap print => Obraz("print");
        internal static global::System.Drawing.Bitmap lupa => Obraz("lupa");
    }
}
