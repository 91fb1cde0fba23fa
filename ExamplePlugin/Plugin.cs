/*
 * Implements the host's plugin contract around a single Interface form. The form is created along
 * with the plugin, and fixed name, description, author and version strings are exposed read-only.
 * Initialize fills the menu actions with open, save and close entries, each holding a reference
 * back to this plugin so its handler can reach MainInterface. The host sets Path, Host and
 * MainInterfaceParent, and the last of these is stored as the form's MdiParent. Activate and
 * Dispose do nothing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Buccaneer;
using Buccontrols;

namespace ExamplePlugin
{
    public class Plugin : PluginInterface.IPlugin
    {
        private string myPluginName = "ExamplePlugin";
        private string myPluginDescription = "My first plugin!";
        private string myPluginAuthor = "Example Author";
        private string myPluginVersion = "0.0.1";
        /// <summary>
        /// Stays null until the host assigns Path; nothing in this class reads it.
        /// </summary>
        private string myPluginPath;
        private PluginInterface.IPluginHost myHost;
        /// <summary>
        /// Created when the plugin is constructed, so MainInterface returns this same non-null form
        /// on every call.
        /// </summary>
        private Interface myMainInterface = new Interface();
        private PluginInterface.PluginActions myMenuActions = new PluginInterface.PluginActions();
        /// <summary>
        /// Starts empty, and nothing in this class adds to it.
        /// </summary>
        private List<PluginInterface.PluginAction> myActionFunctions = new List<PluginInterface.PluginAction>();

        public void Initialize()
        {
            // Clearing first means that after each call the functions hold only these three
            // entries, keyed by the same names each action gives itself and the buttons pass to
            // Act.
            myMenuActions.Functions.Clear();
            myMenuActions.Functions.Add("open",new OpenAction(this));
            myMenuActions.Functions.Add("save",new SaveAction(this));
            myMenuActions.Functions.Add("close",new CloseAction(this));
        }

        /// <summary>
        /// Empty: the form and actions need no extra setup on activation.
        /// </summary>
        public void Activate()
        { 
        }

        public void Dispose()
        { 
        }

        public string Name
        {
            get 
            {
                return myPluginName;
            }
        }

        public string Description
        {
            get 
            {
                return myPluginDescription;
            }
        }

        public string Author
        {
            get 
            {
                return myPluginAuthor;
            }
        }

        public string Version
        {
            get 
            {
                return myPluginVersion;
            }
        }

        public string Path
        {
            get 
            {
                return myPluginPath;
            }
            set
            {
                myPluginPath = value;
            }
        }

        public PluginInterface.IPluginHost Host
        {
            get
            {
                return myHost;
            }
            set 
            {
                myHost = value;
            }
        }

        public PluginForm MainInterface
        {
            get
            {
                return myMainInterface;
            }
        }

        public PluginDaddy MainInterfaceParent
        {
            get
            {
                // With the as-cast, this yields null when the form has no MDI parent or its parent
                // is not a PluginDaddy.
                return myMainInterface.MdiParent as PluginDaddy;
            }
            set
            {
                myMainInterface.MdiParent = value;
            }
        }

        public PluginInterface.PluginActions MenuActions
        {
            get
            { 
                return myMenuActions;
            }
            // Replacing the menu actions drops the actions that Initialize added.
            set 
            {
             myMenuActions = value;
            }
        }

        /// <summary>
        /// Only a getter, so callers can change entries but cannot swap the list, unlike
        /// MenuActions.
        /// </summary>
        public List<PluginInterface.PluginAction> ActionFunctions
        {
            get
            { 
                return myActionFunctions;
            }
        }
    }
}
