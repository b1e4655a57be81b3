using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;

namespace WelnoNix
{
    partial class AddressHandleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CCMainForm _parent { get; set; }
        public AddressHandleForm(String address)
        {
            InitializeComponent();
            this.wAddressTextBox.Text = address;
        }
        public void MainFormEventHandle(String data)
        {
            SimpleJSON.JSONNode root = SimpleJSON.JSON.Parse(data);

            try
            {
                this.ListTxListView.BeginUpdate();

                foreach (KeyValuePair<string, SimpleJSON.JSONNode> kv in root)
                {
                    var objects = (SimpleJSON.JSONObject)kv.Value;

                    ListViewItem item = new ListViewItem(objects["txid"].ToString().Replace("\"", ""));

                    var time = DateTimeOffset.FromUnixTimeSeconds((int)objects["time"]).UtcDateTime;

                    item.SubItems.Add(time.ToString());
                    item.SubItems.Add(objects["confirmations"].ToString());
                    this.ListTxListView.Items.Add(item);
                }
            }
            finally
            {
                this.ListTxListView.EndUpdate();
            }

            if (this.ListTxListView.Items.Count >= 1)
            {
                this.ListTxListView.TopItem = this.ListTxListView.Items[this.ListTxListView.Items.Count - 1];
            }
            else
                MessageBox.Show("List is empty !!");
        }
        private void GetListTxVButton_Click(object sender, EventArgs e)
        {
            string addr = this.wAddressTextBox.Text.Replace("\\", "\\\\").Replace("\"", "\\\"");
            string cmd = "{\"method\":\"listaddresstransactions\",\"params\":[\"" + addr + "\",1000000]}";
            this._parent.cmdstr = "listaddresstransactions";
            this._parent.calltype = CCMainForm.MethodCalltype.calltype_list_addr_transactions;
            this.method_handler(cmd);
        }
        private void ListTxViewClearButton_Click(object sender, EventArgs e)
        {
            this.ListTxListView.Items.Clear();
        }

        private void ListTxListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string txid = this.ListTxListView.FocusedItem.SubItems[0].Text.Replace("\\", "\\\\").Replace("\"", "\\\"");
            string cmd = "{\"method\":\"getrawtransaction\",\"params\":[\"" + txid + "\",1]}";   // verbose = 1 full transaction

