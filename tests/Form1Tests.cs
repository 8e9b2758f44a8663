/*
 * Drives Form1 through its controls and checks two kinds of output: UDP datagrams caught on
 * loopback at the receivers' command ports, and player processes found by scanning /proc. xUnit
 * builds a new instance of this class for every test, so each test gets a fresh settings load and
 * a newly shown form, and disposes it afterwards. The expected values come from the same settings
 * file the form reads. That file must therefore list at least two receivers and two enabled
 * terrestrial channels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share the receivers' ports, the player and Mono's single UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TSUDPCnt.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly Setting setting;
        readonly Form1 form;

        public Form1Tests()
        {
            // The shipped settings file, copied beside the test assembly by the build.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            setting = Setting.Load();
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            // Unchecking VLC is what ends the player in the VLC test, so it is done here before
            // disposal to keep players from outliving a test.
            Get<CheckBox>("chkVLC").Checked = false;
            form.Dispose();
        }

        T Get<T>(string name) where T : Control
        {
            // The string indexer searches only the form's direct children by Name. A missing name
            // yields null, and a control of another type makes the cast throw.
            return (T)form.Controls[name];
        }

        /// <summary>The datagram that the action sends to 127.0.0.1 on the port.</summary>
        static byte[] Receive(int port, Action action)
        {
            // The socket is bound before the action runs, so the datagram that the action sends
            // cannot arrive with no listener. If another socket already holds the port, this
            // throws.
            using (UdpClient receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                // If nothing arrives within the timeout, Receive throws SocketException, so the
                // test fails instead of hanging.
                receiver.Client.ReceiveTimeout = 5000;
                action();
                IPEndPoint from = null;
                return receiver.Receive(ref from);
            }
        }

        static string[] Names(ComboBox cbx)
        {
            return cbx.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        string[] EnabledChannels(Setting.ChannelModeEnum cm)
        {
            // Kept in settings order with disabled channels dropped, to match the order the combo
            // box is compared in.
            return setting.ChannelDatas.Where(c => c.ChannelMode == cm && c.Enable).Select(c => c.Name).ToArray();
        }

        /// <summary>Process ids and command lines of the running player stand-ins.</summary>
        static Dictionary<int, string> Players()
        {
            Dictionary<int, string> players = new Dictionary<int, string>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                // Only the numeric entries under /proc are processes.
                if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                string cmdline;
                // The arguments in cmdline are separated by NUL characters, so they are joined
                // with spaces. A process that exits between the listing and the read raises
                // IOException and is skipped.
                try { cmdline = File.ReadAllText(dir + "/cmdline").Replace('\0', ' ').Trim(); }
                catch (IOException) { continue; }
                if (cmdline.Contains("stubs/vlc")) players[pid] = cmdline;
            }
            return players;
        }

        /// <summary>Pumps the form's messages until the condition holds or five seconds pass.</summary>
        static bool PumpUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                // Lets the form handle its queued messages while the test waits on an outside
                // process.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more, so a change that lands on the last pass still
            // counts.
            return condition();
        }

        [Fact]
        public void Opening_lists_the_receivers_and_fills_the_boxes_from_the_first()
        {
            Setting.TSUDPData first = setting.TSUDPDatas[0];
            ComboBox cbxTSUDP = Get<ComboBox>("cbxTSUDP");
            Assert.Equal(setting.TSUDPDatas.Select(d => d.Name), Names(cbxTSUDP));
            Assert.Equal(0, cbxTSUDP.SelectedIndex);
            // The masked box shows each octet padded to three digits, as Setting's address setters
            // produce.
            Assert.Equal("127.000.000.001", Get<MaskedTextBox>("mskAddress").Text);
            Assert.Equal(first.CommandPort, Get<NumericUpDown>("nudPort").Value);
            Assert.Equal("239.000.000.001", Get<MaskedTextBox>("mskMultiAddress").Text);
            Assert.Equal(first.SendPort, Get<NumericUpDown>("nudVLCPort").Value);
            Assert.True(Get<RadioButton>("rabWhite").Checked);
            Assert.Equal(EnabledChannels(Setting.ChannelModeEnum.TERRESTRIAL), Names(Get<ComboBox>("cbxChannel")));
        }

        [Fact]
        public void Choosing_the_BSCS_receiver_takes_its_addresses_and_modes()
        {
            Setting.TSUDPData second = setting.TSUDPDatas[1];
            Get<ComboBox>("cbxTSUDP").SelectedIndex = 1;

            Assert.Equal(second.CommandPort, Get<NumericUpDown>("nudPort").Value);
            Assert.Equal("239.000.000.002", Get<MaskedTextBox>("mskMultiAddress").Text);
            Assert.Equal(second.SendPort, Get<NumericUpDown>("nudVLCPort").Value);
            RadioButton rabWhite = Get<RadioButton>("rabWhite");
            Assert.False(rabWhite.Enabled);
            Assert.False(rabWhite.Checked);
            Assert.True(Get<RadioButton>("rabBlackBS").Enabled);
            Assert.True(Get<RadioButton>("rabBlackCS").Enabled);
            // Command 1 arriving on the second receiver's port shows that changing the selection
            // also moved the sender's target.
            Assert.Equal(1u, BitConverter.ToUInt32(Receive(second.CommandPort, Get<Button>("btnOnOff").PerformClick), 9));
        }

        [Fact]
        public void A_port_edited_by_hand_reaches_the_sender()
        {
            int port = setting.TSUDPDatas[1].CommandPort;
            Get<NumericUpDown>("nudPort").Value = port;
            // Validation commits the typed value to the form before the click.
            Assert.True(form.ValidateChildren());

            Assert.Equal(1u, BitConverter.ToUInt32(Receive(port, Get<Button>("btnOnOff").PerformClick), 9));
        }

        [Fact]
        public void OnOff_sends_command_1_with_the_checkbox_as_value()
        {
            int port = setting.TSUDPDatas[0].CommandPort;
            Button btnOnOff = Get<Button>("btnOnOff");

            byte[] off = Receive(port, btnOnOff.PerformClick);
            Get<CheckBox>("chkOnOff").Checked = true;
            byte[] on = Receive(port, btnOnOff.PerformClick);

            Assert.Equal(19, off.Length);
            Assert.Equal("TSUDP", System.Text.Encoding.ASCII.GetString(off, 0, 5));
            // Bytes 9 and 13 hold the command number and the value. With the box unchecked, the
            // value is 0.
            Assert.Equal(new uint[] { 1, 0 }, new[] { BitConverter.ToUInt32(off, 9), BitConverter.ToUInt32(off, 13) });
            Assert.Equal(new uint[] { 1, 1 }, new[] { BitConverter.ToUInt32(on, 9), BitConverter.ToUInt32(on, 13) });
        }

        [Fact]
        public void Mode_buttons_list_the_enabled_channels_of_their_mode()
        {
            Get<ComboBox>("cbxTSUDP").SelectedIndex = 1;
            ComboBox cbxChannel = Get<ComboBox>("cbxChannel");

            Get<RadioButton>("rabBlackBS").Checked = true;
            Assert.Equal(EnabledChannels(Setting.ChannelModeEnum.BS), Names(cbxChannel));
            Get<RadioButton>("rabBlackCS").Checked = true;
            Assert.Equal(EnabledChannels(Setting.ChannelModeEnum.CS), Names(cbxChannel));
        }

        [Fact]
        public void Channel_sends_the_command_of_its_mode_with_its_value()
        {
            Button btnChannel = Get<Button>("btnChannel");
            ComboBox cbxChannel = Get<ComboBox>("cbxChannel");
            // Index 1 needs at least two enabled terrestrial channels.
            cbxChannel.SelectedIndex = 1;
            Setting.ChannelData terrestrial = (Setting.ChannelData)cbxChannel.SelectedItem;
            byte[] d = Receive(setting.TSUDPDatas[0].CommandPort, btnChannel.PerformClick);
            Assert.Equal(2u, BitConverter.ToUInt32(d, 9));
            // Value1 fills the high 16 bits and Value2 the low ones. For example, Value1 = 3 and
            // Value2 = 5 give 0x00030005.
            Assert.Equal(((uint)terrestrial.Value1 << 16) | terrestrial.Value2, BitConverter.ToUInt32(d, 13));

            Get<ComboBox>("cbxTSUDP").SelectedIndex = 1;
            Get<RadioButton>("rabBlackCS").Checked = true;
            Setting.ChannelData cs = (Setting.ChannelData)cbxChannel.SelectedItem;
            d = Receive(setting.TSUDPDatas[1].CommandPort, btnChannel.PerformClick);
            // A CS channel uses command 4, while terrestrial uses 2, matching
            // ChannelChangeCommandNumber.
            Assert.Equal(4u, BitConverter.ToUInt32(d, 9));
            Assert.Equal(((uint)cs.Value1 << 16) | cs.Value2, BitConverter.ToUInt32(d, 13));
        }

        [Fact]
        public void VLC_starts_the_player_on_the_stream_restarts_it_on_a_channel_and_ends_it()
        {
            CheckBox chkVLC = Get<CheckBox>("chkVLC");
            chkVLC.Checked = true;
            Assert.True(PumpUntil(() => Players().Count == 1));
            KeyValuePair<int, string> player = Players().Single();
            Assert.Contains(setting.VLCOptions, player.Value);
            Assert.EndsWith(" udp://@239.000.000.001:" + setting.TSUDPDatas[0].SendPort, player.Value);

            Get<Button>("btnChannel").PerformClick();
            // A restart means a new process id appears and the old one is gone. The box stays
            // checked throughout.
            Assert.True(PumpUntil(() => Players().Keys.Any(pid => pid != player.Key) && !Players().ContainsKey(player.Key)));
            Assert.True(chkVLC.Checked);

            chkVLC.Checked = false;
            Assert.True(PumpUntil(() => Players().Count == 0));
        }

        [Fact]
        public void A_player_that_cannot_start_unchecks_VLC_and_Channel_still_sends()
        {
            // The form holds its own Setting instance, so the player path is changed there through
            // reflection on the private field.
            Setting formSetting = (Setting)typeof(Form1).GetField("setting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            formSetting.VLCPath = "/nonexistent/vlc";
            // Closes the message box that tells of the failure.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray()) f.Close(); };
            closer.Start();
            CheckBox chkVLC = Get<CheckBox>("chkVLC");
            // This call blocks until the failure message box is closed.
            chkVLC.Checked = true;
            closer.Stop();

            Assert.False(chkVLC.Checked);
            // Command 2 still arrives, so a failed player start leaves channel sending intact.
            Assert.Equal(2u, BitConverter.ToUInt32(Receive(setting.TSUDPDatas[0].CommandPort, Get<Button>("btnChannel").PerformClick), 9));
        }

        [Fact]
        public void A_player_that_ends_by_itself_unchecks_VLC()
        {
            CheckBox chkVLC = Get<CheckBox>("chkVLC");
            chkVLC.Checked = true;
            Assert.True(PumpUntil(() => Players().Count == 1));

            // The player is killed from outside the form, and the form must notice its exit on its
            // own.
            Process.GetProcessById(Players().Keys.Single()).Kill();
            Assert.True(PumpUntil(() => !chkVLC.Checked));
        }
    }
}
