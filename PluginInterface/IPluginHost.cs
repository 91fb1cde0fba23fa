using System;

namespace PluginInterface
{
    /// <summary>
    /// This interface interacts with a host application for plugins.
    /// </summary>
    public interface IPluginHost
    {
        /// <summary>
        /// Method for broadcasting a feedback string to the host application and each plugin in the system
        /// </summary>
        /// <param name="Feedback">A string to send to the host all other plugins</param>
        /// <param name="Plugin">The plugin object</param>
        void Feedback(string Feedback, IPlugin Plugin);

        /// <summary>
        /// Method for acting on a named action that can be supported by a plugin interface
        /// </summary>
        /// <param name="actionName">The string to fire, usually this is a Console Error Message</param>
        void Act(string actionName, string[] actionParams);

        /// <summary>
        /// Method for registering all actions to this host.
        /// </summary>
        /// <param name="actionName">string uniquely identifying a function</param>
        /// <param name="actionFunc">PluginActionFunc to be executed when acting upon an action</param>
        void RegisterAction(string actionName, PluginAction actionFunc);
    }
}
