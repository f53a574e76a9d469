// The player's location kind that Configs.Location starts at before the login reply's "location" code replaces it.
public enum Location
{
	TYPE_DOMESTIC,
}
