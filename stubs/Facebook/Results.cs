// Stand-in for the Facebook SDK for Unity (Facebook.Unity): not the real SDK. The result
// interfaces, and the one result this stand-in gives: an error saying there is no Facebook here.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface IShareResult : IResult { }

    public interface IAppLinkResult : IResult { }

    public interface IAccessTokenRefreshResult : IResult { }

    public interface IPayResult : IResult { }

    // Every answer is a failure: no post, no app link, no token, no payment.
    internal sealed class Result : IShareResult, IAppLinkResult, IAccessTokenRefreshResult, IPayResult
    {
        internal Result(string error)
        {
            Error = error;
            ResultDictionary = new Dictionary<string, object> { { "error", error } };
            RawResult = JsonConvert.SerializeObject(ResultDictionary);
        }

        public string Error { get; }
        public IDictionary<string, object> ResultDictionary { get; }
        public string RawResult { get; }
        public bool Cancelled => false;
    }
}
