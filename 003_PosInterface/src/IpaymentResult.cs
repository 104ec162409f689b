/*
 * Contract for a payment outcome: transaction type, error code and message, amount, RRN, Stan, a
 * date-time held as a string, merchant and terminal ids.
 */
namespace PosInterface
{
    public interface IpaymentResult
    {
        Enums.TransactionType TranType { get; set; }
        int ErrorCode { get; set; }
        string ErrorMsg { get; set; }
        long PaymentAmount { get; set; }
        long RRN { get; set; }
        long Stan { get; set; }
        string DateTime { get; set; }
        long MerchantId { get; set; }
        long TerminalId { get; set; }

        string ToString();
    }
}
