/*
 * Public fields hold an episode's key, index, count text, star requirement and coin reward.
 */
namespace Data
{
	public class Episode
	{
		public string key;
		public int Index;
		public string count;
		public int requireStarCount;
		public int rewardCoin;
	}
}
