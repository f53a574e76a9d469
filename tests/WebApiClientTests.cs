using System;
using UnityEngine;
using Xunit;

// The web API's encrypted parameters: what WebApiClient encrypts for the server it reads back.
[Collection("engine")]
public class WebApiClientTests
{
    [Fact]
    public void AuthDataDecryptsToTheSession()
    {
        EngineLoop.Reset();
        WebApiClient client = new GameObject("api").AddComponent<WebApiClient>();
        client.SessionId = "s-" + new string('x', 40);

        string param = client.createAuthDataParam();
        Assert.StartsWith("data=", param);
        string json = client.decodeDataAes256(Uri.UnescapeDataString(param.Substring(5)));

        var data = (System.Collections.Hashtable)MiniJSON.JsonDecode(json);
        Assert.Equal(client.SessionId, data["sid"]);
    }
}
