namespace SolleVia.Properties
{
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the texts of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager =
            new ResourceManager("SolleVia.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Popup text for a host with more critical services: {0} host, {1} how many more.
        /// </summary>
        internal static string CriticalServices
        {
            get { return resourceManager.GetString("CriticalServices"); }
        }

        internal static string WarningServices
        {
            get { return resourceManager.GetString("WarningServices"); }
        }

        internal static string OkServices
        {
            get { return resourceManager.GetString("OkServices"); }
        }
    }
}
