using DalvoTia;
using Xunit;

public class GlobalFunctionsTests
{
    [Fact]
    public void SplitsTemplateTagFieldsByTheirDelimiter()
    {
        // cls_MSExcel_VFP reads the fields of a report tag such as <TableName[n]> this way.
        var f = new cls_GlobalFunctions();
        Assert.Equal("b", f.FindSubstringInString("a,b,c", ",", 1));
        Assert.Equal("c", f.FindSubstringInString("a,b,c", ",", 2));
        Assert.Equal("", f.FindSubstringInString("a,b,c", ",", 3));
    }
}
