using Xunit;

// The parameter tables every accessor reads: JSON from the table server packed by TableResources and
// JsonToTable, then read back through a ParameterTable.Handle by section, row and column.
public class ParameterTableTests
{
    const string json =
        "{\"defines\":{\"max_level\":{\"value\":30,\"name\":\"cap\",\"on\":true}," +
        "\"rate\":{\"value\":2.9,\"list\":[4,5,6]}}}";

    [Fact]
    public void PackedTableReadsBackByRowAndColumn()
    {
        var handle = new ParameterTable.Handle(TableResources.convertJsonToMessagePack(json));
        var table = (ParameterTable.Map)handle.getTable("defines");
        Assert.Equal(2, table.Count);
        Assert.Contains("max_level", handle.Keys);

        ParameterTable.Value v;
        Assert.True(table.TryGetValue("max_level", out v));
        var row = (ParameterTable.Map)v;
        Assert.Equal(30, TableAccessorCore.getIntFromMap(row, "value"));
        Assert.Equal("cap", (string)row["name"]);
        Assert.True((bool)row["on"]);

        Assert.True(table.TryGetValue("rate", out v));
        var rate = (ParameterTable.Map)v;
        // Whole numbers are truncated toward zero, as the accessors' getInt says.
        Assert.Equal(2, TableAccessorCore.getIntFromMap(rate, "value"));
        Assert.False(table.TryGetValue("missing", out v));
        handle.release();
    }
}
