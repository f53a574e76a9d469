// Stand-in for the MobileAppTracking (MAT) SDK, an ad-attribution tracker: calls are accepted and nothing is sent.
using com.mobileapptracking;

public static class MATBinding
{
    public static void Init(string advertiserId, string conversionKey) { }

    public static void SetPackageName(string packageName) { }

    public static void MeasureSession() { }

    public static void MeasureAction(string eventName) { }

    public static void MeasureActionWithRefId(string eventName, string refId) { }

    public static void MeasureActionWithEventItems(string eventName, MATItem[] items, int eventItemCount, double revenue, string currency, string refId, int transactionState, string receipt, string receiptSignature) { }
}

namespace com.mobileapptracking
{
    // One purchased item of a measured event.
    public class MATItem
    {
        public string name;
        public double unitPrice;
        public int quantity;
        public double revenue;
    }
}
