using PluginInterface;

namespace Buccaneer.Types
{
    /// <summary>
    /// Represents one available plugin
    /// </summary>
    public class AvailablePlugin
    {
        // the instance of the plugin to use
        IPlugin myInstance = null;

        // the assembly path of the plugin
        string myAssemblyPath = "";
        
        /// <summary>
        /// Gets or sets the plugin instance.
        /// </summary>
        public IPlugin Instance
        {
            // Null until assigned; AvailablePlugins.Find reads Instance.Name, so set it before the
            // entry is searched.
            get { return myInstance; }
            set { myInstance = value; }
        }

        /// <summary>
        /// The files assembly path
        /// </summary>
        public string AssemblyPath
        {
            get { return myAssemblyPath; }
            // Find matches this by exact, case-sensitive comparison.
            set { myAssemblyPath = value; }
        }

    }
}
