/// <summary>
/// The level values the kitchen's scripts share: set by DataEntry_fifth.dataEntry for the level
/// being played, and read by the customers, the cash and the level loop.
/// </summary>
public class DataManager {
	public static int levelTarget;
	public static int levelMaximumMoney;
	public static int totalCustomers;
	public static int levelTimeMint;
	public static int levelTimeSec;
	public static int totalCash;
	public static bool isTimeOut;
	public static bool isDustbinAnim;
}
