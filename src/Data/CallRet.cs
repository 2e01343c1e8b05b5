using System.Net;

namespace Rain.Data
{
    /// <summary>
    /// The outcome of one server call made by the caller: OK means an answer came back, whatever
    /// its status; Response is the body and StatusCode the HTTP status of that answer.
    /// </summary>
    public class CallRet
    {
        public bool OK { get; set; }
        public string Response { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }
}
