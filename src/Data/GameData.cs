/*
 * Holds the top-level game data, which carries only a string key.
 */
namespace Data
{
	public class GameData
	{
		public string key;
	}
}
