/*
 * Carries the outcome of an operation: a success flag, an optional code and message, and the
 * exception when the operation failed. Constructors without an exception parameter mark success,
 * and every constructor that takes an exception marks failure.
 */
using System;

namespace Belmerio
{
    public class ResultInfo
    {
        private bool success;
        /// <summary>
        /// Code and message start as empty strings, not null, so callers can read them without a
        /// null check unless a setter assigns null.
        /// </summary>
        private string returnCode = "";
        private string returnMessage = "";

        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        public string ReturnCode
        {
            get { return returnCode; }
            set { returnCode = value; }
        }

        public string ReturnMessage
        {
            get { return returnMessage; }
            set { returnMessage = value; }
        }

        /// <summary>
        /// Left null by the success constructors; only the constructors that take an exception set
        /// it.
        /// </summary>
        public Exception ErrorException;

        public ResultInfo()
        {
            this.success = true;
        }

        public ResultInfo(string returnCode)
        {
            this.success = true;
            this.returnCode = returnCode;
        }

        public ResultInfo(Exception ex)
        {
            this.success = false;
            this.ErrorException = ex;
        }

        public ResultInfo(string errText, Exception ex)
        {
            this.success = false;
            this.ErrorException = ex;
            this.returnMessage = errText;
        }

        public ResultInfo(string errCode, string errText, Exception ex)
        {
            this.success = false;
            this.ErrorException = ex;
            this.returnMessage = errText;
            this.returnCode = errCode;
        }

    }
}
