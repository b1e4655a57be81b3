/*
 * Shows a command name and its result text in a text box, with buttons to close the form or copy
 * the box's current text, including any user edits, to the clipboard.
 */
using System;
using System.Windows.Forms;
using SimpleJSON;

namespace WelnoNix
{
    public partial class MethodResultForm : Form
    {
        private string mResultString;

        public CCMainForm _parent
        {
            get;
            set;
        }

        public MethodResultForm(string result, string cmdstr)
        {
            InitializeComponent();
            mResultString = result;
            CmdLabel.Text = cmdstr;
            resultTextBox.Text = result;
        }

        private void ResultCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Copy2ClipButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(resultTextBox.Text);
        }
    }
}
