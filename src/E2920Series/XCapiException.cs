/*
 * Exception for XCapi failures, prefixing each message with "XCapi error: " and keeping a numeric
 * code: 1 for caller-written messages, otherwise the code passed in.
 */
namespace Agilent
{
    namespace E2920Series
    {
        public class XCapiException : System.ApplicationException
        {
            private uint ErrorCode;
            public XCapiException(string userErrMsg) :
                base("XCapi error: " + userErrMsg)
            {
                ErrorCode = 1u;
            }
            /// <summary>
            /// The message adds the text returned for errCode, then the code itself; errCode 5
            /// gives "XCapi error: &lt;text&gt; (5)".
            /// </summary>
            internal XCapiException(uint errCode) :
                base("XCapi error: " + XCapi.BestXErrorStringGet(errCode) + " (" + errCode.ToString() + ")")
            {
                ErrorCode = errCode;
            }
        }
    }
}
