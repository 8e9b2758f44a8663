/*
 * Holds the settings that XmlSerializer reads from TSUDPCnt.xml: the player path and options, the
 * channel list and the TSUDP sender list. Property setters run during deserialization, so
 * environment variables in paths are expanded and addresses are zero-padded for the masked text
 * boxes as the file is read. GetChannelList filters channels by mode for the form, and each
 * ChannelData supplies the command number and 32-bit value that the form sends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace TSUDPCnt
{
    /// <summary>
    /// 設定データ
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// VLCのパス
        /// </summary>
        string _VLCPath;
        /// <summary>
        /// Expands variables such as %ProgramFiles% when the value is assigned, so the getter
        /// returns a ready path.
        /// </summary>
        public string VLCPath
        {
            get { return _VLCPath; }
            set { _VLCPath = Environment.ExpandEnvironmentVariables(value); }
        }
        /// <summary>
        /// BSCS.iniのパス
        /// </summary>
        string _BSCSiniPath;  
        public string BSCSiniPath
        {
            get { return _BSCSiniPath; }
            set { _BSCSiniPath = Environment.ExpandEnvironmentVariables(value); }
        }

        /// <summary>
        /// VLCのオプション
        /// </summary>
        public string VLCOptions;

        /// <summary>
        /// チャンネルリスト
        /// </summary>
        public ChannelData[] ChannelDatas;

        /// <summary>
        /// TSUDP情報リスト
        /// </summary>
        public TSUDPData[] TSUDPDatas;

        /// <summary>
        /// このクラスの読み込み
        /// </summary>
        public static Setting Load()
        {
            // The file is opened by a relative name, so it is looked up in the current working
            // directory.
            XmlSerializer xmlSerializer =
                new XmlSerializer(typeof(Setting), new Type[] { typeof(ChannelData), typeof(TSUDPData) });

            using (StreamReader streamReader = new StreamReader("TSUDPCnt.xml"))
            {
                return (Setting)xmlSerializer.Deserialize(streamReader);
            }
        }

        /// <summary>
        /// 具体的なチャンネルデータリストの取得
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public IEnumerable GetChannelList(ChannelModeEnum cm)
        {
            // Evaluated lazily and matched by equality, so a channel whose mode is a combined
            // value such as BSCS matches neither BS nor CS.
            foreach (ChannelData ch in ChannelDatas)
            {
                if (ch.ChannelMode == cm) yield return ch;
            }
        }

        /// <summary>
        /// チャンネル情報
        /// </summary>
        public class ChannelData
        {
            /// <summary>
            /// 表示名
            /// </summary>
            public string Name;

            /// <summary>
            /// チューナ切替値
            /// </summary>
            public ushort Value1;
            public ushort Value2;
            public override string ToString()
            {
                return Name;
            }
            /// <summary>
            /// Value1 fills the upper 16 bits and Value2 the lower ones. For example, Value1 1 and
            /// Value2 16 give 0x00010010, which is 65552.
            /// </summary>
            public virtual uint Value
            {
                get
                {
                    return ((uint)Value1 << 16) | Value2;
                }
            }
            /// <summary>
            /// ラジオボタンで設定できるようにビットフラグ
            /// </summary>
            ChannelModeEnum _ChannelModeEnum;
            /// <summary>
            /// チャンネル種別
            /// </summary>
            public ChannelModeEnum ChannelMode
            {
                get { return _ChannelModeEnum; }
                set { _ChannelModeEnum = value; }
            }
            /// <summary>
            /// 他データのモードを見てコマンド番号を返す
            /// </summary>
            public uint ChannelChangeCommandNumber
            {
                get
                {
                    // Terrestrial and BS share command 2, CS uses 4, and any other mode gives 0.
                    switch (ChannelMode)
                    {
                        case ChannelModeEnum.TERRESTRIAL:
                        case ChannelModeEnum.BS:
                            return 2;
                        case ChannelModeEnum.CS:
                            return 4;
                        default:
                            return 0;
                    }
                }
            }
            /// <summary>
            /// リストに表示させるかどうか
            /// </summary>
            public bool Enable;
        }

        /// <summary>
        /// モード
        /// </summary>
        public enum ChannelModeEnum : uint
        {
            /// <summary>
            /// The values are bit flags, so a sender's SupportTypeFlags can combine modes; BSCS is
            /// BS | CS.
            /// </summary>
            UNKNOWN = 0,
            TERRESTRIAL = 1,
            BS = 2,
            CS = 4,
            BSCS = 6   
        }

        /// <summary>
        /// TSUDP情報
        /// </summary>
        public class TSUDPData
        {
            /// <summary>
            /// 表示名
            /// </summary>
            public string Name = string.Empty;
            /// <summary>
            /// Holds a combination of ChannelModeEnum bits. The form disables each mode button
            /// whose bit is missing.
            /// </summary>
            public ChannelModeEnum SupportTypeFlags;
            /// <summary>
            /// TSUDPコマンド送信先アドレスとポート
            /// </summary>
            string _CommandAddress;
            public string CommandAddress
            {
                get { return _CommandAddress; }
                set { _CommandAddress = ForMaskText(value); }
            }
            public ushort CommandPort;

            /// <summary>
            /// マルチキャストアドレスとポート
            /// </summary>
            string _MulticastAddress;
            public string MulticastAddress
            {
                get { return _MulticastAddress; }
                set { _MulticastAddress = ForMaskText(value); }
            }
            public ushort SendPort;

            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Mask付きテキストボックス用に0パディングして返す
            /// </summary>
            /// <param name="addr"></param>
            /// <returns></returns>
            string ForMaskText(string addr)
            {
                string noaddr = "000.000.000.000";
                string result = string.Empty;
                foreach (string adr in addr.Split('.'))
                {
                    result += ("000" + adr).Substring(adr.Length, 3);
                    result += ".";
                }
                if (result.Length == 16) noaddr = result.Substring(0, 15);

                return noaddr;
            }
        }
    }
}
