/*
 * Defines the save action. The target path comes from the first argument or from a save-file
 * dialog owned by the plugin's form, and the form's text is written to that file. Progress lines
 * go to Options.WriteComment, and IOException is mapped to a handler that reports a write failure.
 */
using System.IO;
using System.Windows.Forms;
using Buccaneer;

namespace ExamplePlugin
{
    public class SaveAction : PluginInterface.PluginAction
    {
        public SaveAction(PluginInterface.IPlugin plugin)
            : base()
        {
            name = "save";
            this.plugin = plugin;
            func = SaveFile;
            pars.Add("path","optional: the path to save the text to");
            exceptions.Add("System.IO.IOException", ReadWriteError);
        }

        public void SaveFile(string[] args)
        {
            string filename = "";

            // Same rule as opening: null or an empty first element shows the dialog, and
            // cancelling it returns before any file is touched.
            if (args == null ||args[0]=="")
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.DefaultExt = "*.txt";
                    sfd.Filter = "Tekstbestanden|*.txt|Alle bestanden|*.*";
                    sfd.RestoreDirectory = true;
                    sfd.Title = "Open een tekstbestand";
                    sfd.ValidateNames = true;
                    // A cancelled or closed dialog saves nothing.
                    if (sfd.ShowDialog(plugin.MainInterface) != DialogResult.OK)
                    {
                        return;
                    }
                    filename = sfd.FileName;
                }
            }
            else
            {
                filename = args[0];
            }

            // This StreamWriter constructor creates the file or overwrites an existing one, so its
            // old contents are gone before the text is written.
            StreamWriter sw = new StreamWriter(filename);
            // Logs the chosen path and the writer object through Options.WriteComment before
            // writing.
            Buccontrols.Options.WriteComment("(i) filename: " + filename);
            Buccontrols.Options.WriteComment("(i) sw: " + sw.ToString());
            try
            {
                sw.Write((plugin.MainInterface as Interface).GetText());
            }
            finally
            {
                // Closed even when writing fails, so the file is not left open.
                sw.Close();
                sw.Dispose();
                sw = null;
            }
        }

        /// <summary>
        /// Ignores its arguments and writes a fixed failure message through Options.WriteComment.
        /// </summary>
        public void ReadWriteError(string[] args)
        { 
            Buccontrols.Options.WriteComment("(x) Het ging mis bij het schrijven naar het bestand!");        
        }
    }
}
