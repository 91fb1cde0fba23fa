using System.Windows.Forms;
using Buccaneer;

namespace ExamplePlugin
{
    public class CloseAction : PluginInterface.PluginAction
    {
        public CloseAction(PluginInterface.IPlugin plugin)
            : base()
        {
            name = "close";
            this.plugin = plugin;
            func = ClosePlugin;
        }

        /// <summary>
        /// Args are ignored; the cast requires the plugin's MainInterface to be a Form.
        /// </summary>
        public void ClosePlugin(string[] args)
        {
            ((Form)plugin.MainInterface).Close();
        }
    }
}
