// The "result" of an item exchange request (exchange/exchange_item): 0 is success, the failures are negative.
public enum ResultCode
{
	SUCCESS = 0,
	INSUFFICIENT_ITEM = -1,
	INVALID_EXCHANGE_TARGET = -2,
	IS_NOT_ITEM = -3,
	INSUFFICIENT_SPACE = -4,
	EXCHANGE_DOUBT = -5,
	CAN_NOT_ADD = -6,
}
