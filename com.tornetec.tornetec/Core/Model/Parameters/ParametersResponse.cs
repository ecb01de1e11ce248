/*
 * A single name and value returned by SearchParNameAPPAsync, both kept as strings.
 */
namespace com.tornetec.tornetec.Core.Model.Parameters
{
    public class ParametersResponse
    {
        public string ParName { get; set; }
        public string ParValue { get; set; }
    }
}
