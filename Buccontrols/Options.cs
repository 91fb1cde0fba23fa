using System;
using System.Windows.Forms;

namespace Buccontrols
{
    /// <summary>
    /// Program wide options, among which where the comments to the user are written.
    /// </summary>
    public static class Options
    {
        // the comment box of the main window, null until the main window sets it
        static TextBoxBase commentBox;

        /// <summary>
        /// Gets or sets the text box that every comment line is appended to.
        /// </summary>
        public static TextBoxBase CommentBox
        {
            get { return commentBox; }
            set { commentBox = value; }
        }

        /// <summary>
        /// Writes a comment line to the standard output and to the comment box, once there is one.
        /// </summary>
        /// <param name="comment">The line to write</param>
        public static void WriteComment(string comment)
        {
            Console.WriteLine(comment);
            if (commentBox != null)
            {
                commentBox.AppendText(comment + Environment.NewLine);
            }
        }
    }
}
