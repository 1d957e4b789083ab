/*
 * round-trips a save with every section and most fields set through protobuf-net DeepClone and
 * checks that each value comes back, once for each of three nametag ticks.
 */
using System.Collections.Generic;
using ProtoBuf;
using SerializableClass;
using Xunit;

public class UserSaveDataTests
{
    /// <summary>
    /// 0 is the long default, -1 is negative and 600000000 is large, so the tick is checked at each
    /// kind of value.
    /// </summary>
    [Theory]
    [InlineData(0L)]
    [InlineData(-1L)]
    [InlineData(600000000L)]
    public void EverySectionLoadsBackAsSaved(long nametagTick)
    {
        // the gem is set through the indexer, so the save holds it XORed with the key; reading 120
        // back after the load shows the scrambled value is kept and the indexer decodes it.
        var currency = new CurrencyTypeMapInt();
        currency[CurrencyType.Gem] = 120;
        var save = new UserSaveData
        {
            VersionIdentifier = 3,
            Player = new UserPlayerData
            {
                Currency = currency,
                SelectedCharID = "char02",
                TimeRelativeAttribute = new AttributeMapString { { "event", "20261214" } },
                StoredStartItemsWithGameTypes = new StoredStartItemTypeMapBool { { 1, new[] { true, false, true } } },
                HighScore = 9000,
                NametagViewADTimeTick = nametagTick,
            },
            Character = new UserCharacterData
            {
                ParamLevels = new PlayerParameterTypeMapIntArr { { "char02", new[] { 1, 0, 2, 3, 0, 5 } } },
                Unlocks = new AttributeMapBool { { "char02", true } },
                OwnedTokens = new AttributeMapInt { { "char02", 7 } },
            },
            Mission = new UserMissionData
            {
                GoalValues = new AttributeMapString { { "run1000", "420" } },
                Completed = new AttributeMapBool { { "run1000", false } },
                DailyRandomLimits = new List<string> { "m3", "m9" },
            },
            Preference = new UserPreferenceData { LocaleIndex = 2, MusicOn = true },
        };

        // DeepClone serializes into memory and deserializes into a new object, the same path as
        // saving a file and loading it.
        var loaded = Serializer.DeepClone(save);

        Assert.Equal(3, loaded.VersionIdentifier);
        Assert.Equal(120, loaded.Player.Currency[CurrencyType.Gem]);
        Assert.Equal("char02", loaded.Player.SelectedCharID);
        Assert.Equal("20261214", loaded.Player.TimeRelativeAttribute["event"]);
        // Assert.Equal compares the arrays element by element, so contents and order must survive,
        // not only the length.
        Assert.Equal(new[] { true, false, true }, loaded.Player.StoredStartItemsWithGameTypes[1]);
        Assert.Equal(9000, loaded.Player.HighScore);
        Assert.Equal(nametagTick, loaded.Player.NametagViewADTimeTick);
        Assert.Equal(new[] { 1, 0, 2, 3, 0, 5 }, loaded.Character.ParamLevels["char02"]);
        Assert.True(loaded.Character.Unlocks["char02"]);
        Assert.Equal(7, loaded.Character.OwnedTokens["char02"]);
        Assert.Equal("420", loaded.Mission.GoalValues["run1000"]);
        // false is the bool default, so this checks that a map entry holding a default value is
        // still there after the load.
        Assert.False(loaded.Mission.Completed["run1000"]);
        Assert.Equal(new[] { "m3", "m9" }, loaded.Mission.DailyRandomLimits);
        Assert.Equal(2, loaded.Preference.LocaleIndex);
        Assert.True(loaded.Preference.MusicOn);
    }
}
