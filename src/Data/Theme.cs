/*
 * A theme's key, id, name, requirements and rewards, with its levels and episodes.
 */
namespace Data
{
	public class Theme
	{
		public string key;
		public string id;
		public string name;
		public bool isHardcore;
		public int requireStarCount;
		public int requireCoinCount;
		public int rewardCoin;
		public Level[] levels;
		public Episode[] episodes;
	}
}
