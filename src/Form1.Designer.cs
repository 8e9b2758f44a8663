using System;
using System.Windows.Forms;

namespace TSUDPCnt
{
    partial class Form1
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.btnOnOff = new System.Windows.Forms.Button();
            this.chkOnOff = new System.Windows.Forms.CheckBox();
            this.btnChannel = new System.Windows.Forms.Button();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.mskAddress = new System.Windows.Forms.MaskedTextBox();
            this.rabWhite = new System.Windows.Forms.RadioButton();
            this.rabBlackBS = new System.Windows.Forms.RadioButton();
            this.chkVLC = new System.Windows.Forms.CheckBox();
            this.nudVLCPort = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkResetAtChannelChange = new System.Windows.Forms.CheckBox();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.rabBlackCS = new System.Windows.Forms.RadioButton();
            this.mskMultiAddress = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxTSUDP = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVLCPort)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOnOff
            // 
            this.btnOnOff.Location = new System.Drawing.Point(115, 34);
            this.btnOnOff.Name = "btnOnOff";
            this.btnOnOff.Size = new System.Drawing.Size(64, 23);
            this.btnOnOff.TabIndex = 3;
            this.btnOnOff.Text = "ON/OFF";
            this.btnOnOff.UseVisualStyleBackColor = true;
            this.btnOnOff.Click += new System.EventHandler(this.btnOnOff_Click);
            // 
            // chkOnOff
            // 
            this.chkOnOff.AutoSize = true;
            this.chkOnOff.Location = new System.Drawing.Point(25, 38);
            this.chkOnOff.Name = "chkOnOff";
            this.chkOnOff.Size = new System.Drawing.Size(85, 16);
            this.chkOnOff.TabIndex = 2;
            this.chkOnOff.Text = "TSUDP送信";
            this.chkOnOff.UseVisualStyleBackColor = true;
            // 
            // btnChannel
            // 
            this.btnChannel.Location = new System.Drawing.Point(138, 82);
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.Size = new System.Drawing.Size(64, 23);
            this.btnChannel.TabIndex = 5;
            this.btnChannel.Text = "Channel";
            this.btnChannel.UseVisualStyleBackColor = true;
            this.btnChannel.Click += new System.EventHandler(this.btnChannel_Click);
            // 
            // nudPort
            // 
            this.nudPort.Location = new System.Drawing.Point(313, 18);
            this.nudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(56, 19);
            this.nudPort.TabIndex = 1;
            this.nudPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPort.Value = new decimal(new int[] {
            1235,
            0,
            0,
            0});
            this.nudPort.Validated += new System.EventHandler(this.nudPort_Validated);
            // 
            // mskAddress
            // 
            this.mskAddress.Location = new System.Drawing.Point(210, 17);
            this.mskAddress.Mask = "000\\.000\\.000\\.000";
            this.mskAddress.Name = "mskAddress";
            this.mskAddress.Size = new System.Drawing.Size(94, 19);
            this.mskAddress.TabIndex = 0;
            this.mskAddress.Text = "127000000001";
            this.mskAddress.Validating += new System.ComponentModel.CancelEventHandler(this.mskAddress_Validating);
            // 
            // rabWhite
            // 
            this.rabWhite.AutoSize = true;
            this.rabWhite.Checked = true;
            this.rabWhite.Location = new System.Drawing.Point(5, 63);
            this.rabWhite.Name = "rabWhite";
            this.rabWhite.Size = new System.Drawing.Size(35, 16);
            this.rabWhite.TabIndex = 7;
            this.rabWhite.TabStop = true;
            this.rabWhite.Text = "白";
            this.rabWhite.UseVisualStyleBackColor = true;
            this.rabWhite.CheckedChanged += new System.EventHandler(this.SelectMode_CheckedChanged);
            // 
            // rabBlackBS
            // 
            this.rabBlackBS.AutoSize = true;
            this.rabBlackBS.Location = new System.Drawing.Point(48, 63);
            this.rabBlackBS.Name = "rabBlackBS";
            this.rabBlackBS.Size = new System.Drawing.Size(38, 16);
            this.rabBlackBS.TabIndex = 8;
            this.rabBlackBS.Text = "BS";
            this.rabBlackBS.UseVisualStyleBackColor = true;
            this.rabBlackBS.CheckedChanged += new System.EventHandler(this.SelectMode_CheckedChanged);
            // 
            // chkVLC
            // 
            this.chkVLC.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkVLC.AutoSize = true;
            this.chkVLC.Location = new System.Drawing.Point(305, 84);
            this.chkVLC.Name = "chkVLC";
            this.chkVLC.Size = new System.Drawing.Size(61, 22);
            this.chkVLC.TabIndex = 9;
            this.chkVLC.Text = "VLC起動";
            this.chkVLC.UseVisualStyleBackColor = true;
            this.chkVLC.CheckedChanged += new System.EventHandler(this.chkVLC_CheckedChanged);
            // 
            // nudVLCPort
            // 
            this.nudVLCPort.Location = new System.Drawing.Point(313, 58);
            this.nudVLCPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudVLCPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVLCPort.Name = "nudVLCPort";
            this.nudVLCPort.Size = new System.Drawing.Size(56, 19);
            this.nudVLCPort.TabIndex = 10;
            this.nudVLCPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudVLCPort.Value = new decimal(new int[] {
            1234,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(203, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "コマンド宛先";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(277, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "コマンド受付ポート";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(313, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "受信ポート";
            // 
            // chkResetAtChannelChange
            // 
            this.chkResetAtChannelChange.AutoSize = true;
            this.chkResetAtChannelChange.Checked = true;
            this.chkResetAtChannelChange.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResetAtChannelChange.Location = new System.Drawing.Point(223, 89);
            this.chkResetAtChannelChange.Name = "chkResetAtChannelChange";
            this.chkResetAtChannelChange.Size = new System.Drawing.Size(76, 16);
            this.chkResetAtChannelChange.TabIndex = 14;
            this.chkResetAtChannelChange.Text = "Reset@Ch";
            this.chkResetAtChannelChange.UseVisualStyleBackColor = true;
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.FormattingEnabled = true;
            this.cbxChannel.Location = new System.Drawing.Point(5, 84);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(127, 20);
            this.cbxChannel.TabIndex = 6;
            // 
            // rabBlackCS
            // 
            this.rabBlackCS.AutoSize = true;
            this.rabBlackCS.Location = new System.Drawing.Point(92, 63);
            this.rabBlackCS.Name = "rabBlackCS";
            this.rabBlackCS.Size = new System.Drawing.Size(38, 16);
            this.rabBlackCS.TabIndex = 8;
            this.rabBlackCS.Tag = "";
            this.rabBlackCS.Text = "CS";
            this.rabBlackCS.UseVisualStyleBackColor = true;
            this.rabBlackCS.CheckedChanged += new System.EventHandler(this.SelectMode_CheckedChanged);
            // 
            // mskMultiAddress
            // 
            this.mskMultiAddress.Location = new System.Drawing.Point(210, 58);
            this.mskMultiAddress.Mask = "000\\.000\\.000\\.000";
            this.mskMultiAddress.Name = "mskMultiAddress";
            this.mskMultiAddress.Size = new System.Drawing.Size(94, 19);
            this.mskMultiAddress.TabIndex = 0;
            this.mskMultiAddress.Text = "239000000001";
            this.mskMultiAddress.Validating += new System.ComponentModel.CancelEventHandler(this.mskAddress_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(199, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "マルチキャストアドレス";
            // 
            // cbxTSUDP
            // 
            this.cbxTSUDP.FormattingEnabled = true;
            this.cbxTSUDP.Location = new System.Drawing.Point(5, 4);
            this.cbxTSUDP.Name = "cbxTSUDP";
            this.cbxTSUDP.Size = new System.Drawing.Size(127, 20);
            this.cbxTSUDP.TabIndex = 16;
            this.cbxTSUDP.SelectedIndexChanged += new System.EventHandler(this.cbxTSUDP_SelectedIndexChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 111);
            this.Controls.Add(this.cbxTSUDP);
            this.Controls.Add(this.chkResetAtChannelChange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudVLCPort);
            this.Controls.Add(this.chkVLC);
            this.Controls.Add(this.rabBlackCS);
            this.Controls.Add(this.rabBlackBS);
            this.Controls.Add(this.rabWhite);
            this.Controls.Add(this.cbxChannel);
            this.Controls.Add(this.mskMultiAddress);
            this.Controls.Add(this.mskAddress);
            this.Controls.Add(this.nudPort);
            this.Controls.Add(this.chkOnOff);
            this.Controls.Add(this.btnChannel);
            this.Controls.Add(this.btnOnOff);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "TSUDPControl";
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVLCPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOnOff;
        private System.Windows.Forms.CheckBox chkOnOff;
        private System.Windows.Forms.Button btnChannel;
        private System.Windows.Forms.NumericUpDown nudPort;
        private System.Windows.Forms.MaskedTextBox mskAddress;
        private System.Windows.Forms.RadioButton rabWhite;
        private System.Windows.Forms.RadioButton rabBlackBS;
        private System.Windows.Forms.CheckBox chkVLC;
        private System.Windows.Forms.NumericUpDown nudVLCPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkResetAtChannelChange;
        private ComboBox cbxChannel;
        private RadioButton rabBlackCS;
        private MaskedTextBox mskMultiAddress;
        private Label label4;
        private ComboBox cbxTSUDP;
    }
}
