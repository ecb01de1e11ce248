/*
 * Holds the code string returned when SendTempCodeAppAsyn posts a request.
 */
namespace com.tornetec.tornetec.Core.Model.WU.Send
{
    public class CodeSendResponse
    {
        public string Code { get; set; }
    }
}
