using System;
using System.Text;
using PosInterface;
using Xunit;

namespace Tests
{
    public class PosInterfaceTests : IClassFixture<PosTerminalFixture>
    {
        private readonly PosTerminalFixture terminal;

        public PosInterfaceTests(PosTerminalFixture terminal)
        {
            this.terminal = terminal;
        }

        [Fact]
        public void LanPaymentIsApprovedWithAmountAndReferences()
        {
            IsendInfo sendInfo = new SendInfo();
            sendInfo.InitializeLANSend("127.0.0.1", terminal.Port);
            PaymentResult result = sendInfo.DoPayment(25000, "B-1", DateTime.Now);
            Assert.Equal(0, result.ErrorCode);
            Assert.Equal(25000, result.PaymentAmount);
            Assert.True(result.RRN > 0 && result.Stan > 0);
            Assert.Equal(123456, result.MerchantId);
            Assert.Equal(987, result.TerminalId);
        }

        [Fact]
        public void ZeroAmountIsDeclinedWithCodeAndMessage()
        {
            SendInfo sendInfo = new SendInfo();
            sendInfo.InitializeLANSend("127.0.0.1", terminal.Port);
            PaymentResult result = sendInfo.DoPayment(0, "B-2", DateTime.Now);
            Assert.NotEqual(0, result.ErrorCode);
            Assert.Equal("Invalid amount", result.ErrorMsg);
            Assert.Contains("declined", result.ToString());
        }

        [Fact]
        public void SerialPaymentIsApproved()
        {
            System.Diagnostics.Process example = terminal.Run("mono", Repo.Bin("PosPayment.exe") + " serial " + terminal.SerialPath + " 9600 4200 B-3");
            string printed = example.StandardOutput.ReadToEnd();
            example.WaitForExit();
            Assert.Contains("Sale approved: ErrorCode=0 ErrorMsg=Approved Amount=4200", printed);
        }

        [Fact]
        public void SetResultGathersAReplyInTwoChunks()
        {
            Beldeno.PcPosLibrary.BTLV reply = new Beldeno.PcPosLibrary.BTLV();
            foreach (string[] entry in new[] { new[] { "TT", "Sale" }, new[] { "EC", "0" }, new[] { "EM", "Approved" }, new[] { "AM", "900" },
                new[] { "RN", "77" }, new[] { "ST", "5" }, new[] { "DT", "2026/01/02 03:04:05" }, new[] { "MI", "1" }, new[] { "TI", "2" } })
                reply.AddEntry(entry[0], entry[1]);
            byte[] frame = SendInfo.Frame(reply);
            byte[] rest = new byte[frame.Length - 6];
            Array.Copy(frame, 6, rest, 0, rest.Length);

            Assert.True(SendInfo.SetResult(frame, 6));
            Assert.False(SendInfo.SetResult(rest, rest.Length));
            Assert.Equal("Sale approved: ErrorCode=0 ErrorMsg=Approved Amount=900 RRN=77 Stan=5 DateTime=2026/01/02 03:04:05 MerchantId=1 TerminalId=2",
                SendInfo.Result.ToString());
        }
    }
}
