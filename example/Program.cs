/*
 * builds one UserSaveData with every section filled, prints a goal change through the GoalValues
 * OnValue event, saves it with protobuf-net to the path given as the only argument, then reads
 * that file into a new object and prints its values, so a field that doesn't survive the round
 * trip shows in the output.
 */
using System;
using System.IO;
using ProtoBuf;
using SerializableClass;

/// <summary>
/// the game's part, in short: fill a save, watch a change, write it to a file and load it back
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // exactly one argument, the save path, is needed; anything else prints usage and exits
        // with 1.
        if (args.Length != 1)
        {
            Console.WriteLine("usage: dotnet run --project example -- <save file>");
            return 1;
        }

        var save = new UserSaveData
        {
            VersionIdentifier = 3,
            Player = new UserPlayerData { Currency = new CurrencyTypeMapInt(), SelectedCharID = "char01" },
            Character = new UserCharacterData
            {
                Unlocks = new AttributeMapBool { { "char01", true } },
                ParamLevels = new PlayerParameterTypeMapIntArr { { "char01", new[] { 1, 2, 0, 0, 1, 3 } } },
            },
            Mission = new UserMissionData { GoalValues = new AttributeMapString { { "run1000", "0" } } },
            Preference = new UserPreferenceData { LocaleIndex = 1, MusicOn = true, SoundOn = true },
        };
        // currency goes through the indexer, so the map holds each value XORed with
        // EncryptoINT.Key, as the tests check.
        save.Player.Currency[CurrencyType.Gem] = 30;
        save.Player.Currency[CurrencyType.Gold] = 1500;

        // the handler is added before the store below, so it prints goal run1000: 0 -> 420; a
        // store made before subscribing prints nothing.
        save.Mission.GoalValues.OnValue += (key, oldValue, newValue) =>
            Console.WriteLine("goal " + key + ": " + oldValue + " -> " + newValue);
        save.Mission.GoalValues["run1000"] = "420";

        // File.Create truncates an old save, and the stream is closed before the read below opens
        // the file.
        using (var file = File.Create(args[0]))
        {
            Serializer.Serialize(file, save);
        }
        UserSaveData loaded;
        using (var file = File.OpenRead(args[0]))
        {
            loaded = Serializer.Deserialize<UserSaveData>(file);
        }

        Console.WriteLine("version " + loaded.VersionIdentifier);
        // reading through the indexer XORs the key back out, giving 30 and 1500.
        Console.WriteLine("gem " + loaded.Player.Currency[CurrencyType.Gem] + ", gold " + loaded.Player.Currency[CurrencyType.Gold]);
        Console.WriteLine("selected " + loaded.Player.SelectedCharID + ", unlocked " + loaded.Character.Unlocks["char01"]
            + ", levels " + string.Join(",", loaded.Character.ParamLevels["char01"]));
        Console.WriteLine("goal run1000 " + loaded.Mission.GoalValues["run1000"]);
        Console.WriteLine("locale " + loaded.Preference.LocaleIndex + ", music " + loaded.Preference.MusicOn + ", sound " + loaded.Preference.SoundOn);
        return 0;
    }
}
