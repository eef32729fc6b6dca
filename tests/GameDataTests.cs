/*
 * These tests check two things: that the data list loader hands back the asset stored under an
 * address only while the application is playing, and that a game database answers lookups, counts
 * and replacements from the private raw list it is given by reflection. Item is the data type
 * under test, and it is keyed by its id.
 */
using System.Reflection;
using SF;
using Undying;
using Undying.GameData;
using UnityEngine;
using Xunit;

public class Item : IGameData
{
    public string id;

    public override string GetId()
    {
        return id;
    }
}

public class ItemDatabase : GameDatabase<Item>
{
}

public class GameDataTests
{
    [Fact]
    public void DataListLoadGivesTheListAtItsAddressWhilePlaying()
    {
        var list = new SDataList();
        PureSingleton<SAssetsManager>.Instance.assets["items"] = list;
        Assert.Null(DataListLoader.DataListLoad("items"));
        // The null check has to come before this line, because isPlaying is static and stays true
        // for later code.
        Application.isPlaying = true;
        Assert.Same(list, DataListLoader.DataListLoad("items"));
    }

    [Fact]
    public void DatabaseKeepsTheItemsOfItsRawDatasById()
    {
        var a = new Item { id = "a" };
        var b = new Item { id = "b" };
        var list = new SDataList();
        // The plain ScriptableObject is not an Item, so it is left out, and Count comes to 2
        // rather than 3.
        list.rows.AddRange(new Object[] { a, b, new ScriptableObject() });
        // A fresh database with the same list is built for each assertion, so no lookup depends on
        // a lookup made before it.
        ItemDatabase Database()
        {
            var database = new ItemDatabase();
            typeof(GameDatabase<Item>).GetField("rawDatas", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(database, list);
            return database;
        }
        Assert.True(Database().TryGetData("b", out var found) && found == b);
        Assert.True(Database().CheckContainData("a"));
        Assert.Equal(2, Database().Count);
        Assert.Equal(new[] { a, b }, Database().GetAllData());
        var database = Database();
        Assert.Same(a, database.GetData("a"));
        Assert.Null(database.GetData("c"));
        var newA = new Item { id = "a" };
        // newA has the same id as a, so it takes a's place in the first slot instead of being
        // added as a third item.
        database.AddData(newA);
        Assert.Equal(new[] { newA, b }, database.GetAllData());
    }
}
