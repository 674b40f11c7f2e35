/*
 * Pairs a quest entry's numbers, requirements and rewards with the Level it plays.
 */
namespace Data
{
	public class QuestLevel
	{
		public string key;
		public int Index;
		public int requireStarCount;
		public int requireLevelNumber;
		public int rewardCoin;
		public int rewardKeyCount;
		public int Number;
		public Level level;
	}
}
