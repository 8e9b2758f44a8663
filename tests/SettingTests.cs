/*
 * Checks two rules of Setting. The address setters pad each octet to three digits, and input that
 * is not four parts becomes all zeros. The channel command number follows the mode: 2 for
 * terrestrial and BS, 4 for CS and 0 for BSCS.
 */
using Xunit;

namespace TSUDPCnt.Tests
{
    public class SettingTests
    {
        [Fact]
        public void Address_setters_pad_to_the_masked_form()
        {
            Setting.TSUDPData data = new Setting.TSUDPData();
            data.CommandAddress = "1.2.3.4";
            data.MulticastAddress = "239.0.0.10";
            Assert.Equal("001.002.003.004", data.CommandAddress);
            Assert.Equal("239.000.000.010", data.MulticastAddress);

            // Three parts do not form an address, so the stored value falls back to all zeros
            // rather than to a partly padded string.
            data.CommandAddress = "1.2.3";
            Assert.Equal("000.000.000.000", data.CommandAddress);
        }

        [Fact]
        public void Channel_change_command_number_follows_the_mode()
        {
            Setting.ChannelData ch = new Setting.ChannelData();
            ch.ChannelMode = Setting.ChannelModeEnum.TERRESTRIAL;
            Assert.Equal(2u, ch.ChannelChangeCommandNumber);
            ch.ChannelMode = Setting.ChannelModeEnum.BS;
            Assert.Equal(2u, ch.ChannelChangeCommandNumber);
            ch.ChannelMode = Setting.ChannelModeEnum.CS;
            Assert.Equal(4u, ch.ChannelChangeCommandNumber);
            ch.ChannelMode = Setting.ChannelModeEnum.BSCS;
            Assert.Equal(0u, ch.ChannelChangeCommandNumber);
        }
    }
}
