// Stand-in for the card terminal (a device, not here). It listens on a TCP port of 127.0.0.1 and on a
// serial port path, reads each framed BTLV request and answers it with a reply computed from that request:
// approved (error code 0) with the amount, an RRN and a Stan that count up, its merchant and terminal ids
// and the date-time; declined with a non-zero code and a message when the amount is not positive.
// Usage: PosTerminal.exe TCPPORT SERIALPATH MERCHANTID TERMINALID
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Beldeno.PcPosLibrary;
using PosInterface;

namespace PosTerminal
{
    public static class Program
    {
        private static long merchantId, terminalId, counter = 100000;

        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("Usage: PosTerminal.exe TCPPORT SERIALPATH MERCHANTID TERMINALID");
                return 1;
            }
            merchantId = long.Parse(args[2]);
            terminalId = long.Parse(args[3]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            SerialPort port = new SerialPort(args[1], 9600);
            port.Open();
            port.DiscardInBuffer();
            new Thread(() => ServeSerial(port)) { IsBackground = true }.Start();
            Console.WriteLine("Terminal ready on 127.0.0.1:" + args[0] + " and " + args[1]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Stream stream = client.GetStream();
                    byte[] reply = Answer(ReadRequest(buffer => stream.Read(buffer, 0, buffer.Length)));
                    stream.Write(reply, 0, reply.Length);
                }
            }
        }

        private static void ServeSerial(SerialPort port)
        {
            port.ReadTimeout = SerialPort.InfiniteTimeout;
            while (true)
            {
                byte[] reply = Answer(ReadRequest(buffer => port.Read(buffer, 0, buffer.Length)));
                port.Write(reply, 0, reply.Length);
            }
        }

        private static string ReadRequest(Func<byte[], int> read)
        {
            MemoryStream request = new MemoryStream();
            byte[] buffer = new byte[1024];
            string body;
            do
            {
                int count = read(buffer);
                if (count <= 0) throw new IOException("The link closed before the request was whole.");
                request.Write(buffer, 0, count);
                body = SendInfo.Body(request.GetBuffer(), (int)request.Length);
            } while (body == null);
            return body;
        }

        private static byte[] Answer(string requestBody)
        {
            Dictionary<string, string> request = SendInfo.Fields(requestBody);
            long amount = long.Parse(request[SendInfo.TagAmount]);
            bool approved = amount > 0;
            long number = approved ? Interlocked.Increment(ref counter) : 0;
            BTLV reply = new BTLV();
            reply.AddEntry(SendInfo.TagTranType, Enums.TransactionType.Sale.ToString());
            reply.AddEntry(SendInfo.TagErrorCode, approved ? "0" : "13");
            reply.AddEntry(SendInfo.TagErrorMsg, approved ? "Approved" : "Invalid amount");
            reply.AddEntry(SendInfo.TagAmount, amount.ToString());
            reply.AddEntry(SendInfo.TagRRN, (approved ? 700000000 + number : 0).ToString());
            reply.AddEntry(SendInfo.TagStan, number.ToString());
            reply.AddEntry(SendInfo.TagDateTime, DateTime.Now.ToString(SendInfo.DateFormat));
            reply.AddEntry(SendInfo.TagMerchantId, merchantId.ToString());
            reply.AddEntry(SendInfo.TagTerminalId, terminalId.ToString());
            Console.WriteLine("Bill " + request[SendInfo.TagBillNumber] + ": amount " + amount + (approved ? " approved" : " declined"));
            return SendInfo.Frame(reply);
        }
    }
}
