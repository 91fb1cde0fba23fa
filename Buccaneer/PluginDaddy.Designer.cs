using System;
using System.Windows.Forms;

namespace Buccaneer
{
    partial class PluginDaddy
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem pluginsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.TextBox tbx_comments;
        private System.Windows.Forms.TextBox tbx_command;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.pluginsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbx_comments = new System.Windows.Forms.TextBox();
            this.tbx_command = new System.Windows.Forms.TextBox();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pluginsMenuItem,
            this.helpMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // pluginsMenuItem
            // 
            this.pluginsMenuItem.Name = "pluginsMenuItem";
            this.pluginsMenuItem.Text = "Plugins";
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "Help";
            this.helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
            // 
            // tbx_comments
            // 
            this.tbx_comments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbx_comments.Multiline = true;
            this.tbx_comments.Name = "tbx_comments";
            this.tbx_comments.ReadOnly = true;
            this.tbx_comments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbx_comments.Size = new System.Drawing.Size(784, 150);
            this.tbx_comments.TabIndex = 1;
            // 
            // tbx_command
            // 
            this.tbx_command.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbx_command.Name = "tbx_command";
            this.tbx_command.Size = new System.Drawing.Size(784, 20);
            this.tbx_command.TabIndex = 2;
            this.tbx_command.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx_command_KeyDown);
            // 
            // PluginDaddy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tbx_comments);
            this.Controls.Add(this.tbx_command);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "PluginDaddy";
            this.Text = "Buccaneer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PluginDaddy_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
