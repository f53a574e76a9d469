/*
 * Carries a check code alongside the debug message passed to Exception.
 */
using System;

namespace WebApiCheck
{
	public class CheckerException : Exception
	{
		public CheckerException( string code, string debugMessage ) : base( debugMessage )
		{
			Code = code;
		}

		public string Code { get; private set; }
	}
	
}
