// Stand-in for Unity's analytics (namespace UnityEngine.Analytics): prints each transaction.
namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
        {
            Debug.Log("Analytics transaction: " + productId + " " + amount + " " + currency);
        }
    }
}
