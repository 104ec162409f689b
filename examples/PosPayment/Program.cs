using System;
using PosInterface;

namespace PosPayment
{
    /// <summary>
    /// Pays through the card terminal and prints the PaymentResult.
    /// Usage: PosPayment lan HOST PORT AMOUNT BILL | PosPayment serial PORTPATH BAUD AMOUNT BILL
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 5 || (args[0] != "lan" && args[0] != "serial"))
            {
                Console.WriteLine("Usage: PosPayment lan HOST PORT AMOUNT BILL | PosPayment serial PORTPATH BAUD AMOUNT BILL");
                return 1;
            }
            IsendInfo sendInfo = new SendInfo();
            if (args[0] == "lan")
                sendInfo.InitializeLANSend(args[1], int.Parse(args[2]));
            else
                sendInfo.InitializeSerialSend(args[1], int.Parse(args[2]));
            Console.WriteLine(sendInfo.DoPayment(long.Parse(args[3]), args[4], DateTime.Now));
            return 0;
        }
    }
}
