/// <summary>
/// Reads a shopBanner row by key and returns bannerImageName as string and enable as bool; a
/// missing row gives string.Empty and false.
/// </summary>
public class ShopbannerTableAccessor : TableAccessorCore
{
    public ShopbannerTableAccessor()
    {
        // The file and table names keep the capital B, unlike the class name.
        reset("shopBanner.json", "shopBanner");
    }

    public string getBannerImageName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["bannerImageName"];
    }

    public bool getEnable(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return false;
        return (bool)map["enable"];
    }
}
