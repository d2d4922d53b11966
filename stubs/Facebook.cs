// Stand-in for the Facebook SDK for Unity (a sign-in service, not rebuilt): only what the game's scripts call.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public enum HttpMethod { GET }

    public interface IResult { string Error { get; } bool Cancelled { get; } string RawResult { get; } }
    public interface ILoginResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IGraphResult : IResult { Texture2D Texture { get; } }

    record Result(string Error = null, bool Cancelled = false, string RawResult = null, Texture2D Texture = null) : ILoginResult, IShareResult, IGraphResult;

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken;
        public string UserId;
    }

    public static class FB
    {
        public static bool UserCancels;
        public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;

        public static void Init(Action onInitComplete, Action<bool> onHideUnity) => onInitComplete();

        /// <summary>
        /// This stub ignores the permissions and runs the callback at once, with no login dialog,
        /// while the SDK asks the user and answers later.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            if (!UserCancels)
                AccessToken.CurrentAccessToken = new AccessToken { UserId = Environment.UserName };
            callback(new Result(Cancelled: UserCancels, RawResult: AccessToken.CurrentAccessToken?.UserId));
        }

        /// <summary>
        /// This stub ignores the query, while the SDK sends it as a Graph API request.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback) =>
            callback(IsLoggedIn ? new Result(Texture: new Texture2D()) : new Result("Not logged in"));

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            if (!UserCancels)
                Console.WriteLine(contentURL + " " + contentTitle + ": " + contentDescription);
            callback(new Result(Cancelled: UserCancels));
        }
    }
}
