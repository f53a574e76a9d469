// A stacking skill buff cast in a shared battle: skill id, level and how many frames it lasts.
public class NestPhotonSkillInfo
{
	public int skillId;
	public int skillLv;
	public int durationFrame;
}
