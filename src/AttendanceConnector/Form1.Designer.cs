namespace AttendanceConnector
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.DeviceSettingButton = new System.Windows.Forms.Button();
            this.ConnectDeviceButton = new System.Windows.Forms.Button();
            this.FetchDataButton = new System.Windows.Forms.Button();
            this.DeviceConnectionStatusLabel = new System.Windows.Forms.Label();
            this.GetStaffsButton = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 155);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.statusStrip1.Size = new System.Drawing.Size(899, 25);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(333, 20);
            this.StatusLabel.Text = "v2.0 | Developed By: Northwind Software | northwind-software.example";
            // 
            // DeviceSettingButton
            // 
            this.DeviceSettingButton.Location = new System.Drawing.Point(56, 52);
            this.DeviceSettingButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DeviceSettingButton.Name = "DeviceSettingButton";
            this.DeviceSettingButton.Size = new System.Drawing.Size(171, 57);
            this.DeviceSettingButton.TabIndex = 1;
            this.DeviceSettingButton.TabStop = false;
            this.DeviceSettingButton.Text = "Device Settings";
            this.DeviceSettingButton.UseVisualStyleBackColor = true;
            this.DeviceSettingButton.Click += new System.EventHandler(this.DeviceSettingButton_Click);
            // 
            // ConnectDeviceButton
            // 
            this.ConnectDeviceButton.Location = new System.Drawing.Point(272, 52);
            this.ConnectDeviceButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ConnectDeviceButton.Name = "ConnectDeviceButton";
            this.ConnectDeviceButton.Size = new System.Drawing.Size(171, 57);
            this.ConnectDeviceButton.TabIndex = 2;
            this.ConnectDeviceButton.Text = "Connect Device";
            this.ConnectDeviceButton.UseVisualStyleBackColor = true;
            this.ConnectDeviceButton.Click += new System.EventHandler(this.ConnectDeviceButton_Click);
            // 
            // FetchDataButton
            // 
            this.FetchDataButton.Enabled = false;
            this.FetchDataButton.Location = new System.Drawing.Point(488, 52);
            this.FetchDataButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FetchDataButton.Name = "FetchDataButton";
            this.FetchDataButton.Size = new System.Drawing.Size(171, 57);
            this.FetchDataButton.TabIndex = 3;
            this.FetchDataButton.Text = "Fetch Data";
            this.FetchDataButton.UseVisualStyleBackColor = true;
            this.FetchDataButton.Click += new System.EventHandler(this.FetchDataButton_Click);
            // 
            // DeviceConnectionStatusLabel
            // 
            this.DeviceConnectionStatusLabel.AutoSize = true;
            this.DeviceConnectionStatusLabel.Location = new System.Drawing.Point(53, 111);
            this.DeviceConnectionStatusLabel.Name = "DeviceConnectionStatusLabel";
            this.DeviceConnectionStatusLabel.Size = new System.Drawing.Size(46, 17);
            this.DeviceConnectionStatusLabel.TabIndex = 4;
            this.DeviceConnectionStatusLabel.Text = "label1";
            this.DeviceConnectionStatusLabel.Visible = false;
            // 
            // GetStaffsButton
            // 
            this.GetStaffsButton.Enabled = false;
            this.GetStaffsButton.Location = new System.Drawing.Point(693, 52);
            this.GetStaffsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.GetStaffsButton.Name = "GetStaffsButton";
            this.GetStaffsButton.Size = new System.Drawing.Size(171, 57);
            this.GetStaffsButton.TabIndex = 5;
            this.GetStaffsButton.Text = "Get Staffs";
            this.GetStaffsButton.UseVisualStyleBackColor = true;
            this.GetStaffsButton.Click += new System.EventHandler(this.GetStaffsButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 180);
            this.Controls.Add(this.GetStaffsButton);
            this.Controls.Add(this.DeviceConnectionStatusLabel);
            this.Controls.Add(this.FetchDataButton);
            this.Controls.Add(this.ConnectDeviceButton);
            this.Controls.Add(this.DeviceSettingButton);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attendance Connector";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.Button DeviceSettingButton;
        private System.Windows.Forms.Button ConnectDeviceButton;
        private System.Windows.Forms.Button FetchDataButton;
        private System.Windows.Forms.Label DeviceConnectionStatusLabel;
        private System.Windows.Forms.Button GetStaffsButton;
    }
}
