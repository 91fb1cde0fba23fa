/*
 * Defines the open action. The file path comes from the first argument or, when none is given,
 * from an open-file dialog owned by the plugin's form. The whole file is then read into that
 * form's textbox. IOException is mapped to a handler that reports a read failure.
 */
using System.IO;
using System.Windows.Forms;
using Buccaneer;

namespace ExamplePlugin
{
    public class OpenAction : PluginInterface.PluginAction
    {
        public OpenAction(PluginInterface.IPlugin plugin)
            : base()
        {
            name = "open";
            this.plugin = plugin;
            func = OpenFile;
            pars.Add("path","optional: the path of the file to open");
            exceptions.Add("System.IO.IOException",ReadWriteError);
        }

        public void OpenFile(string[] args)
        {
            string filename = "";

            // A null array or an empty first element shows the dialog; any other first element is
            // used as the path as given.
            if (args == null || args[0]=="")
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.DefaultExt = "*.txt";
                    ofd.Filter = "Tekstbestanden|*.txt|Alle bestanden|*.*";
                    ofd.RestoreDirectory = true;
                    ofd.Title = "Open een tekstbestand";
                    ofd.ValidateNames = true;
                    // A cancelled or closed dialog opens nothing.
                    if (ofd.ShowDialog(plugin.MainInterface) != DialogResult.OK)
                    {
                        return;
                    }
                    filename = ofd.FileName;
                }
            }
            else
            { 
                filename=args[0];
            }
            

            // ReadToEnd replaces the textbox text with the whole file; the cast assumes the
            // plugin's form is this project's Interface.
            using (StreamReader sr = new StreamReader(filename))
            {
                (plugin.MainInterface as Interface).LoadText(sr.ReadToEnd());
            }
        }

        public void ReadWriteError(string[] args)
        { 
            Buccontrols.Options.WriteComment("(x) Het ging mis bij het lezen van het bestand!");        
        }
    }
}
