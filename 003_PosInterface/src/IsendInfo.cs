/*
 * Contract for sending a payment request over a serial port or a LAN endpoint, with settings given
 * as properties or through the Initialize methods.
 */
namespace PosInterface
{
    public interface IsendInfo
    {
        string SerialPortName { get; set; }
        int BaudRate { get; set; }
        string IpAdressStr { get; set; }
        int PortNumber { get; set; }

        PaymentResult DoPayment(long PaymentAmount, string BillNumber, System.DateTime Date);
        void InitializeSerialSend(string SerialPortName, int BaudRate);
        void InitializeLANSend(string IpAddressStr, int PortNumber);

    }
}
