/*
 * Defines the close action, which ignores its arguments and closes the plugin's main form.
 */
using System.Windows.Forms;
using Buccaneer;

namespace ExamplePlugin
{
    public class CloseAction : PluginInterface.PluginAction
    {
        /// <summary>
        /// The plugin is kept so that the handler can reach its form when it is run later.
        /// </summary>
        public CloseAction(PluginInterface.IPlugin plugin)
            : base()
        {
            name = "close";
            this.plugin = plugin;
            func = ClosePlugin;
        }

        /// <summary>
        /// Args are ignored; the plugin's MainInterface is closed.
        /// </summary>
        public void ClosePlugin(string[] args)
        {
            plugin.MainInterface.Close();
        }
    }
}
