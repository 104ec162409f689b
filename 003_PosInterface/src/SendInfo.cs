using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Beldeno.PcPosLibrary;
using PosInterface.SocketManager;

namespace PosInterface
{
    /// <summary>
    /// Sends a payment to the terminal and builds the PaymentResult from its reply.
    /// Messages are BTLV entries; a frame is four ASCII digits giving the byte count of the BTLV body
    /// (UTF-8) that follows, so SetResult knows when the reply is whole.
    /// Request tags: AM amount, BN bill number, DT date. Reply tags: TT TranType, EC ErrorCode,
    /// EM ErrorMsg, AM PaymentAmount, RN RRN, ST Stan, DT DateTime, MI MerchantId, TI TerminalId.
    /// </summary>
    public class SendInfo : IsendInfo
    {
        internal const string TagTranType = "TT", TagErrorCode = "EC", TagErrorMsg = "EM", TagAmount = "AM",
            TagRRN = "RN", TagStan = "ST", TagDateTime = "DT", TagMerchantId = "MI", TagTerminalId = "TI", TagBillNumber = "BN";
        internal const string DateFormat = "yyyy/MM/dd HH:mm:ss";
        private const int HeaderLength = 4;

        private static readonly MemoryStream Reply = new MemoryStream();
        /// <summary>
        /// The last whole reply gathered by SetResult.
        /// </summary>
        internal static PaymentResult Result;
        private bool isSerial;

        public string SerialPortName { get; set; }
        public int BaudRate { get; set; }
        public string IpAdressStr { get; set; }
        public int PortNumber { get; set; }

        public void InitializeSerialSend(string SerialPortName, int BaudRate)
        {
            this.SerialPortName = SerialPortName;
            this.BaudRate = BaudRate;
            isSerial = true;
        }

        public void InitializeLANSend(string IpAddressStr, int PortNumber)
        {
            IpAdressStr = IpAddressStr;
            this.PortNumber = PortNumber;
            isSerial = false;
        }

        public PaymentResult DoPayment(long PaymentAmount, string BillNumber, DateTime Date)
        {
            BTLV request = new BTLV();
            request.AddEntry(TagAmount, PaymentAmount.ToString());
            request.AddEntry(TagBillNumber, BillNumber);
            request.AddEntry(TagDateTime, Date.ToString(DateFormat));
            byte[] frame = Frame(request);
            Reply.SetLength(0);
            Result = null;
            if (isSerial)
            {
                using (SerialPort port = new SerialPort(SerialPortName, BaudRate))
                {
                    port.ReadTimeout = 60000;
                    port.Open();
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);
                    // DataReceived is not raised under Mono: read in a loop until the reply is whole.
                    byte[] buffer = new byte[10000];
                    while (SetResult(buffer, port.Read(buffer, 0, buffer.Length))) { }
                }
            }
            else
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    socket.Connect(IPAddress.Parse(IpAdressStr), PortNumber);
                    socket.Send(frame);
                    new SocketListener().StartReceiving(socket);
                }
            }
            if (Result == null) throw new IOException("The terminal's reply is not whole.");
            return Result;
        }

        /// <summary>
        /// Gathers the terminal's reply, which may come in several chunks. Returns true while more is
        /// expected, false once the reply is whole (or the link gave nothing).
        /// </summary>
        public static bool SetResult(byte[] message, int length)
        {
            if (message == null || length <= 0) return false;
            if (Result != null)
            {
                // A new reply begins once the previous one was whole.
                Reply.SetLength(0);
                Result = null;
            }
            Reply.Write(message, 0, length);
            string body = Body(Reply.GetBuffer(), (int)Reply.Length);
            if (body == null) return true;
            Dictionary<string, string> fields = Fields(body);
            Result = new PaymentResult
            {
                TranType = (Enums.TransactionType)Enum.Parse(typeof(Enums.TransactionType), fields[TagTranType]),
                ErrorCode = int.Parse(fields[TagErrorCode]),
                ErrorMsg = fields[TagErrorMsg],
                PaymentAmount = long.Parse(fields[TagAmount]),
                RRN = long.Parse(fields[TagRRN]),
                Stan = long.Parse(fields[TagStan]),
                DateTime = fields[TagDateTime],
                MerchantId = long.Parse(fields[TagMerchantId]),
                TerminalId = long.Parse(fields[TagTerminalId])
            };
            return false;
        }

        internal static byte[] Frame(BTLV message)
        {
            byte[] body = Encoding.UTF8.GetBytes(message.ToString());
            byte[] frame = new byte[HeaderLength + body.Length];
            Encoding.ASCII.GetBytes(body.Length.ToString().PadLeft(HeaderLength, '0')).CopyTo(frame, 0);
            body.CopyTo(frame, HeaderLength);
            return frame;
        }

        /// <summary>
        /// The BTLV body of a whole frame, or null while the frame is not whole.
        /// </summary>
        internal static string Body(byte[] data, int length)
        {
            if (length < HeaderLength) return null;
            int bodyLength = int.Parse(Encoding.ASCII.GetString(data, 0, HeaderLength));
            return length < HeaderLength + bodyLength ? null : Encoding.UTF8.GetString(data, HeaderLength, bodyLength);
        }

        /// <summary>
        /// Reads a BTLV body into tag/value pairs through BTLV.Open and its Print listing.
        /// </summary>
        internal static Dictionary<string, string> Fields(string body)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in new BTLV().Open(body).Print("").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each line reads: --TAG: [XY] Value: [value]
                int tagStart = line.IndexOf("TAG: [") + 6;
                int valueStart = line.IndexOf("] Value: [", tagStart) + 10;
                fields[line.Substring(tagStart, 2)] = line.Substring(valueStart, line.Length - valueStart - 1);
            }
            return fields;
        }
    }
}
