using System.Windows.Forms;

namespace Buccontrols
{
    /// <summary>
    /// The form that the main interface of every plugin is, shown as an MDI child of the main window.
    /// </summary>
    public class PluginForm : Form
    {
        /// <summary>
        /// Hands an action to the host that shows this form, the main window that is its MDI parent.
        /// </summary>
        /// <param name="action">The action name of the function to be fired</param>
        /// <param name="actionParams">The parameters of the action, or null when there are none</param>
        public void Act(string action, string[] actionParams)
        {
            ((Buccaneer.PluginDaddy)MdiParent).PluginServices.Act(action, actionParams);
        }

        /// <summary>
        /// Hides the form when it is closed by the user or a close action, so the host can show it again;
        /// closing the main window still closes it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
