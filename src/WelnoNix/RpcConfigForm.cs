/*
 * Edits the RPC username and password, which are kept as a one-line JSON object in a file, and
 * hands them to the parent form. Construction loads the file, if it exists, into jnode and the two
 * text boxes. OK writes both values back into jnode, rewrites the whole file with jnode's text,
 * copies them to _parent and closes, so _parent must be set first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SimpleJSON;

namespace WelnoNix
{
    public partial class RpcConfigForm : Form
    {
        private JSONNode jnode;
        private string configFilename;

        public CCMainForm _parent
        {
            get;
            set;
        }

        public RpcConfigForm(string filename)
        {
            InitializeComponent();
            jnode = JSON.Parse("{}");
            this.configFilename = filename;
            loadConfigFile();
        }

        void loadConfigFile()
        {   // Load json configuration file 
            if (File.Exists(this.configFilename))
            {
                using (StreamReader sr = File.OpenText(this.configFilename))
                {
                    try
                    {
                        // Only the first line is parsed, matching the single line that OK writes.
                        jnode = JSON.Parse(sr.ReadLine());
                    }
                    catch
                    {
                        jnode.Add("rpcuser", "");
                        jnode.Add("rpcpassword", "");
                    }
                }
            }
            UsernameTextBox.Text = jnode.AsObject["rpcuser"];
            PasswordTextBox.Text = jnode.AsObject["rpcpassword"];
        }

        private void RpcConfigOKButton_Click(object sender, EventArgs e)
        {
            string _rpcuser = UsernameTextBox.Text;
            string _rpcpassword = PasswordTextBox.Text;
            jnode.Add("rpcuser", _rpcuser);
            jnode.Add("rpcpassword", _rpcpassword);

            string jconfigstr = jnode.ToString();

            // CreateText replaces any existing file contents with the new JSON line.
            using (StreamWriter sw = File.CreateText(this.configFilename))
            {
                try
                {
                    sw.WriteLine(jconfigstr);
                }
                catch
                {
                }
            }
            _parent._rpcuser = _rpcuser;
            _parent._rpcpassword = _rpcpassword;
            this.Close();
        }
    }
}
