namespace PosInterface
{
    /// <summary>
    /// Outcome of one payment request, filled from the terminal's reply.
    /// </summary>
    public class PaymentResult : IpaymentResult
    {
        public Enums.TransactionType TranType { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMsg { get; set; }
        public long PaymentAmount { get; set; }
        public long RRN { get; set; }
        public long Stan { get; set; }
        public string DateTime { get; set; }
        public long MerchantId { get; set; }
        public long TerminalId { get; set; }

        /// <summary>
        /// ErrorCode 0 prints as approved and any other code as declined; the other values print as
        /// the terminal sent them.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}: ErrorCode={2} ErrorMsg={3} Amount={4} RRN={5} Stan={6} DateTime={7} MerchantId={8} TerminalId={9}",
                TranType, ErrorCode == 0 ? "approved" : "declined", ErrorCode, ErrorMsg, PaymentAmount, RRN, Stan, DateTime, MerchantId, TerminalId);
        }
    }
}
