/*
 * Round-trips one Root tree through DataBuilder as a console program: the tree is written to a
 * file, read back into a new Root, and each theme, level, episode and quest level is printed from
 * the loaded copy. Each stream closes at the end of its using block, so the file is complete
 * before it is reopened and measured.
 */
using Data;
using System;
using System.IO;

// Builds a small level tree, saves it with DataBuilder to levels.bytes and prints what loads back.
DataBuilder model = new DataBuilder();
Root saved = new Root();
saved.gameData = new GameData { key = "game" };
saved.themes = new Theme[]
{
	new Theme
	{
		key = "forest", name = "Forest", requireStarCount = 3,
		levels = new Level[]
		{
			new Level { key = "forest-1", isMaxMovesGame = true, allowedMoves = 20, panels = new int[] { 1, 1, 0, 2 }, scoreToReach = new int[] { 1000, 2000, 3000 } },
			new Level { key = "forest-2", isTimerGame = true, givenTime = 90.5f, colors = new int[] { 0, 1, 2, 3 } }
		},
		episodes = new Episode[] { new Episode { key = "ep-1", Index = 1, count = "2", rewardCoin = 50 } }
	}
};
saved.questLevels = new QuestLevel[]
{
	new QuestLevel { key = "quest-1", Number = 1, rewardKeyCount = 2, level = new Level { key = "quest-level-1", isYetiGame = true, yetiHealth = 30 } }
};
// File.Create replaces any earlier levels.bytes, so each run starts from an empty file.
using (FileStream file = File.Create("levels.bytes"))
{
	model.Serialize(file, saved);
}

Root loaded;
using (FileStream file = File.OpenRead("levels.bytes"))
{
	// Passing null instead of an existing Root makes Deserialize build a new object of the given
	// type, which the cast relies on.
	loaded = (Root)model.Deserialize(file, null, typeof(Root));
}
Console.WriteLine("gameData " + loaded.gameData.key + ", " + new FileInfo("levels.bytes").Length + " bytes");
foreach (Theme theme in loaded.themes)
{
	Console.WriteLine("theme " + theme.key + " (" + theme.name + ") stars " + theme.requireStarCount);
	foreach (Level level in theme.levels)
	{
		Print(level);
	}
	foreach (Episode episode in theme.episodes)
	{
		Console.WriteLine("  episode " + episode.key + " index " + episode.Index + " count " + episode.count + " coins " + episode.rewardCoin);
	}
}
foreach (QuestLevel quest in loaded.questLevels)
{
	Console.WriteLine("quest " + quest.key + " number " + quest.Number + " keys " + quest.rewardKeyCount);
	Print(quest.level);
}

// A level that never set panels or scoreToReach, such as forest-2, loads with those arrays null,
// so ?? substitutes an empty array and the line shows panels [].
static void Print(Level level)
{
	Console.WriteLine("  level " + level.key + " moves " + level.allowedMoves + " time " + level.givenTime + " yeti " + level.yetiHealth
		+ " panels [" + string.Join(",", level.panels ?? new int[0]) + "] scores [" + string.Join(",", level.scoreToReach ?? new int[0]) + "]");
}
