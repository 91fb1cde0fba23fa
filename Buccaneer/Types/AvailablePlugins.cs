using System;
using System.Collections.Generic;
using PluginInterface;

namespace Buccaneer.Types
{
    /// <summary>
    /// This class represents a collection of available Plugin
    /// </summary>
    public class AvailablePlugins : System.Collections.CollectionBase
    {
        /// <summary>
        /// Adds a plugin to the collection of available plugins
        /// </summary>
        /// <param name="pluginToAdd">A plugin to add</param>
        public void Add(AvailablePlugin pluginToAdd)
        {
            // Duplicates are kept; Find returns whichever was added first.
            this.List.Add(pluginToAdd);
        }

        /// <summary>
        /// Removes a plugin from the collection of available plugins
        /// </summary>
        /// <param name="pluginToRemove">A plugin to remove</param>
        public void Remove (AvailablePlugin pluginToRemove)
        {
            // Matches by reference equality; throws ArgumentException if the plugin is not in the
            // collection.
            this.List.Remove(pluginToRemove);
        }

        /// <summary>
        /// Attempts to find a plugin by file name or name of the plugin.
        /// </summary>
        /// <param name="pluginNameOrPath">Plugin name or file path</param>
        /// <returns>An available plugin.</returns>
        public AvailablePlugin Find (string pluginNameOrPath)
        {
            // Stays null when nothing matches. Comparisons are ordinal and case-sensitive, and the
            // first entry matching either name or path wins.
            AvailablePlugin theResult = null;

            // check each collected plugin
            foreach (AvailablePlugin plugin in this.List)
            {
                // check if the name of the plugin matches, or if the assembly path does.
                if (plugin.Instance.Name.Equals(pluginNameOrPath) || plugin.AssemblyPath.Equals(pluginNameOrPath))
                {
                    // we found the plugin
                    theResult = plugin;
                    break; // we got the plugin so no need to look any further
                }
            }
            // return the result
            return theResult;
        }
    }
}
