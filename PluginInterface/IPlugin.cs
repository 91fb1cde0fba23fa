using System;
using System.Collections.Generic;
using Buccontrols;

namespace PluginInterface
{
    /// <summary>
    /// Interface indentifiying some important elements of all plugins.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// The parent to this plugin
        /// </summary>
        IPluginHost Host { get; set; }

        /// <summary>
        /// The plugin name to be shown
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The plugin description to show up somewhere
        /// </summary>
        string Description { get; }

        /// <summary>
        /// The author of the plugin, for rightful credits
        /// </summary>
        string Author { get; }

        /// <summary>
        /// The plugin version to show up somewhere
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Stores the plugin path where the plugin is located on disk
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// The Main interface your plugin uses, it is useful to make a reference to this in certain occasions. You are required to set this main control.
        /// </summary>
        PluginForm MainInterface { get; }

        /// <summary>
        /// The Main interface parent your plugin uses, it is useful to make a reference to this in certain occasions
        /// </summary>
        Buccaneer.PluginDaddy MainInterfaceParent { get; set; }

        /// <summary>
        /// Tells the main application what action functions are available in this plugin. Is accessed uppon switching between plugins
        /// </summary>
        PluginActions MenuActions { get; set; }

        /// <summary>
        /// Called when loaded.
        /// </summary>
        void Initialize();

        /// <summary>
        /// All the registered actions to this plugin indentified by an index.
        /// </summary>
        List<PluginAction> ActionFunctions { get; }

        /// <summary>
        /// Called when the plugin is disposed
        /// </summary>
        void Dispose();
    }
}
