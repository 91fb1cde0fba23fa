/*
 * A Windows Forms control that gives edit plugins default IPlugin members, which subclasses can
 * override. Reading the explicit IPlugin.MainInterface builds a PluginForm on first use and puts
 * this control inside it. MainInterfaceParent goes through that same form, so reading or setting
 * it also creates the form if needed. The form's title is copied from Name only when the form is
 * built, so a later rename leaves the title unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginInterface;
using Buccontrols;

namespace Buccaneer
{
	public class EditPluginBase : UserControl, IPlugin
	{
		private string myName = "EditPlugin Base";
		private string myDescription = "Just the base of a plugin";
		private string myAuthor = "Sam Example";
		private string myVersion = "1.0.0";
		private IPluginHost myHost = null;
		private string myPath;
		private PluginActions myMenuActions = new PluginActions();
		private List<PluginAction> myActionFunctions = new List<PluginAction>();
		/// <summary>
		/// Built on the first read of IPlugin.MainInterface and kept afterwards, so this control is
		/// added to one form only.
		/// </summary>
		private PluginForm myMainInterface = null;
		
		public EditPluginBase()
		{
		}
		
		public virtual void Navigate(string text)
		{
			Console.WriteLine("Navigating to: "+text);
			Console.WriteLine("Not implemented!");
		}
				
		public virtual void NavigateDown()
		{
			Console.WriteLine("Navigating down");
			Console.WriteLine("Not implemented!");
		}

		public virtual void NavigateUp() {
			Console.WriteLine("Navigating up");
			Console.WriteLine("Not implemented!");
		}

		public virtual void NavigateBack() {
			Console.WriteLine("Navigating back");
			Console.WriteLine("Not implemented!");
		}

		public virtual void NavigateForward() {
			Console.WriteLine("Navigating forward");
			Console.WriteLine("Not implemented!");
		}

		#region IPlugin Members

		public virtual string Description
		{
			get { return myDescription; }
		}

		public virtual string Author
		{
			get { return myAuthor; }
		}

		/// <summary>
		/// Null until set; the host sets it when it loads the plugin.
		/// </summary>
		public virtual IPluginHost Host
		{
			get { return myHost; }
			set { myHost = value; }
		}

		public virtual string Name
		{
			get { return myName; }
			set { myName = value; }
		}

		/// <summary>
		/// Callers using the class type get the control itself, while callers using an IPlugin
		/// reference get the wrapping form from the explicit member below.
		/// </summary>
		public virtual UserControl MainInterface
		{
			get { return this; }
		}

		public virtual string Version
		{
			get { return myVersion; }
		}

		public virtual void Initialize()
		{

		}

		public virtual string Path
		{
			get { return myPath; }
			set { myPath = value; }
		}

		public virtual PluginActions MenuActions
		{
			get { return myMenuActions; }
			set { myMenuActions = value; }
		}

		public virtual List<PluginAction> ActionFunctions
		{
			get { return myActionFunctions; }
		}

		/// <summary>
		/// The form the host shows: made once, holding this control docked to fill it.
		/// </summary>
		PluginForm IPlugin.MainInterface
		{
			get
			{
				if (myMainInterface == null)
				{
					myMainInterface = new PluginForm();
					myMainInterface.Text = Name;
					// Set before the control is added, so it fills the form's client area.
					Dock = DockStyle.Fill;
					myMainInterface.Controls.Add(this);
				}
				return myMainInterface;
			}
		}

		/// <summary>
		/// The MDI parent of the form the host shows, as Plugin does with its form.
		/// </summary>
		public virtual PluginDaddy MainInterfaceParent
		{
			// The cast with "as" returns null when the form has no MDI parent or the parent is not
			// a PluginDaddy.
			get { return ((IPlugin)this).MainInterface.MdiParent as PluginDaddy; }
			set { ((IPlugin)this).MainInterface.MdiParent = value; }
		}

		#endregion

	}
}
