/*
 * Collects the outcome of one tamper check against a server response: the response object, a
 * HashAccessor over it, and every exception the checkers recorded. From the first exception it
 * builds an error code and a dialog message taken from the error message table. It can also
 * produce a log that dumps the response as JSON followed by each exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using WebApiCheck;

namespace WebApiCheck
{
	/// <summary>
	/// WebAPI 改竄チェック の成否の結果
	/// </summary>
	public class CheckedResult
	{
		/// <summary>
		/// 引数でTargetを初期化します
		/// </summary>
		public CheckedResult(object checkerTarget)
		{
			Exceptions = new List<Exception>();
			Target = checkerTarget;
			
			// TargetAccessor stays null unless the target is a Hashtable.
			if (Target is Hashtable) {
				TargetAccessor = new HashAccessor(Target as Hashtable);
			}
		}

		/// <summary>
		/// エラーコードの先頭につきます
		/// </summary>
		public string ErrorCodePrefix{ get; set; }

		public List<Exception> Exceptions{ get; private set; }

		public bool HasError {
			get {
				return 0 < Exceptions.Count;
			}
		}

		/// <summary>
		/// エラーが起きていない場合、null を返します
		/// </summary>
		public Exception FirstException {
			get {
				return HasError ? Exceptions[0] : null;
			}
		}
		
		/// <summary>
		/// 対象のオブジェクト
		/// </summary>
		public object Target{ get; private set; }

		public HashAccessor TargetAccessor{ get; private set; }

		public string ErrorCode {
			get {
				CheckerException ce = FirstException as CheckerException;
				
				// Joins the prefix and a code with a hyphen: prefix X with code 2003 gives X-2003.
				// A missing or non-CheckerException first exception gives X-1001, and a null
				// prefix leaves just the hyphen and code.
				string ret = ErrorCodePrefix;
				if (ce != null)
					ret += "-" + ce.Code;
				else
					ret += "-" + "1001"; // どうやっても対応できないといった作りのため、この状況になった場合は内部で握りつぶしてください。
				
				return ret;
			}
		}
		
		public string MessageForDialog {
			get {
				if (!HasError)
					return null;

				string messageFormat = Singleton< ErrorMessageTableAccessor >.Instance.getMessage( "ErrorMsg_WebApiCheck" );
				string message = StringUtil.format( messageFormat, ErrorCode );
				
				return message;
			}
		}

		/// <summary>
		/// エラーが出ていたら、エラーログを返す
		/// </summary>
		/// <returns>エラーログ、出ていない場合は"WebApiCheck ok."</returns>
		public string getLog ()
		{
			if (HasError) {
				StringBuilder sb = new StringBuilder ();
				string delim = ", ";
				string nl = "\n";

				sb.Append ("WebApiCheck failed.").Append (nl);
				sb.Append ("ErrorCode:").Append (ErrorCode).Append (delim);
				
				sb.Append (nl);
				sb.Append ("---- server response ----").Append (nl);
				// Expects the target to be a Hashtable or null, because of this cast.
				sb.Append (MiniJSON.JsonEncode ((Hashtable)Target)).Append (nl);
				
				for (int i = 0, span = Exceptions.Count; i < span; i++) {
					sb.Append (StringUtil.format ("---- Exceptions[ {0} ] ----", i)).Append (nl);
					sb.Append (Exceptions [i]).Append (nl);
				}
				sb.Append ("----").Append (nl);
			
				return sb.ToString ();
			}

			return "WebApiCheck ok.";
		}
	}
}
