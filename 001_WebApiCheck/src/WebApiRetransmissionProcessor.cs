/*
 * On Start, registers a filter with the WebApiClient that marks a reply for retransmission when
 * its result_code is flagged in the error-code table.
 */
using System.Collections;
using UnityEngine;

public class WebApiRetransmissionProcessor:MonoBehaviour
{
	public WebApiRetransmissionProcessor ()
	{
	}

	// Use this for initialization
	void Start ()
	{
		// 再送リストに入っているか
		ServiceLocator<WebApiClient>.Instance.setRetransmissionFilter( isRetransmission );
	}

	private bool isRetransmission( object result )
	{
		var res = (Hashtable)result;
		if( res == null ) {
			return false;
		}

		// エラーじゃなければだめ！
		if( !res.ContainsKey ( "result_code" )){
			return false;
		}

		// result_code is read as a double, truncated to int and looked up by its decimal string.
		int errorNumber = (int)((double)res["result_code"]);
		return Singleton<ErrorcodeTableAccessor>.Instance.getIsRetransmission( errorNumber.ToString() );
	}
}
