using System;

// A level that rises by timed upgrades: an upgrade started to the next level ends when its time is reached.
public class PoliticTimeLevel
{
	public delegate void EndUpgradeEvent();
}
