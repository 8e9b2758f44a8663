/*
 * Drives a remote TSUDP sender by UDP commands and a local VLC player from one window. Picking a
 * sender from the XML settings copies its command address and port into the shared UDPSender and
 * enables only the channel modes it supports. The checked mode button fills the channel list.
 * ON/OFF and Channel each write one command into the sender and send it. A channel change with
 * Reset@Ch checked kills the player, and its Exited handler starts it again because isResetVLC was
 * set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace TSUDPCnt
{
    partial class Form1 : Form
    {
        /// <summary>
        /// Set just before a Channel-triggered kill so that VLCExited restarts the player instead
        /// of unchecking chkVLC; StartVLC clears it.
        /// </summary>
        bool isResetVLC = false;

        /// <summary>
        /// Loaded during construction, so a missing or unreadable settings file throws out of the
        /// Form1 constructor.
        /// </summary>
        Setting setting = Setting.Load();

        UDPSender udp = new UDPSender();

        Process vlcprocess;

        public Form1()
        {
            InitializeComponent();

            // Tags must be assigned before a sender is selected below, because that selection runs
            // RadioStateChange, which casts each Tag to a mode.
            rabWhite.Tag = Setting.ChannelModeEnum.TERRESTRIAL;
            rabBlackBS.Tag = Setting.ChannelModeEnum.BS;
            rabBlackCS.Tag = Setting.ChannelModeEnum.CS;
            vlcprocess = new Process();

            foreach (Setting.TSUDPData data in setting.TSUDPDatas)
            {
                cbxTSUDP.Items.Add(data);
            }
            // Selecting index 0 raises cbxTSUDP_SelectedIndexChanged, which loads that sender's
            // addresses and ports into the controls.
            if (cbxTSUDP.Items.Count > 0) cbxTSUDP.SelectedIndex = 0;


            // Fills the channel list for the default mode, since rabWhite starts checked in the
            // designer and raises no CheckedChanged.
            SelectMode_CheckedChanged(rabWhite, EventArgs.Empty);

            udp.Port = (int)nudPort.Value;
        }

        void SetList(ComboBox cbx, Setting.ChannelModeEnum cm)
        {
            foreach (Setting.ChannelData ch in setting.GetChannelList(cm))
            {
                if (ch.Enable) cbx.Items.Add(ch);
            }
        }
        private void mskAddress_Validating(object sender, CancelEventArgs e)
        {
            MaskedTextBox msk = (MaskedTextBox)sender;
            try
            {
                byte[] addr = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    byte d;
                    if (byte.TryParse(msk.Text.Substring(i * 4, 3), out d))
                    {
                        addr[i] = d;
                    }
                    else
                    {
                        throw new ApplicationException("255以下にしてください");
                    }
                }
                if (msk == mskAddress)
                    udp.IPAddress = new System.Net.IPAddress(addr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                e.Cancel = true;
            }
        }

        private void nudPort_Validated(object sender, EventArgs e)
        {
            udp.Port = (int)nudPort.Value;
        }

        /// <summary>
        /// Sends command 1 with value 1 when the TSUDP send box is checked and 0 otherwise.
        /// </summary>
        private void btnOnOff_Click(object sender, EventArgs e)
        {
            udp.SetCommand(1, (uint)(chkOnOff.Checked ? 1 : 0));
            udp.Send();
        }

        /// <summary>
        /// The player is killed before the channel command goes out. With no channel selected,
        /// nothing is sent.
        /// </summary>
        private void btnChannel_Click(object sender, EventArgs e)
        {
            if (chkVLC.Checked)
            {
                if (!vlcprocess.HasExited && chkResetAtChannelChange.Checked)
                {
                    isResetVLC = true;
                    vlcprocess.Kill();
                }
            }

            if (cbxChannel.SelectedIndex >= 0)
            {
                Setting.ChannelData cd = (Setting.ChannelData)cbxChannel.Items[cbxChannel.SelectedIndex];
                udp.SetCommand(cd.ChannelChangeCommandNumber , cd.Value);
                udp.Send();
            }
        }

        /// <summary>
        /// When the player exits on its own, VLCExited unchecks the box and re-enters here, where
        /// HasExited is true, so Kill is not attempted.
        /// </summary>
        private void chkVLC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkVLC.Checked)
                {
                    StartVLC();
                }
                else
                {
                    if (!vlcprocess.HasExited) vlcprocess.Kill();
                }
            }
            catch (Exception ex)
            {
                vlcprocess.Close();
                // A player that could not be started leaves the box unchecked, so that Channel never
                // asks a process that was not started whether it has exited.
                if (chkVLC.Checked)
                {
                    chkVLC.Checked = false;
                    MessageBox.Show(this, ex.Message);
                }
            }
        }
        /// <summary>
        /// Exited is raised off the UI thread, so the call is re-posted through Invoke before any
        /// control is touched.
        /// </summary>
        void VLCExited(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(VLCExited), sender, e);
                return;
            }
            if (isResetVLC)
            {
                StartVLC();
            }
            else
            {
                chkVLC.Checked = false;
            }
        }

        void StartVLC()
        {
            string addr = string.Empty;

            byte n1 = byte.Parse(mskMultiAddress.Text.Substring(0, 3));
            // Only a 224-239 first octet (top four bits 1110) counts as multicast; otherwise addr
            // stays empty and the player listens on all local addresses, "udp://@:port".
            if ((n1 & 0xf0) == 0xE0)//マルチキャストアドレス
            {
                addr = mskMultiAddress.Text;
            }

            string arg = setting.VLCOptions + " udp://@" + addr + ":" + nudVLCPort.Value.ToString();
            vlcprocess = Process.Start(setting.VLCPath, arg);
            vlcprocess.Exited += new EventHandler(VLCExited);
            vlcprocess.EnableRaisingEvents = true;
            isResetVLC = false;
        }

        /// <summary>
        /// Runs for the button being unchecked as well as the one being checked. The list is
        /// cleared each time, then refilled only for the checked mode, with disabled channels
        /// skipped and the first entry selected.
        /// </summary>
        private void SelectMode_CheckedChanged(object sender, EventArgs e)
        {
            cbxChannel.Items.Clear();

            RadioButton rab = (RadioButton)sender;
            if (rab.Checked)
            {
                Setting.ChannelModeEnum cm = (Setting.ChannelModeEnum)rab.Tag;
                foreach (Setting.ChannelData cd in setting.GetChannelList(cm))
                {
                    if (cd.Enable)
                        cbxChannel.Items.Add(cd);
                }
                if (cbxChannel.Items.Count > 0)
                    cbxChannel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Setting Text and Value in code raises no Validating or Validated, so the address check
        /// is called directly and the port is copied by hand.
        /// </summary>
        private void cbxTSUDP_SelectedIndexChanged(object sender, EventArgs e)
        {
            Setting.TSUDPData data = (Setting.TSUDPData)cbxTSUDP.Items[cbxTSUDP.SelectedIndex];
            mskAddress.Text = data.CommandAddress;
            nudPort.Value = data.CommandPort;
            mskAddress_Validating(mskAddress, new CancelEventArgs());
            udp.Port = data.CommandPort;

            mskMultiAddress.Text = data.MulticastAddress;
            nudVLCPort.Value = data.SendPort;

            RadioStateChange(rabWhite, data.SupportTypeFlags);
            RadioStateChange(rabBlackBS, data.SupportTypeFlags);
            RadioStateChange(rabBlackCS, data.SupportTypeFlags);
        }


        /// <summary>
        /// Enables a mode button only when all its bits are in the flags. With BSCS (6),
        /// terrestrial gives 6 &amp; 1 = 0 and is disabled, while BS gives 2 and stays enabled.
        /// Unchecking a disabled button empties the channel list through SelectMode_CheckedChanged.
        /// </summary>
        void RadioStateChange(RadioButton rab, Setting.ChannelModeEnum cmFlag)
        {
            Setting.ChannelModeEnum cm = (Setting.ChannelModeEnum)rab.Tag;
            if ((cmFlag & cm) != cm)
            {
                rab.Enabled = false;
                if (rab.Checked) rab.Checked = false;
            }
            else
            {
                rab.Enabled = true;
            }
        }
    }
}
