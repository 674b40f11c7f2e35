/*
 * Exercises DataBuilder through Save and Load helpers over in-memory streams: fixed output bytes,
 * round trips for each data type, repeated, unknown and null data, merging into existing objects,
 * cloning and rejection of types outside the model. Many checks compare saved bytes to judge whole
 * trees equal field by field.
 */
using Data;
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class DataBuilderTests
{
	private static readonly DataBuilder model = new DataBuilder();

	private static byte[] Save(object obj)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			model.Serialize(stream, obj);
			return stream.ToArray();
		}
	}

	/// <summary>
	/// A non-null existing object is handed to Deserialize to be merged into; the default null asks
	/// for a fresh object.
	/// </summary>
	private static T Load<T>(byte[] bytes, T existing = null) where T : class
	{
		return (T)model.Deserialize(new MemoryStream(bytes), existing, typeof(T));
	}

	/// <summary>
	/// Gives every member its own value, and every array two entries, so a member saved or
	/// loaded under the wrong field changes the bytes.
	/// </summary>
	private static object Filled(Type type)
	{
		object obj = Activator.CreateInstance(type);
		int n = 0;
		foreach (FieldInfo field in type.GetFields())
		{
			n++;
			Type element = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
			// n numbers the fields in GetFields order and becomes the value: for n = 3 an int gets
			// 3, a bool false, a float 3.5 and a string "s3", while any other type is filled
			// recursively.
			Func<int, object> value = i => element == typeof(int) ? i : element == typeof(bool) ? i % 2 == 0 : element == typeof(float) ? i + 0.5f : element == typeof(string) ? "s" + i : Filled(element);
			if (!field.FieldType.IsArray)
			{
				field.SetValue(obj, value(n));
				continue;
			}
			Array array = Array.CreateInstance(element, 2);
			array.SetValue(value(n), 0);
			// The second entry uses n + 1001, so for n = 3 an int array holds 3 and 1004 and its
			// two entries differ.
			array.SetValue(value(n + 1001), 1);
			field.SetValue(obj, array);
		}
		return obj;
	}

	private class SubLevel : Level
	{
	}

	private class Unknown
	{
	}

	[Fact]
	public void SaveWritesFixedFieldNumbersAndWireTypesAndLeavesDefaultsOut()
	{
		// allowedMoves 0 and isTimerGame false are set explicitly, to check that values equal to
		// their default are left out just like unset ones.
		Root root = new Root
		{
			gameData = new GameData { key = "g" },
			themes = new Theme[] { new Theme { key = "t", levels = new Level[] { new Level { key = "l" } }, episodes = new Episode[] { new Episode { Index = 1 } } } },
			questLevels = new QuestLevel[] { new QuestLevel { Number = 2, level = new Level { panels = new int[] { 1, 2 }, givenTime = 1.5f, allowedMoves = 0, isTimerGame = false, treasureSpawnColumn = new int[] { 3 } } } },
			questTheme = new Theme { isHardcore = true }
		};
		// Fixed expected bytes mean a changed field number or encoding fails here even if round
		// trips still pass.
		Assert.Equal(Convert.FromHexString(
			"0A030A0167" +
			"120C" + "0A0174" + "42030A016C" + "4A021001" +
			"1A11" + "3802" + "420D" + "10011002" + "9D010000C03F" + "A80603" +
			"22022001"), Save(root));
	}

	[Theory]
	[InlineData(typeof(Root))]
	[InlineData(typeof(Episode))]
	[InlineData(typeof(GameData))]
	[InlineData(typeof(Level))]
	[InlineData(typeof(QuestLevel))]
	[InlineData(typeof(Theme))]
	public void LoadGivesNewObjectsHoldingWhatWasSaved(Type type)
	{
		object saved = Filled(type);
		byte[] bytes = Save(saved);
		object loaded = model.Deserialize(new MemoryStream(bytes), null, type);
		Assert.IsType(type, loaded);
		Assert.NotSame(saved, loaded);
		// Filled gives each field a distinct value, so equal bytes mean every field survived the
		// round trip.
		Assert.Equal(bytes, Save(loaded));
	}

	[Fact]
	public void LoadReadsPackedRepeatedFieldsAndAppendsUnpackedOnes()
	{
		// Entries read later for the same field are appended after earlier ones rather than
		// replacing them.
		Level level = Load<Level>(Convert.FromHexString("1203010203" + "1004" + "42020100" + "AA060105"));
		Assert.Equal(new int[] { 1, 2, 3, 4 }, level.panels);
		Assert.Equal(new bool[] { true, false }, level.startPieces);
		Assert.Equal(new int[] { 5 }, level.treasureSpawnColumn);
	}

	[Fact]
	public void LoadSkipsUnknownFields()
	{
		// Undefined field numbers must be stepped over so that the known key "k" and allowedMoves
		// 1 still load.
		Level level = Load<Level>(Convert.FromHexString("B80205" + "C2020178" + "D50201020304" + "0A016B" + "A00101"));
		Assert.Equal("k", level.key);
		Assert.Equal(1, level.allowedMoves);
		Root root = Load<Root>(Convert.FromHexString("2A00" + "0A030A0167"));
		Assert.Equal("g", root.gameData.key);
	}

	[Fact]
	public void LoadOfEmptyInputGivesFreshEmptyObject()
	{
		// Missing data leaves reference fields null; no empty arrays or child objects are created.
		Root root = Load<Root>(new byte[0]);
		Assert.Null(root.gameData);
		Assert.Null(root.themes);
		Assert.Null(Load<Level>(new byte[0]).panels);
	}

	[Fact]
	public void MergeOverwritesScalarsAppendsArraysAndMergesNestedObjects()
	{
		Root existing = new Root
		{
			gameData = new GameData { key = "old" },
			themes = new Theme[] { new Theme { key = "t1" } },
			questTheme = new Theme { name = "quest", rewardCoin = 1, levels = new Level[] { new Level { key = "q1" } } }
		};
		GameData gameData = existing.gameData;
		Theme questTheme = existing.questTheme;
		Root saved = new Root
		{
			gameData = new GameData { key = "new" },
			themes = new Theme[] { new Theme { key = "t2" } },
			questTheme = new Theme { rewardCoin = 5, levels = new Level[] { new Level { key = "q2" } } }
		};
		// Merging returns the existing object: scalars in the data overwrite, absent ones stay
		// (name "quest"), arrays gain loaded entries after the old ones (t1 then t2), and nested
		// objects keep their identity.
		Root merged = Load(Save(saved), existing);
		Assert.Same(existing, merged);
		Assert.Same(gameData, merged.gameData);
		Assert.Equal("new", gameData.key);
		Assert.Equal(new string[] { "t1", "t2" }, Array.ConvertAll(merged.themes, t => t.key));
		Assert.Same(questTheme, merged.questTheme);
		Assert.Equal("quest", questTheme.name);
		Assert.Equal(5, questTheme.rewardCoin);
		Assert.Equal(new string[] { "q1", "q2" }, Array.ConvertAll(questTheme.levels, l => l.key));

		Level level = new Level { key = "x", allowedMoves = 3, panels = new int[] { 1 } };
		// The same rules one level deeper: key x stays, allowedMoves 3 becomes 7, and panels {1}
		// becomes {1, 2}.
		QuestLevel quest = Load(Save(new QuestLevel { level = new Level { allowedMoves = 7, panels = new int[] { 2 } } }), new QuestLevel { level = level });
		Assert.Same(level, quest.level);
		Assert.Equal("x", level.key);
		Assert.Equal(7, level.allowedMoves);
		Assert.Equal(new int[] { 1, 2 }, level.panels);
	}

	[Fact]
	public void DeepCloneGivesEqualSeparateTree()
	{
		Root root = (Root)Filled(typeof(Root));
		// Nested objects must be copies too, not shared references.
		Root copy = (Root)model.DeepClone(root);
		Assert.NotSame(root, copy);
		Assert.NotSame(root.themes[0].levels[0], copy.themes[0].levels[0]);
		Assert.NotSame(root.questLevels[1].level, copy.questLevels[1].level);
		Assert.Equal(Save(root), Save(copy));
	}

	[Fact]
	public void SaveDropsNullEntries()
	{
		Root root = new Root
		{
			themes = new Theme[] { null, new Theme { levels = new Level[] { null, new Level { key = "l", panelInfos = new string[] { "a", null, "b" } } }, episodes = new Episode[] { new Episode { key = "e" }, null } } },
			questLevels = new QuestLevel[] { null, new QuestLevel { Number = 1 } }
		};
		Root loaded = Load<Root>(Save(root));
		Theme theme = Assert.Single(loaded.themes);
		Assert.Equal("l", Assert.Single(theme.levels).key);
		Assert.Equal(new string[] { "a", "b" }, theme.levels[0].panelInfos);
		Assert.Equal("e", Assert.Single(theme.episodes).key);
		Assert.Equal(1, Assert.Single(loaded.questLevels).Number);
	}

	[Fact]
	public void SubtypeInTreeAndUnknownTypeThrow()
	{
		// SubLevel adds nothing to Level, yet standing in for a Level it must make saving throw,
		// as must Unknown when saved or loaded.
		Root root = new Root { questLevels = new QuestLevel[] { new QuestLevel { level = new SubLevel() } } };
		Assert.Throws<InvalidOperationException>(() => Save(root));
		Assert.Throws<InvalidOperationException>(() => Save(new Unknown()));
		Assert.Throws<InvalidOperationException>(() => model.Deserialize(new MemoryStream(new byte[0]), null, typeof(Unknown)));
	}
}
