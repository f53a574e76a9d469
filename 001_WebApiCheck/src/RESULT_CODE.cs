// Result codes of the raid result request that the raid result screen picks its error window by.
public enum RESULT_CODE
{
	NINJA_RAID_RESULT_CLEAR_REWARD_ALREADY_RECEIVED = 26011,
}
