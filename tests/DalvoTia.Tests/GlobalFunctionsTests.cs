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

    [Fact]
    public void HashesAPasswordLongerThanEightyCharacters()
    {
        // The login and user forms store and compare passwords by this hash.
        string password = "Длинная парольная фраза из нескольких слов, которую пользователь выбрал для входа";
        Assert.True(password.Length > 80);
        string hash = cls_App.GetHashString(password);
        Assert.Equal(80, hash.Length);
        Assert.NotEqual(hash, cls_App.GetHashString(password + "!"));
    }
}
