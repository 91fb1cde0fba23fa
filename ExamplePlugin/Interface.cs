/*
 * A plugin form that holds one multiline textbox, which the open and save actions read and fill
 * through LoadText and GetText. Each button click is turned into a named action request through
 * Act.
 */
using System;
using System.Windows.Forms;
using Buccaneer;
using Buccontrols;

namespace ExamplePlugin
{
    public partial class Interface : PluginForm
    {
        public Interface()
        {
            InitializeComponent();
        }

        public void LoadText(string text)
        {
            tbx_main.Text = text;
        }

        public string GetText()
        { 
            return tbx_main.Text;
        }

        /// <summary>
        /// The names sent to Act match the keys that Plugin.Initialize registers, and each is sent
        /// with null arguments.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            Act("save",null);
        }

        private void btn_open_Click(object sender, EventArgs e)
        {
            Act("open",null);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Act("close",null);
        }
    }    
}
