namespace WelnoNix
{
    partial class MemPoolForm
    {
        ///// <summary>
        ///// Required designer variable.
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.MempoolListView = new System.Windows.Forms.ListView();
            this.MpTxid = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.MpTxSize = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.MpTxFee = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.MpTxtime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.MempoolCloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MempoolListView
            // 
            this.MempoolListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MpTxid,
            this.MpTxSize,
            this.MpTxFee,
            this.MpTxtime});
            this.MempoolListView.GridLines = true;
            this.MempoolListView.Location = new System.Drawing.Point(12, 52);
            this.MempoolListView.Name = "MempoolListView";
            this.MempoolListView.Size = new System.Drawing.Size(917, 405);
            this.MempoolListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.MempoolListView.TabIndex = 0;
            this.MempoolListView.UseCompatibleStateImageBehavior = false;
            this.MempoolListView.View = System.Windows.Forms.View.Details;
            this.MempoolListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MempoolListView_MouseDoubleClick);
            // 
            // MpTxid
            // 
            this.MpTxid.Text = "Txid";
            this.MpTxid.Width = 450;
            // 
            // MpTxSize
            // 
            this.MpTxSize.Text = "Size";
            this.MpTxSize.Width = 100;
            // 
            // MpTxFee
            // 
            this.MpTxFee.Text = "Fee";
            this.MpTxFee.Width = 100;
            // 
            // MpTxtime
            // 
            this.MpTxtime.Text = "Time";
            this.MpTxtime.Width = 150;
            // 
            // MempoolCloseButton
            // 
            this.MempoolCloseButton.Location = new System.Drawing.Point(854, 473);
            this.MempoolCloseButton.Name = "MempoolCloseButton";
            this.MempoolCloseButton.Size = new System.Drawing.Size(75, 23);
            this.MempoolCloseButton.TabIndex = 1;
            this.MempoolCloseButton.Text = "Close";
            this.MempoolCloseButton.UseVisualStyleBackColor = true;
            this.MempoolCloseButton.Click += new System.EventHandler(this.MempoolCloseButton_Click);
            // 
            // MemPoolForm
            // 
            this.AcceptButton = this.MempoolCloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 518);
            this.Controls.Add(this.MempoolCloseButton);
            this.Controls.Add(this.MempoolListView);
            this.MaximizeBox = false;
            this.Name = "MemPoolForm";
            this.Text = "MemPool info";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView MempoolListView;
        private System.Windows.Forms.ColumnHeader MpTxid;
        private System.Windows.Forms.ColumnHeader MpTxSize;
        private System.Windows.Forms.ColumnHeader MpTxFee;
        private System.Windows.Forms.ColumnHeader MpTxtime;
        private System.Windows.Forms.Button MempoolCloseButton;
    }

    partial class MethodResultForm
    {
        ///// <summary>
        ///// Required designer variable.
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.ResultCloseButton = new System.Windows.Forms.Button();
            this.resultTextBox = new System.Windows.Forms.TextBox();
            this.Copy2ClipButton = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.CmdLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ResultCloseButton
            // 
            this.ResultCloseButton.Location = new System.Drawing.Point(1011, 537);
            this.ResultCloseButton.Name = "ResultCloseButton";
            this.ResultCloseButton.Size = new System.Drawing.Size(75, 29);
            this.ResultCloseButton.TabIndex = 0;
            this.ResultCloseButton.Text = "Close";
            this.ResultCloseButton.UseVisualStyleBackColor = true;
            this.ResultCloseButton.Click += new System.EventHandler(this.ResultCloseButton_Click);
            // 
            // resultTextBox
            // 
            this.resultTextBox.Location = new System.Drawing.Point(26, 56);
            this.resultTextBox.Multiline = true;
            this.resultTextBox.Name = "resultTextBox";
            this.resultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.resultTextBox.Size = new System.Drawing.Size(1060, 460);
            this.resultTextBox.TabIndex = 1;
            // 
            // Copy2ClipButton
            // 
            this.Copy2ClipButton.Location = new System.Drawing.Point(26, 527);
            this.Copy2ClipButton.Name = "Copy2ClipButton";
            this.Copy2ClipButton.Size = new System.Drawing.Size(165, 33);
            this.Copy2ClipButton.TabIndex = 0;
            this.Copy2ClipButton.Text = "Copy To Clipboard";
            this.Copy2ClipButton.UseVisualStyleBackColor = true;
            this.Copy2ClipButton.Click += new System.EventHandler(this.Copy2ClipButton_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(23, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(82, 15);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Command :";
            // 
            // CmdLabel
            // 
            this.CmdLabel.AutoSize = true;
            this.CmdLabel.Location = new System.Drawing.Point(111, 22);
            this.CmdLabel.Name = "CmdLabel";
            this.CmdLabel.Size = new System.Drawing.Size(51, 15);
            this.CmdLabel.TabIndex = 3;
            this.CmdLabel.Text = "getinfo";
            // 
            // MethodResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1121, 572);
            this.Controls.Add(this.CmdLabel);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.resultTextBox);
            this.Controls.Add(this.Copy2ClipButton);
            this.Controls.Add(this.ResultCloseButton);
            this.Name = "MethodResultForm";
            this.Text = "Result";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ResultCloseButton;
        private System.Windows.Forms.TextBox resultTextBox;
        private System.Windows.Forms.Button Copy2ClipButton;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label CmdLabel;
    }

    partial class RpcConfigForm
    {
        ///// <summary>
        ///// Required designer variable.
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.RpcConfigOKButton = new System.Windows.Forms.Button();
            this.UsernameTextBox = new System.Windows.Forms.TextBox();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // RpcConfigOKButton
            // 
            this.RpcConfigOKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.RpcConfigOKButton.Location = new System.Drawing.Point(186, 100);
            this.RpcConfigOKButton.Name = "RpcConfigOKButton";
            this.RpcConfigOKButton.Size = new System.Drawing.Size(132, 23);
            this.RpcConfigOKButton.TabIndex = 0;
            this.RpcConfigOKButton.Text = "OK";
            this.RpcConfigOKButton.UseVisualStyleBackColor = true;
            this.RpcConfigOKButton.Click += new System.EventHandler(this.RpcConfigOKButton_Click);
            // 
            // UsernameTextBox
            // 
            this.UsernameTextBox.Location = new System.Drawing.Point(104, 27);
            this.UsernameTextBox.Name = "UsernameTextBox";
            this.UsernameTextBox.Size = new System.Drawing.Size(402, 25);
            this.UsernameTextBox.TabIndex = 1;
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(104, 58);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(402, 25);
            this.PasswordTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Username :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password :";
            // 
            // RpcConfigForm
            // 
            this.AcceptButton = this.RpcConfigOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 135);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.UsernameTextBox);
            this.Controls.Add(this.RpcConfigOKButton);
            this.MaximizeBox = false;
            this.Name = "RpcConfigForm";
            this.Text = "PRC Username/Password";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button RpcConfigOKButton;
        private System.Windows.Forms.TextBox UsernameTextBox;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
