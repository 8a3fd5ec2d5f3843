namespace Brisato
{
    /// <summary>
    /// Strings of Resources.resx (embedded as Brisato.Resources.resources): distribution display names and the
    /// significance levels KolmogorovConf compares with.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Brisato.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string ClassDistribucionesF_Gamma { get { return ResourceManager.GetString("ClassDistribucionesF_Gamma"); } }
        internal static string ClassDistribuciones_Doble { get { return ResourceManager.GetString("ClassDistribuciones_Doble"); } }
        internal static string ClassDistribuciones_Exponencial { get { return ResourceManager.GetString("ClassDistribuciones_Exponencial"); } }
        internal static string ClassDistribuciones_Frechettext { get { return ResourceManager.GetString("ClassDistribuciones_Frechettext"); } }
        internal static string ClassDistribuciones_GVE { get { return ResourceManager.GetString("ClassDistribuciones_GVE"); } }
        internal static string ClassDistribuciones_Goodrich { get { return ResourceManager.GetString("ClassDistribuciones_Goodrich"); } }
        internal static string ClassDistribuciones_Gumbel { get { return ResourceManager.GetString("ClassDistribuciones_Gumbel"); } }
        internal static string ClassDistribuciones_Gumbeltext { get { return ResourceManager.GetString("ClassDistribuciones_Gumbeltext"); } }
        internal static string ClassDistribuciones_Momentos { get { return ResourceManager.GetString("ClassDistribuciones_Momentos"); } }
        internal static string ClassDistribuciones_Normal { get { return ResourceManager.GetString("ClassDistribuciones_Normal"); } }
        internal static string ClassDistribuciones_PersonIIItext { get { return ResourceManager.GetString("ClassDistribuciones_PersonIIItext"); } }
        internal static string MathLib_ClassDistribuciones_LogNormaltext { get { return ResourceManager.GetString("MathLib_ClassDistribuciones_LogNormaltext"); } }
        internal static string ClassDistribucionesF_Kall99 { get { return ResourceManager.GetString("ClassDistribucionesF_Kall99"); } }
        internal static string ClassDistribucionesF_Kall975 { get { return ResourceManager.GetString("ClassDistribucionesF_Kall975"); } }
        internal static string ClassDistribucionesF_Kall95 { get { return ResourceManager.GetString("ClassDistribucionesF_Kall95"); } }
        internal static string ClassDistribucionesF_Kall90 { get { return ResourceManager.GetString("ClassDistribucionesF_Kall90"); } }
    }
}
