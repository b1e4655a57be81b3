namespace WelnoNix
{
    partial class CCMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.RpcAddressTextBox = new System.Windows.Forms.TextBox();
            this.RpcConfigButton = new System.Windows.Forms.Button();
            this.MemPoolButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.AddressButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "RPC Address :";
            // 
            // RpcAddressTextBox
            // 
            this.RpcAddressTextBox.Location = new System.Drawing.Point(112, 17);
            this.RpcAddressTextBox.Name = "RpcAddressTextBox";
            this.RpcAddressTextBox.Size = new System.Drawing.Size(300, 25);
            this.RpcAddressTextBox.TabIndex = 1;
            // 
            // RpcConfigButton
            // 
            this.RpcConfigButton.Location = new System.Drawing.Point(424, 15);
            this.RpcConfigButton.Name = "RpcConfigButton";
            this.RpcConfigButton.Size = new System.Drawing.Size(120, 29);
            this.RpcConfigButton.TabIndex = 2;
            this.RpcConfigButton.Text = "RPC Config";
            this.RpcConfigButton.UseVisualStyleBackColor = true;
            this.RpcConfigButton.Click += new System.EventHandler(this.RpcConfigButton_Click);
            // 
            // MemPoolButton
            // 
            this.MemPoolButton.Location = new System.Drawing.Point(12, 56);
            this.MemPoolButton.Name = "MemPoolButton";
            this.MemPoolButton.Size = new System.Drawing.Size(120, 29);
            this.MemPoolButton.TabIndex = 3;
            this.MemPoolButton.Text = "MemPool";
            this.MemPoolButton.UseVisualStyleBackColor = true;
            this.MemPoolButton.Click += new System.EventHandler(this.MemPoolButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Address :";
            // 
            // AddressTextBox
            // 
            this.AddressTextBox.Location = new System.Drawing.Point(112, 101);
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.Size = new System.Drawing.Size(300, 25);
            this.AddressTextBox.TabIndex = 5;
            // 
            // AddressButton
            // 
            this.AddressButton.Location = new System.Drawing.Point(424, 99);
            this.AddressButton.Name = "AddressButton";
            this.AddressButton.Size = new System.Drawing.Size(120, 29);
            this.AddressButton.TabIndex = 6;
            this.AddressButton.Text = "Address";
            this.AddressButton.UseVisualStyleBackColor = true;
            this.AddressButton.Click += new System.EventHandler(this.AddressButton_Click);
            // 
            // CCMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 145);
            this.Controls.Add(this.AddressButton);
            this.Controls.Add(this.AddressTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MemPoolButton);
            this.Controls.Add(this.RpcConfigButton);
            this.Controls.Add(this.RpcAddressTextBox);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "CCMainForm";
            this.Text = "WelnoNix";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox RpcAddressTextBox;
        private System.Windows.Forms.Button RpcConfigButton;
        private System.Windows.Forms.Button MemPoolButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox AddressTextBox;
        private System.Windows.Forms.Button AddressButton;
    }
}
