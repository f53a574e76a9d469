// Stand-in for the Facebook SDK for Unity (Facebook.Unity): initialises at once, and sign-in answers not signed in.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult { }
    public interface IGraphResult : IResult { }
    public interface IAppInviteResult : IResult { }

    public enum HttpMethod { GET }

    public class AccessToken
    {
        // Null while nobody is signed in, which here is always.
        public static AccessToken CurrentAccessToken { get { return null; } }

        public string UserId { get { return string.Empty; } }
    }

    public static class FB
    {
        sealed class NotSignedIn : ILoginResult, IGraphResult, IAppInviteResult
        {
            public string Error { get { return "not signed in to Facebook"; } }
            public string RawResult { get { return string.Empty; } }
        }

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get { return false; } }

        /// <summary>
        /// onHideUnity is never called here.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        public static void ActivateApp() { }

        public static void LogOut() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            if (callback != null) callback(new NotSignedIn());
        }

        /// <summary>
        /// No Graph API request is sent; the callback at once gets the not-signed-in error.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
        {
            if (callback != null) callback(new NotSignedIn());
        }

        /// <summary>
        /// Nothing is recorded, unlike the SDK, which logs the purchase as an app event.
        /// </summary>
        public static void LogPurchase(float logPurchase, string currency, Dictionary<string, object> parameters) { }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback)
            {
                if (callback != null) callback(new NotSignedIn());
            }
        }
    }
}

namespace Facebook.MiniJSON
{
    // The namespace is imported by a file that calls nothing in it.
    internal static class NamespaceImport { }
}
