using System;
using Beldeno.PcPosLibrary;

namespace BtlvMessage
{
    /// <summary>
    /// Builds a BTLV message from the tag/value pairs on the command line, prints it, reads it back and prints the tree.
    /// Usage: BtlvMessage.exe TAG VALUE [TAG VALUE ...]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0 || args.Length % 2 != 0)
            {
                Console.WriteLine("Usage: BtlvMessage.exe TAG VALUE [TAG VALUE ...]");
                return 1;
            }
            BTLV message = new BTLV();
            for (int i = 0; i < args.Length; i += 2)
            {
                message.AddEntry(args[i], args[i + 1]);
            }
            Console.WriteLine("Message: " + message);
            Console.Write(new BTLV().Open(message.ToString()).Print(""));
            return 0;
        }
    }
}
