using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using PluginInterface;
using Buccontrols;

namespace Buccaneer
{
    /// <summary>
    /// Represents a class that enables functions to the plugin assemblies.
    /// </summary>
    public class PluginServices : IPluginHost
    {
        // All the action functions of a plugin
        List<PluginAction> actionFunctions;

        // all the names of the action functions of a plugin
        List<string> actionNames;

        // all the actions of the current plugin of the current plugin form
        PluginActions currentMenuActions;

        // a collection of the available plugins
        Buccaneer.Types.AvailablePlugins colAvailablePlugins = new Buccaneer.Types.AvailablePlugins();

        /// <summary>
        /// Creates the plugin services.
        /// </summary>
        public PluginServices()
        {
            actionNames = new List<string>();
            actionFunctions = new List<PluginAction>();
        }

        /// <summary>
        /// Gets or sets a collection of available plugins
        /// </summary>
        public Buccaneer.Types.AvailablePlugins AvailablePlugins
        {
            get { return colAvailablePlugins; }
            set { colAvailablePlugins = value; }
        }

        /// <summary>
        /// Finds all plugins in the base directory of the executing program
        /// </summary>
        public void FindPlugins()
        {
            FindPlugins(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Finds all plugins in the a given directory
        /// </summary>
        public void FindPlugins(string Path)
        {
            // Clean up any current plugins
            colAvailablePlugins.Clear();

            // loop through every file in the path
            foreach (string currentFile in Directory.GetFiles(Path))
            {
                // get the file information of the current file
                FileInfo fileInfo = new FileInfo(currentFile);

                // check if it is a .dll file, assemblies are stored in a dynamic linked library
                if (fileInfo.Extension.Equals(".dll", StringComparison.OrdinalIgnoreCase))
                {
                    // Add the plugin
                    AddPlugin(currentFile);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        public void ClosePlugins()
        {
            // Clean up any current plugin instances
            foreach (Buccaneer.Types.AvailablePlugin p in colAvailablePlugins)
            {
                p.Instance.Dispose();
                p.Instance = null;
            }

            colAvailablePlugins.Clear();
        }

        /// <summary>
        /// Add a new plugin
        /// </summary>
        /// <param name="FileName">the plugin file to add</param>
        private void AddPlugin(string FileName)
        {
            try
            {
                // load the assembly
                Assembly pluginAssembly = Assembly.LoadFrom(FileName);

                // Get a list of all the exposed types that are in this assembly
                foreach (Type pluginType in pluginAssembly.GetTypes())
                {
                    if (pluginType.IsPublic) // Only look at public types
                    {
                        // Check to see if this type is an actual class, otherwise move on
                        if (pluginType.IsAbstract == false)
                        {
                            // Gets a type object of the interface we need the plugins to match
                            Type typeInterface = pluginType.GetInterface("PluginInterface.IPlugin", true);

                            // Make sure the interface we want to use actually exists
                            if (typeInterface != null)
                            {
                                // Create a new availableplugin struct
                                Buccaneer.Types.AvailablePlugin newPlugin = new Buccaneer.Types.AvailablePlugin();

                                // set the assemblypath as the file being passed to this function
                                newPlugin.AssemblyPath = FileName;

                                // Create a new instance and store the instance in the collection for later use
                                newPlugin.Instance = (IPlugin)Activator.CreateInstance(pluginAssembly.GetType(pluginType.ToString()));

                                // Set the plugin interface host to this
                                newPlugin.Instance.Host = this;

                                // Add the new plugin to the collection of available plugins
                                colAvailablePlugins.Add(newPlugin);

                                // cleanup a bit
                                newPlugin = null;
                            }

                            // No interfaces found in the class, so we're done
                            typeInterface = null;
                        }
                    }
                }

                // cleanup a bit
                pluginAssembly = null;
            }
            catch (Exception e)
            {
                Options.WriteComment("(!) Error in loading plugin: " + FileName);
                Options.WriteComment("(i) " + e.Message);
            }
        }

        /// <summary>
        /// Broadcast some feedback so that all plugins have it
        /// </summary>
        /// <param name="Feedback"></param>
        /// <param name="Plugin"></param>
        public void Feedback(string Feedback, IPlugin Plugin)
        {           
            Options.WriteComment(Feedback);
        }

        /// <summary>
        /// Attempts to fire an action from the current plugin with the string
        /// </summary>
        /// <param name="action">The action name of the function to be fired</param>
        public void Act(string action, string[] actionParams)
        {
            string actionLog = "(A) " + action + "(";
            if (actionParams != null)
            {
                actionLog += string.Join(",", actionParams);
            }
            Options.WriteComment(actionLog);

            int i = actionNames.IndexOf(action);
            try
            {
                currentMenuActions.Functions[action].Execute(actionParams);
            }
            catch (KeyNotFoundException)
            {
                if (i == -1)
                    Options.WriteComment("(!) Action not found!");
            }
            // receive the index of the action name
            while (i != -1)
            {
                // check if the action even exists
                try
                {
                    actionFunctions[i].Execute(actionParams);
                }
                catch (ArgumentException)
                {
                    Options.WriteComment("(!) Error with arguments");
                }
                catch (InvalidOperationException)
                {
                    Options.WriteComment("(!) Wrong thread!");
                }
                // add one to the index of the last index to see if there is another action with the same name (you can overload actions!)
                i = actionNames.IndexOf(action, i + 1);
            }
        }

        /// <summary>
        /// To be called by the plugind, in which they can each register their actions and serve to it.
        /// </summary>
        /// <param name="action">The action name for the acion</param>
        /// <param name="actionFunc">The action function of the action</param>
        public void RegisterAction (string action, PluginAction actionFunc)
        {
            actionNames.Add(action);
            actionFunctions.Add(actionFunc);
        }

        /// <summary>
        /// Registers all the plugins menu actions from PluginFunction
        /// </summary>
        /// <param name="pf"></param>
        public void RegisterPluginsActions(PluginActions pf)
        {
            this.currentMenuActions = pf;
        }

        /// <summary>
        /// Switches to a new plugin so that the correct action handler is used
        /// </summary>
        public void SwitchToPlugin(Buccaneer.Types.AvailablePlugin ap)
        {
            ap.Instance.Initialize();
            RegisterPluginsActions(ap.Instance.MenuActions);
        }

        /// <summary>
        /// Loops through the current registered actions and outputs a help line.
        /// </summary>
        public void GetActionHelp()
        {
            Options.WriteComment("(i) Following plugins are available: ");
            foreach (string actionName in actionNames)
            {
                Options.WriteComment(" -  " + actionName);
            }
        }
    }
}
