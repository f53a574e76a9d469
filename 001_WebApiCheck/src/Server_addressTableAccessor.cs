/// <summary>
/// Returns the name, user_name and api_address text columns of a server_address row by key, or
/// string.Empty for each when the key has no row.
/// </summary>
public class Server_addressTableAccessor : TableAccessorCore
{
    public Server_addressTableAccessor()
    {
        reset("server_address.json", "server_address");
    }

    public string getName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["name"];
    }

    public string getUser_name(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["user_name"];
    }

    public string getApi_address(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        // The address is returned as stored; no URL check is done here.
        return (string)map["api_address"];
    }
}
