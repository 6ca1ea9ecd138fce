// Stand-in for the Facebook SDK for Unity (Facebook.Unity): the result interfaces the callbacks receive.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    /// <summary>
    /// The answer to an SDK call.
    /// </summary>
    public interface IResult
    {
        string Error { get; }

        IDictionary<string, object> ResultDictionary { get; }

        bool Cancelled { get; }
    }

    /// <summary>
    /// The answer to a login.
    /// </summary>
    public interface ILoginResult : IResult
    {
    }

    /// <summary>
    /// The answer to a Graph API call.
    /// </summary>
    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    /// <summary>
    /// The answer to an app link query.
    /// </summary>
    public interface IAppLinkResult : IResult
    {
        string Url { get; }
    }

    /// <summary>
    /// The answer to a payment.
    /// </summary>
    public interface IPayResult : IResult
    {
    }
}
