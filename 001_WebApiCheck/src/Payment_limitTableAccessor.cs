/// <summary>
/// Reads a payment_limit row by key and returns id as string, and borderAge and paymentLimitYen as
/// float.
/// </summary>
public class Payment_limitTableAccessor : TableAccessorCore
{
    public Payment_limitTableAccessor()
    {
        reset("payment_limit.json", "payment_limit");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public float getBorderAge(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["borderAge"];
    }

    public float getPaymentLimitYen(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // A missing row gives 0f, which reads the same as a stored limit of 0.
        return (float)(double)map["paymentLimitYen"];
    }
}
