/*
 * Builds and sends one fixed 19-byte TSUDP command datagram. It holds the five ASCII bytes
 * "TSUDP", a 32-bit command number at offset 9 and a 32-bit value at offset 13, each in the
 * machine's byte order, and the other bytes stay zero. SetCommand overwrites the shared buffer in
 * place, and Send transmits it to the endpoint. The endpoint starts as IPAddress.None and port 0,
 * so its address and port must be set first.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace TSUDPCnt
{
    /// <summary>
    /// TSUDPコマンド送信器
    /// </summary>
    class UDPSender:IDisposable
    {
        public IPAddress IPAddress
        {
            get { return endpoint.Address; }
            set { endpoint.Address = value; }
        }
        public int Port
        {
            get { return endpoint.Port; }
            set { endpoint.Port = value; }
        }

        UdpClient udp = new UdpClient();
        IPEndPoint endpoint = new IPEndPoint(IPAddress.None, 0);
        byte[] buff = new byte[19];

        public UDPSender()
        {
            byte[] tsudp = Encoding.ASCII.GetBytes("TSUDP");
            Array.Copy(tsudp, buff, 5);
        }
        /// <summary>
        /// コマンド送信データ生成
        /// </summary>
        /// <param name="number"></param>
        /// <param name="value"></param>
        public void SetCommand(uint number, uint value)
        {
            byte[] d = BitConverter.GetBytes(number);
            Array.Copy(d, 0, buff, 9, 4);

            d = BitConverter.GetBytes(value);
            Array.Copy(d, 0, buff, 13, 4);
        }

        public void Send()
        {
            udp.Send(buff, buff.Length, endpoint);
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            udp.Close();
        }

        #endregion
    }
}
