/*
 * Top of the saved tree, linking game data, themes and quest entries.
 */
namespace Data
{
	public class Root
	{
		public GameData gameData;
		public Theme[] themes;
		public QuestLevel[] questLevels;
		public Theme questTheme;
	}
}
