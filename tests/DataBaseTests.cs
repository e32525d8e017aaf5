/*
 * Tests the DataBase helpers, each against its own empty table: the constructor makes a temp
 * folder, points DataDirectory at it and runs schema.sql there. Each test adds Product rows and
 * checks what RetriveALL, remove and update report.
 */
using System;
using System.IO;
using WebMatrix.Data;
using Xunit;

public class DataBaseTests
{
    public DataBaseTests()
    {
        // xUnit builds a new instance for each test, so no rows carry over between tests.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        AppDomain.CurrentDomain.SetData("DataDirectory", dir + "/");
        Database.Open("mynewdb").Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
    }

    /// <summary>
    /// Fills every field with a distinct value so the round-trip test can tell the columns apart.
    /// </summary>
    static proddata Product(string name, string version)
    {
        return new proddata { name = name, price = "9", descrip = "d", version = version, img = "i.png", prod = "s.zip", thumb = "t.png" };
    }

    [Fact]
    public void AddThenListGivesBackEveryField()
    {
        Assert.True(DataBase.adddata(Product("a", "1")));
        proddata p = Assert.Single(DataBase.RetriveALL());
        Assert.Equal(new[] { "a", "9", "d", "1", "i.png", "s.zip", "t.png" },
            new[] { p.name, p.price, p.descrip, p.version, p.img, p.prod, p.thumb });
    }

    [Fact]
    public void RemoveDeletesEveryRowOfThatName()
    {
        DataBase.adddata(Product("a", "1"));
        DataBase.adddata(Product("a", "2"));
        DataBase.adddata(Product("b", "1"));
        Assert.True(DataBase.remove("a"));
        Assert.Equal("b", Assert.Single(DataBase.RetriveALL()).name);
    }

    [Fact]
    public void UpdateReplacesTheDetailsOfAName()
    {
        DataBase.adddata(Product("a", "1"));
        DataBase.adddata(Product("a", "2"));
        // Two rows share the name; afterwards only one row, with version 3, is expected.
        Assert.True(DataBase.update(Product("a", "3")));
        Assert.Equal("3", Assert.Single(DataBase.RetriveALL()).version);
    }

    [Fact]
    public void ListOfAnEmptyTableIsEmpty()
    {
        Assert.Empty(DataBase.RetriveALL());
    }

    [Fact]
    public void EachJobReportsFailureWithNoTable()
    {
        // Dropping the table makes every call fail; each must return false rather than throw.
        Database.Open("mynewdb").Execute("DROP TABLE sftdtl");
        Assert.False(DataBase.adddata(Product("a", "1")));
        Assert.False(DataBase.remove("a"));
        Assert.False(DataBase.update(Product("a", "1")));
    }
}
