using System;
using System.Collections.Generic;
using Buccontrols;

namespace PluginInterface
{
    /// <summary>
    /// This delegate can be assigned by plugins to declare a function that can be registered in the plugin host as an action.
    /// </summary>
    /// <param name="args">The array of arguments that is has to execute this function</param>
    public delegate void ActionFunction(string[] args);

    /// <summary>
    /// This Struct stores the titles of the functions to be shown in the plugins overview next to the function.
    /// </summary>
    public struct PluginActions
    {
        Dictionary<string, PluginAction> functions;
        Dictionary<string, string> functionTitles;

        /// <summary>
        /// All the function bindings by assigning a collection of the plugin actions to this dictionary. Functions get a key with a string, that you can refer by on the Act method
        /// </summary>
        public Dictionary<string, PluginAction> Functions
        {
            get {
                if (functions == null)
                    functions = new Dictionary<string, PluginAction>();
                return functions; }
            set {
                if (functions == null)
                    functions = new Dictionary<string, PluginAction>();
                functions = value; }
        }

        /// <summary>
        /// All the function titles that will be added to the textbox in the plugin planel more for documentation then anything else
        /// </summary>
        public Dictionary<string, string> FunctionTitles
        {
            get {
                if (functionTitles == null)
                    functionTitles = new Dictionary<string, string>();
                return functionTitles; }
            set {
                if (functionTitles == null)
                    functionTitles = new Dictionary<string, string>();
                functionTitles = value; }
        }

        /// <summary>
        /// Returns the type of this class, which can be used to filter the inlaid actions.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "PluginFunctions";
        }
    }

    /// <summary>
    /// Represents the results of executing a plugin action.
    /// </summary>
    public enum ActionResult
    {
        // Whether that action succeeded or not
        success,
        argumentError,
        exception
    }

    /// <summary>
    /// This class defines a plugin action. An action consists of an argument array and a the action itself.
    /// </summary>
    public class PluginAction
    {
        /// <summary>
        /// A dictionary that stores a description for the valid parameters a function can take. If a functions is declared with no parameters, simply redirect and arguing it is 0 length, because the Execute method will check whether the length is 0.
        /// </summary>
        public Dictionary<string, string> pars = new Dictionary<string, string> ();

        /// <summary>
        /// All the registered exceptions in the plugin. This is useful if you use a library that happens to throw unexpected errors, or simply to make sure an action works exactly the way you intent it to work.
        /// You can register exceptions like this:
        /// <example>pluginAction.exceptions.Add ("System.IndexOutOfRangeException", delegate(string [] args) {
        ///     // handle the exception
        /// });</example>
        /// This is an example of how to handle and IndexOutOfRange Exception.
        /// </summary>
        public Dictionary<string, ActionFunction> exceptions = new Dictionary<string, ActionFunction> ();

        /// <summary>
        /// Reference to the current main interface of your plugin.
        /// </summary>
        public PluginForm pluginForm;

        /// <summary>
        /// Reference the current interface of your plugin window
        /// </summary>
        public Buccaneer.PluginDaddy pluginDaddy;

        /// <summary>
        /// The name of the action, the key it is acted upon by
        /// </summary>
        public string name;

        /// <summary>
        /// The plugin this action belongs to, whose main interface it works on
        /// </summary>
        public IPlugin plugin;

        /// <summary>
        /// The function that resides in the action
        /// </summary>
        public ActionFunction func;

        /// <summary>
        /// Executes the delegated function.
        /// </summary>
        /// <param name="args">The arguments that need to be passed to the function.</param>
        /// <returns>A result that can tell whether the execution succeeded or not.</returns>
        public ActionResult Execute(string[] args)
        {
            // if this action takes required parameters and no arguments were passed, report an argument error
            if (pars.Count != 0 && (args == null || args.Length == 0 || args[0] == "") && notOnlyOptionalPars())
            {
                Options.WriteComment("(!) Please parse " + pars.Count + " parameter" + (pars.Count != 1 ? "s" : "") + ", namely:");
                foreach (string arg in pars.Keys)
                    Options.WriteComment((pars[arg].StartsWith("optional:") || pars[arg].StartsWith("opt:") ? " +  " : " -  ") + arg + ": " + pars[arg]);
                return ActionResult.argumentError;
            }

            try
            {
                // run default function
                func(args);
            }
            catch (Exception e)
            {
                try
                {
                    // get the type of the exception that occured in this execution
                    string exceptionTypeString = e.GetType().ToString();

                    // check if the exception was registerd, if so run the action inlay for that exception type.
                    exceptions[exceptionTypeString](args);
                }
                catch (KeyNotFoundException)
                {
                    Options.WriteComment("(x) Uncought exception thrown: " + e.Message);
                }
                catch (Exception ex)
                {
                    Options.WriteComment("(x) Error in catching exception: " + ex.Message);
                }
                return ActionResult.exception;
            }

            return ActionResult.success;
        }

        /// <summary>
        /// Converts the result of ActionFunction to a string.
        /// </summary>
        /// <param name="result">Action Result Enum value to be made readable</param>
        /// <returns>Readable Text describing the result</returns>
        public static string ResultToString (ActionResult result)
        {
            switch (result)
            {
                case ActionResult.argumentError:
                    return "There was an error with the arguments!";
                case ActionResult.exception:
                    return "An exception was thrown";
                case ActionResult.success:
                    return "The action succeeded!";
                default:
                    return "An unknown error occurred";
            }
        }

        // returns true as soon as one of the parameters is required
        private bool notOnlyOptionalPars()
        {
            foreach (string arg in pars.Keys)
            {
                if (!(pars[arg].StartsWith("optional:") || pars[arg].StartsWith("opt:")))
                    return true;
            }
            return false;
        }
    }
}
