// The "result" of the guild battle join requests: 0 is success, as in every other reply of the game server.
public enum JOIN_RESULT
{
	SUCCESS = 0,
}
