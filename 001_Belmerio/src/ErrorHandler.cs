/*
 * Formats an exception, held from construction, into a multi-line text report for the log files,
 * and can also list an OleDbCommand's text and parameters. The report is built by string
 * concatenation with CRLF line ends. When GetErrorText gets a message, that message comes first
 * and the exception's own message moves to a second line.
 */
using System;
using System.Data.OleDb;
using System.Net;



namespace Belmerio
{
	/// <summary>
	/// Aplikacni chyba
	/// </summary>
	public class ErrorHandler
	{
		private Exception excp;

        public ErrorHandler(Exception ex)
		{
			this.excp = ex;
		}

        public ErrorHandler(OleDbException ex)
        {
            this.excp = ex;
        }

        public ErrorHandler(WebException ex)
        {
            this.excp = ex;
        }

        public string GetErrorText()
		{
			return GetErrorText("");
		}

        public string GetErrorOleDbParametr(OleDbCommand cmd)
        {
            string s = "--------------------------------------------------\r\n";
            s = s + cmd.CommandText + "\r\n";
            for (int i = 0; i < cmd.Parameters.Count; i++)
            {
                s = s + ">" + cmd.Parameters[i].ParameterName + " [" + cmd.Parameters[i].OleDbType.ToString() + "] value:\r\n";
                // A parameter whose Value is null is listed as an empty line.
                s = s + Convert.ToString(cmd.Parameters[i].Value) + "\r\n";
            }
            s = s + "--------------------------------------------------\r\n";
            return s;
        }

		public string GetErrorText(string errMessage)
		{
			string s="" ;
			if (errMessage.Length==0)
			{
				s=s + "Error> " + excp.Message + "\r\n";
			}
			else
			{
				s=s + "Error> " + errMessage + "\r\n";
				s=s + "  message> " + excp.Message + "\r\n";
			}
            s = s + "  exc. type   > " + excp.GetType().ToString() + "\r\n";
			s=s + "  source      > " + excp.Source + "\r\n";
			s=s + "  target code > " + ExtrahujChybuRadku() + "\r\n";
			// The type is compared by its full name string, so the cast below runs only for that
			// exact type and not for subclasses, which get no SQL error code line.
			if (excp.GetType().ToString().Equals("System.Data.OleDb.OleDbException"))
			{
				OleDbException oleE = (OleDbException) excp;
				s = s + "  SQLerrorCode > " + oleE.ErrorCode + "\r\n" ;
            }
			if ( excp.TargetSite.IsConstructor)
			{
				s = s +  "  target      > Constructor\r\n" ;
			}
			else
			{
				s = s + "  target      > " + excp.TargetSite.Name + "\r\n" ;
			}
			s=s + "  time        > " + System.DateTime.Now.ToString() + "\r\n";
			return s;
		}
		/// <summary>
		/// Ignores this instance's exception and reports the passed one through a fresh handler,
		/// with no custom message.
		/// </summary>
		public string GetErrorText( Exception ex)
		{
			return new ErrorHandler(ex).GetErrorText();
		}

		/// <summary>
		/// Keeps the stack trace text after its last backslash, which for a trace with source paths
		/// is the file and line part of the last frame; a trace with no backslash, or one only at
		/// position 0, is returned whole.
		/// </summary>
		private string ExtrahujChybuRadku()
		{
			int pos=0;
			pos = excp.StackTrace.LastIndexOf( "\\") ;
			if (pos > 0)
			{
				return excp.StackTrace.Substring(pos+1 ) ;
			}
			else
			{
				return excp.StackTrace;
			}
		}


	}
}
