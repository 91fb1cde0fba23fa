/*
 * Runs the example editor plugin and a test edit add-in through a real main window, as a user
 * would. Choose clicks the matching item in the Plugins menu, which makes the window the MDI
 * parent and shows the plugin's form, and then returns the plugin instance. Tests type commands
 * through RunCommand or call menu actions directly. CancelNextDialog arms a timer before an action
 * that opens a modal file dialog, so the dialog closes and the action can return.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Buccontrols;
using ExamplePlugin;
using PluginInterface;
using Xunit;

namespace Buccaneer.Tests
{
    /// <summary>
    /// An edit add-in as a plugin author derives it; FindPlugins finds it in this test assembly.
    /// </summary>
    public class TestAddin : EditPluginBase
    {
        public TestAddin()
        {
            // The main window names each Plugins menu item after this value, so Choose finds the
            // add-in by it.
            Name = "Test add-in";
        }
    }

    public class PluginTests
    {
        // chooses a plugin in the main window's Plugins menu, as a user does
        static IPlugin Choose(PluginDaddy daddy, string name)
        {
            // Items[0] is the Plugins menu, because the designer adds it before Help.
            ToolStripMenuItem plugins = (ToolStripMenuItem)daddy.MainMenuStrip.Items[0];
            foreach (ToolStripItem item in plugins.DropDownItems)
            {
                if (item.Text == name)
                {
                    // PerformClick runs pluginItem_Click, which looks the plugin up by this same
                    // text and shows its form.
                    item.PerformClick();
                }
            }
            return daddy.PluginServices.AvailablePlugins.Find(name).Instance;
        }

        // closes the file dialog that the next action shows, as a user cancels it
        static void CancelNextDialog()
        {
            // A Windows Forms timer ticks on the UI thread while the dialog's modal loop is
            // running, so it can find and close the dialog.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        // Disposing the timer stops further ticks once the first modal form has
                        // been closed.
                        timer.Dispose();
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
        }

        static string TempFile()
        {
            // The GUID name gives a file that does not yet exist.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".txt");
        }

        [Fact]
        public void SaveThenOpenRoundTripsTheEditorText()
        {
            PluginDaddy daddy = new PluginDaddy();
            daddy.Show();
            Interface editor = (Interface)Choose(daddy, "ExamplePlugin").MainInterface;
            Assert.True(editor.Visible);
            string path = TempFile();
            string text = "first line" + Environment.NewLine + "second line" + Environment.NewLine + "third";

            editor.LoadText(text);
            daddy.RunCommand("save " + path);
            Assert.Equal(text, File.ReadAllText(path));

            editor.LoadText("");
            daddy.RunCommand("open " + path);
            Assert.Equal(text, editor.GetText());

            // The test expects close to hide the editor rather than dispose it, so choosing the
            // plugin again shows the same instance.
            daddy.RunCommand("close");
            Assert.False(editor.Visible);
            Assert.Same(editor, Choose(daddy, "ExamplePlugin").MainInterface);
            Assert.True(editor.Visible);
        }

        [Fact]
        public void OpenErrorsStayMessagesAndKeepTheText()
        {
            PluginDaddy daddy = new PluginDaddy();
            IPlugin plugin = Choose(daddy, "ExamplePlugin");
            Interface editor = (Interface)plugin.MainInterface;
            editor.LoadText("kept");
            StringWriter output = new StringWriter();
            Console.SetOut(output);

            // The new temp name does not exist yet, so open is expected to fail and end in the
            // uncaught-exception message.
            Assert.Equal(ActionResult.exception, plugin.MenuActions.Functions["open"].Execute(new[] { TempFile() }));
            Assert.Contains("(x) Uncought exception thrown: ", output.ToString());

            string held = TempFile();
            // FileShare.None keeps the file open exclusively, so the read fails and the plugin
            // reports its own read-error message.
            using (new FileStream(held, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Equal(ActionResult.exception, plugin.MenuActions.Functions["open"].Execute(new[] { held }));
            }
            Assert.Contains("(x) Het ging mis bij het lezen van het bestand!", output.ToString());

            // Without a path the actions show a file dialog, and cancelling it is expected to
            // return success and leave the editor text unchanged.
            CancelNextDialog();
            Assert.Equal(ActionResult.success, plugin.MenuActions.Functions["open"].Execute(null));
            CancelNextDialog();
            Assert.Equal(ActionResult.success, plugin.MenuActions.Functions["save"].Execute(null));
            Assert.Equal("kept", editor.GetText());
        }

        [Fact]
        public void EditAddinIsShownInItsPluginForm()
        {
            PluginDaddy daddy = new PluginDaddy();
            IPlugin addin = Choose(daddy, "Test add-in");
            PluginForm form = addin.MainInterface;

            Assert.Same(form, addin.MainInterface);
            // The add-in is a control docked to fill its own plugin form, and that form's MDI
            // parent is the window that Choose clicked in.
            Assert.Same(form, ((Control)addin).Parent);
            Assert.Equal(DockStyle.Fill, ((Control)addin).Dock);
            Assert.Same(daddy, form.MdiParent);
            Assert.Same(daddy, addin.MainInterfaceParent);
        }
    }
}
