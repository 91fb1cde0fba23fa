using System;
using System.Windows.Forms;
using Buccontrols;

namespace Buccaneer
{
    /// <summary>
    /// The main window: an MDI container that lists the plugins, shows their interfaces and runs typed commands.
    /// </summary>
    public partial class PluginDaddy : Form
    {
        // the one plugin services of the program
        PluginServices pluginServices = new PluginServices();

        /// <summary>
        /// Creates the main window, finds the plugins and lists them in the Plugins menu.
        /// </summary>
        public PluginDaddy()
        {
            InitializeComponent();
            Options.CommentBox = tbx_comments;

            pluginServices.FindPlugins();
            foreach (Buccaneer.Types.AvailablePlugin plugin in pluginServices.AvailablePlugins)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(plugin.Instance.Name);
                item.ToolTipText = "Version " + plugin.Instance.Version + " by " + plugin.Instance.Author + ": " + plugin.Instance.Description;
                item.Click += new EventHandler(pluginItem_Click);
                pluginsMenuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Gets the plugin services that run the actions of this window.
        /// </summary>
        public PluginServices PluginServices
        {
            get { return pluginServices; }
        }

        /// <summary>
        /// Runs a typed command line: the first word is the action, the other words are its parameters.
        /// </summary>
        /// <param name="line">The typed line</param>
        public void RunCommand(string line)
        {
            string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return;
            }

            string[] actionParams = null;
            if (words.Length > 1)
            {
                actionParams = new string[words.Length - 1];
                Array.Copy(words, 1, actionParams, 0, actionParams.Length);
            }
            pluginServices.Act(words[0], actionParams);
        }

        private void pluginItem_Click(object sender, EventArgs e)
        {
            Buccaneer.Types.AvailablePlugin plugin = pluginServices.AvailablePlugins.Find(((ToolStripItem)sender).Text);
            pluginServices.SwitchToPlugin(plugin);
            plugin.Instance.MainInterfaceParent = this;
            plugin.Instance.MainInterface.Show();
        }

        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            pluginServices.GetActionHelp();
        }

        private void tbx_command_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                string line = tbx_command.Text;
                tbx_command.Clear();
                RunCommand(line);
            }
        }

        private void PluginDaddy_FormClosed(object sender, FormClosedEventArgs e)
        {
            pluginServices.ClosePlugins();
        }
    }
}
