/*
 * Lists mempool transactions parsed from a JSON object string and lets a double-click request one
 * transaction in detail. The constructor stores the text and fills the list once: each top-level
 * key becomes a row with its size, fee and a UTC time. A double-click sets the parent's command
 * name and call type, then raises method_handler with a getrawtransaction request. For that,
 * _parent must be set and a handler attached beforehand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SimpleJSON;

namespace WelnoNix
{
    public partial class MemPoolForm : Form
    {
        public CCMainForm _parent
        {
            get;
            set;
        }

        public delegate void MemPoolForm_event_handler(string method);
        public event MemPoolForm_event_handler method_handler;

        public string mTxsString;
        public MemPoolForm(string mempoolinfo)
        {
            InitializeComponent();
            mTxsString = mempoolinfo;
            UpdateTxListView();
        }

        private void UpdateTxListView()
        {
            JSONNode mtxslist = JSON.Parse(mTxsString);
            ListViewItem lv_item; 
            DateTime time_stamp;

            try {
                MempoolListView.BeginUpdate();
                // The parsed root must be a JSON object; the cast fails for any other shape.
                foreach (KeyValuePair<string,JSONNode> kv in (JSONObject) mtxslist )
                {
                    lv_item = new ListViewItem(kv.Key);
                    lv_item.SubItems.Add(kv.Value["size"].ToString());
                    lv_item.SubItems.Add(kv.Value["fee"].ToString());
                    // The time field is read as whole Unix seconds, so 60 becomes one minute past
                    // the Unix epoch, shown in UTC.
                    time_stamp = DateTimeOffset.FromUnixTimeSeconds((int)kv.Value["time"]).UtcDateTime;
                    lv_item.SubItems.Add(time_stamp.ToString());
                    MempoolListView.Items.Add(lv_item);
                }
            }
            finally
            {
                MempoolListView.EndUpdate();
            }
        }

        private void MempoolCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MempoolListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Column 0 holds the key the row was built from, which is the txid.
            string txid = MempoolListView.FocusedItem.SubItems[0].Text;
            string method;
            method = "{\"method\":\"getrawtransaction\",\"params\":[\""+ txid +"\",1]}";
            _parent.cmdstr = "getrawtransaction";
            _parent.calltype = CCMainForm.MethodCalltype.calltype_general;
            method_handler(method);
        }
    }
}