            this._parent.cmdstr = "getrawtransaction";
            this._parent.calltype = CCMainForm.MethodCalltype.calltype_general;
            this.method_handler(cmd);
        }

        private void GetListTxJSONButton_Click(object sender, EventArgs e)
        {
            string addr = this.wAddressTextBox.Text.Replace("\\", "\\\\").Replace("\"", "\\\"");
            string cmd = "{\"method\":\"listaddresstransactions\",\"params\":[\"" + addr + "\",1000000]}";
            this._parent.cmdstr = "listaddresstransactions";
            this._parent.calltype = CCMainForm.MethodCalltype.calltype_general;
            this.method_handler(cmd);
        }

        private void UpdateAmountButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not Implemented !!");
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wAddressTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GetListTxVButton = new System.Windows.Forms.Button();
            this.UpdateAmountButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ListTxListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ListTxViewClearButton = new System.Windows.Forms.Button();
            this.GetListTxJSONButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wAddressTextBox
            // 
            this.wAddressTextBox.Location = new System.Drawing.Point(6, 24);
            this.wAddressTextBox.Name = "wAddressTextBox";
            this.wAddressTextBox.Size = new System.Drawing.Size(326, 25);
            this.wAddressTextBox.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.wAddressTextBox);
            this.groupBox1.Location = new System.Drawing.Point(12,23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(338, 60);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Address";
            // 
            // GetListTxVButton
            // 
            this.GetListTxVButton.Location = new System.Drawing.Point(368, 5);
            this.GetListTxVButton.Name = "GetListTxVButton";
            this.GetListTxVButton.Size = new System.Drawing.Size(140, 36);
            this.GetListTxVButton.TabIndex = 2;
            this.GetListTxVButton.Text = "Get Transactions";
            this.GetListTxVButton.UseVisualStyleBackColor = true;
            this.GetListTxVButton.Click += new System.EventHandler(this.GetListTxVButton_Click);
            // 
            // UpdateAmountButton
            // 
            this.UpdateAmountButton.Location = new System.Drawing.Point(105,101);
            this.UpdateAmountButton.Name = "UpdateAmountButton";
            this.UpdateAmountButton.Size = new System.Drawing.Size(129, 23);
            this.UpdateAmountButton.TabIndex = 2;
            this.UpdateAmountButton.Text = "Update Amount";
            this.UpdateAmountButton.UseVisualStyleBackColor = true;
            this.UpdateAmountButton.Click += new System.EventHandler(this.UpdateAmountButton_Click);

            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(6,215);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(344, 223);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Assets";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(6,141);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 68);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Native Currency";
            // 
            // ListTxListView
            // 
            this.ListTxListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.ListTxListView.GridLines = true;
            this.ListTxListView.Location = new System.Drawing.Point(368,47);
            this.ListTxListView.Name = "ListTxListView";
            this.ListTxListView.Size = new System.Drawing.Size(658, 391);
            this.ListTxListView.TabIndex = 4;
            this.ListTxListView.UseCompatibleStateImageBehavior = false;
            this.ListTxListView.View = System.Windows.Forms.View.Details;
            this.ListTxListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListTxListView_MouseDoubleClick);

            // columnHeader1
            // 
            this.columnHeader1.Text = "Txid";
            this.columnHeader1.Width = 300;
            // columnHeader2
            // 
            this.columnHeader2.Text = "Time";
            this.columnHeader2.Width = 116;
            // columnHeader3
            // 
            this.columnHeader3.Text = "Confirm";
            this.columnHeader3.Width = 85;
            // 
            // ListTxViewClearButton
            // 
            this.ListTxViewClearButton.Location = new System.Drawing.Point(946,18);
            this.ListTxViewClearButton.Name = "ListTxViewClearButton";
            this.ListTxViewClearButton.Size = new System.Drawing.Size(80, 23);
            this.ListTxViewClearButton.TabIndex = 2;
            this.ListTxViewClearButton.Text = "Clear";
            this.ListTxViewClearButton.UseVisualStyleBackColor = true;
            this.ListTxViewClearButton.Click += new System.EventHandler(this.ListTxViewClearButton_Click);

            // GetListTxJSONButton
            // 
            this.GetListTxJSONButton.Location = new System.Drawing.Point(528, 5);
            this.GetListTxJSONButton.Name = "GetListTxJSONButton";
            this.GetListTxJSONButton.Size = new System.Drawing.Size(208, 36);
            this.GetListTxJSONButton.TabIndex = 2;
            this.GetListTxJSONButton.Text = "Get Transactions with JSON";
            this.GetListTxJSONButton.UseVisualStyleBackColor = true;
            this.GetListTxJSONButton.Click += new System.EventHandler(this.GetListTxJSONButton_Click);

            //
            // AddressHandleForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1041, 450);
            this.Controls.Add(this.UpdateAmountButton);
            this.Controls.Add(this.ListTxListView);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ListTxViewClearButton);
            this.Controls.Add(this.GetListTxJSONButton);
            this.Controls.Add(this.GetListTxVButton);
            this.Controls.Add(this.groupBox1);
            this.Name = "AddressHandleForm";
            this.Text = "Wallet Address Handling";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        // Event handling delegate
        public delegate void AddressHandleForm_event_handler(String method);
        public event AddressHandleForm_event_handler method_handler;

        private System.Windows.Forms.TextBox wAddressTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button GetListTxVButton;
        private System.Windows.Forms.Button UpdateAmountButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView ListTxListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Button ListTxViewClearButton;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private Button GetListTxJSONButton;
    }
}
