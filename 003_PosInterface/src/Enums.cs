namespace PosInterface
{
    public class Enums
    {
        /// <summary>
        /// Kind of transaction the terminal reports in its reply.
        /// </summary>
        public enum TransactionType
        {
            Sale
        }
    }
}
