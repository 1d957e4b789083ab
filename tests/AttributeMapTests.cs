/*
 * checks the attribute maps: currency values stay XORed with EncryptoINT.Key in the dictionary and
 * in the protobuf form, OnValue reports old and new values before the store, and a missing key
 * goes to OnNotKey or throws.
 */
using System.Collections.Generic;
using ProtoBuf;
using SerializableClass;
using Xunit;

public class AttributeMapTests
{
    [Fact]
    public void CurrencyIsScrambledInMemoryAndInTheSave()
    {
        var currency = new CurrencyTypeMapInt();
        Assert.Throws<KeyNotFoundException>(() => currency[CurrencyType.Gem]);
        Assert.Equal(0, currency[CurrencyType.Gem]);
        currency[CurrencyType.Gem] = 100;
        var changes = new List<(CurrencyType, int, int)>();
        // subscribed after the 100 is stored, so only the next two stores are recorded; Gold was
        // absent, so its old value is 0.
        currency.OnValue += (key, oldValue, newValue) => changes.Add((key, oldValue, newValue));
        currency[CurrencyType.Gem] = 250;
        currency[CurrencyType.Gold] = 40;

        Assert.Equal(250, currency[CurrencyType.Gem]);
        Assert.Equal(40, currency[CurrencyType.Gold]);
        Assert.Equal(new[] { (CurrencyType.Gem, 100, 250), (CurrencyType.Gold, 0, 40) }, changes);
        // the raw dictionary holds 250 ^ Key, and the indexer XORs again, so since x ^ k ^ k is x
        // it reads 250.
        Assert.Equal(250 ^ (int)EncryptoINT.Key, ((Dictionary<CurrencyType, int>)currency)[CurrencyType.Gem]);
        var saved = Serializer.ChangeType<CurrencyTypeMapInt, Dictionary<CurrencyType, int>>(currency);
        Assert.Equal(250 ^ (int)EncryptoINT.Key, saved[CurrencyType.Gem]);
    }

    [Fact]
    public void OnValueSeesOldAndNewBeforeTheStoreAndNewKeysAreAdded()
    {
        var tokens = new AttributeMapInt { { "char01", 3 } };
        var seen = new List<(string, int, int, int)>();
        // the last item reads the map inside the handler: 3 for char01 shows the store comes after
        // the event, and -1 for char02 shows a new key isn't added yet.
        tokens.OnValue += (key, oldValue, newValue) => seen.Add((key, oldValue, newValue, tokens.ContainsKey(key) ? tokens[key] : -1));

        tokens["char01"] = 5;
        tokens["char02"] = 1;
        Assert.Equal(new[] { ("char01", 3, 5, 3), ("char02", 0, 1, -1) }, seen);
        Assert.Equal(5, tokens["char01"]);
        Assert.Equal(1, tokens["char02"]);
    }

    [Fact]
    public void MissingKeyGoesToOnNotKeyOrThrows()
    {
        var goals = new AttributeMapString();
        Assert.Throws<KeyNotFoundException>(() => goals["run1000"]);

        goals.OnNotKey += key => goals.Add(key, "0");
        Assert.Equal("0", goals["run1000"]);
    }
}
