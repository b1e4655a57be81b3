using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using SimpleJSON;

namespace WelnoNix
{
    public partial class CCMainForm : Form
    {
        /// <summary>
        /// Tells CallMethod which window gets the result of the pending call.
        /// </summary>
        public enum MethodCalltype
        {
            calltype_general,
            calltype_mempool,
            calltype_list_addr_transactions,
        }

        /// <summary>
        /// The RPC user/password file beside the program; RpcConfigForm writes it on one line.
        /// </summary>
        public static readonly string ConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rpcconfig.json");

        public string cmdstr;
        public MethodCalltype calltype;
        public string _rpcuser;
        public string _rpcpassword;

        public CCMainForm()
        {
            InitializeComponent();
            RpcAddressTextBox.Text = ConfigurationManager.AppSettings["RpcAddress"];
            try
            {
                JSONNode config = JSON.Parse(File.ReadAllLines(ConfigFilename)[0]);
                _rpcuser = config["rpcuser"];
                _rpcpassword = config["rpcpassword"];
            }
            catch
            {
                // A missing or malformed file leaves both empty, as RpcConfigForm shows them.
            }
        }

        private void RpcConfigButton_Click(object sender, EventArgs e)
        {
            using (RpcConfigForm form = new RpcConfigForm(ConfigFilename))
            {
                form._parent = this;
                form.ShowDialog(this);
            }
        }

        private void MemPoolButton_Click(object sender, EventArgs e)
        {
            cmdstr = "getrawmempool";
            calltype = MethodCalltype.calltype_mempool;
            CallMethod("{\"method\":\"getrawmempool\",\"params\":[true]}", null);
        }

        private void AddressButton_Click(object sender, EventArgs e)
        {
            AddressHandleForm form = new AddressHandleForm(AddressTextBox.Text);
            form._parent = this;
            form.method_handler += method => CallMethod(method, form);
            form.Show();
        }

        /// <summary>
        /// Sends a request to the node and hands its result on by calltype; a failure ends in a message.
        /// </summary>
        private void CallMethod(string method, AddressHandleForm requester)
        {
            JSONNode reply;
            try
            {
                reply = JSON.Parse(PostToNode(method));
            }
            catch (Exception ex)
            {
                MessageBox.Show(cmdstr + " failed: " + ex.Message, "RPC error");
                return;
            }
            JSONObject error = reply["error"] as JSONObject;
            if (error != null)
            {
                MessageBox.Show(cmdstr + " failed: " + (string)error["message"], "RPC error");
                return;
            }
            JSONNode result = reply["result"];
            switch (calltype)
            {
                case MethodCalltype.calltype_mempool:
                    MemPoolForm mempoolForm = new MemPoolForm(result.ToString());
                    mempoolForm._parent = this;
                    mempoolForm.method_handler += txMethod => CallMethod(txMethod, null);
                    mempoolForm.Show();
                    break;
                case MethodCalltype.calltype_list_addr_transactions:
                    requester.MainFormEventHandle(result.ToString());
                    break;
                default:
                    MethodResultForm resultForm = new MethodResultForm(result.ToString(JSONTextMode.Indent), cmdstr);
                    resultForm._parent = this;
                    resultForm.Show();
                    break;
            }
        }

        /// <summary>
        /// Posts the request JSON with HTTP Basic auth and returns the reply's text.
        /// </summary>
        private string PostToNode(string method)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RpcAddressTextBox.Text);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_rpcuser + ":" + _rpcpassword));
            byte[] body = Encoding.UTF8.GetBytes(method);
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode != HttpStatusCode.Unauthorized)
            {
                // The node sends an RPC error with an HTTP error status and the error in the JSON body.
                response = ex.Response;
            }
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }
}
