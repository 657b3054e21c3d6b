// Stand-in for the Facebook SDK for Unity (Facebook.Unity): not the real SDK. The result
// interfaces, and the one result this stand-in gives: an error saying there is no Facebook here.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface IShareResult : IResult { }

    public interface IAppLinkResult : IResult
    {
        string Url { get; }
        string TargetUrl { get; }
        string Ref { get; }
        IDictionary<string, object> Extras { get; }
    }

    public interface IAccessTokenRefreshResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IPayResult : IResult
    {
        long ErrorCode { get; }
    }

    public class AccessToken
    {
        public string TokenString { get; set; }
        public string UserId { get; set; }
    }

    // Every answer is a failure: no post, no app link (empty Url), no token, no payment.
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
        public string Url => "";
        public string TargetUrl => "";
        public string Ref => "";
        public IDictionary<string, object> Extras { get; } = new Dictionary<string, object>();
        public AccessToken AccessToken => null;
        public long ErrorCode => 1;
    }
}
