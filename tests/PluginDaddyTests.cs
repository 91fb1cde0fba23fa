/*
 * Drives the main window's command line and plugin search without showing the window. RunCommand
 * splits a typed line on spaces and passes the first word to PluginServices.Act, with the rest as
 * parameters. The first test registers actions directly and reads the results from captured
 * Console output. The second points FindPlugins at a new temp folder that holds one copied plugin
 * assembly and one text file with a DLL name.
 */
using System;
using System.IO;
using Buccaneer.Types;
using PluginInterface;
using Xunit;

namespace Buccaneer.Tests
{
    public class PluginDaddyTests
    {
        [Fact]
        public void TypedLinesActOnMenuAndRegisteredActions()
        {
            PluginDaddy daddy = new PluginDaddy();
            StringWriter output = new StringWriter();
            // Console is redirected only after the window is built, so messages from the
            // constructor's own plugin search are not in output.
            Console.SetOut(output);

            string[] menuArgs = null;
            PluginAction echo = new PluginAction();
            echo.func = args => menuArgs = args;
            PluginActions menu = new PluginActions();
            menu.Functions.Add("echo", echo);
            daddy.PluginServices.RegisterPluginsActions(menu);
            // RunCommand drops empty entries, so the double space adds no word and echo gets
            // exactly "one" and "two".
            daddy.RunCommand("echo one  two");
            Assert.Equal(new[] { "one", "two" }, menuArgs);
            // With no words after the action name, RunCommand passes null rather than an empty
            // array, and echo stores that null.
            daddy.RunCommand("echo");
            Assert.Null(menuArgs);

            int runs = 0;
            PluginAction first = new PluginAction();
            first.func = args => runs++;
            PluginAction second = new PluginAction();
            second.func = args => runs++;
            // Both registrations under the same name are expected to be kept, so one command runs
            // each of them and runs reaches 2.
            daddy.PluginServices.RegisterAction("twice", first);
            daddy.PluginServices.RegisterAction("twice", second);
            daddy.RunCommand("twice");
            Assert.Equal(2, runs);
            Assert.DoesNotContain("(!) Action not found!", output.ToString());

            daddy.RunCommand("nosuch");
            Assert.Contains("(!) Action not found!", output.ToString());

            // Output is emptied so the blank line can be shown to write nothing, because
            // RunCommand returns before Act when no words remain.
            output.GetStringBuilder().Clear();
            daddy.RunCommand("  ");
            Assert.Equal("", output.ToString());
        }

        [Fact]
        public void FindPluginsLoadsPluginsAndReportsBadDlls()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string pluginPath = Path.Combine(folder, "ExamplePlugin.dll");
            // The copy keeps the file name ExamplePlugin.dll, which is the name Find is asked for
            // below.
            File.Copy(typeof(ExamplePlugin.Plugin).Assembly.Location, pluginPath);
            string badPath = Path.Combine(folder, "x.dll");
            File.WriteAllText(badPath, "not an assembly");

            PluginDaddy daddy = new PluginDaddy();
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            daddy.PluginServices.FindPlugins(folder);

            AvailablePlugin found = daddy.PluginServices.AvailablePlugins.Find("ExamplePlugin");
            Assert.NotNull(found);
            // The test expects Find to match both the plugin's name and its full file path, and to
            // return the same entry for each.
            Assert.Same(found, daddy.PluginServices.AvailablePlugins.Find(pluginPath));
            // Single shows that the bad DLL adds no entry, only an error line that names its path.
            Assert.Single(daddy.PluginServices.AvailablePlugins);
            Assert.Contains("(!) Error in loading plugin: " + badPath, output.ToString());
        }
    }
}
