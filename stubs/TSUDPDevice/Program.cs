// Stand-in for the TS-over-UDP receiver device: listens on 127.0.0.1 on the UDP ports given on
// the command line and prints each TSUDP command that arrives, decoded from the 19-byte layout
// that UDPSender writes.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace TSUDPDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            Task.WaitAll(args.Select(a => Task.Run(() => Listen(int.Parse(a)))).ToArray());
        }

        static void Listen(int port)
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                Console.WriteLine("listening on 127.0.0.1:" + port);
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] d = udp.Receive(ref from);
                    if (d.Length < 17 || Encoding.ASCII.GetString(d, 0, 5) != "TSUDP")
                        Console.WriteLine("port " + port + ": not a command (" + d.Length + " bytes)");
                    else
                        Console.WriteLine("port " + port + ": command " + BitConverter.ToUInt32(d, 9)
                            + " value 0x" + BitConverter.ToUInt32(d, 13).ToString("X8"));
                }
            }
        }
    }
}
