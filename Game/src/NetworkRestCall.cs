/*
 * Wraps one protobuf POST to the game server. A subclass builds its request, Send stamps and posts
 * it and returns the WWW, and a NetworkRestWorker calls NetworkDone once that WWW finishes. The
 * helpers below share _wwwRequest and _httpHeader. Send must therefore run before HandleError or
 * VerifyHash read the response, and each Send rebuilds the header from the bytes it is about to
 * post.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using AppProtos;

public abstract class NetworkRestCall 
{
    protected WWW _wwwRequest = null;
    protected Dictionary<string, string> _httpHeader = new Dictionary<string, string>(2);
    /// <summary>
    /// Retries left for the 2-second retry path in NetworkDone, which decrements it on each retry;
    /// at zero a failure goes to the connection check instead.
    /// </summary>
    protected int _retries;
    protected NetworkRestCall()
    {
    }

    public abstract void NetworkDone(NetworkRestWorker worker);
    public abstract WWW Send();
    
    /// <summary>
    /// Hashes the serialized request into the hash header. Clear runs first because Dictionary.Add
    /// throws on a key that already exists, which a second Send for a retry would otherwise hit.
    /// </summary>
    protected void CreateHTTPHeader(ref MemoryStream stream)
    {
        string hash = HashManager.Instance.Hash(ref stream);

        _httpHeader.Clear();
        _httpHeader.Add("hash", hash);
        _httpHeader.Add("Accept", "application/x-protobuf");
        _httpHeader.Add("Content-Type", "application/x-protobuf");
    }

    protected void HandleError()
    {
        Error error = null;
        // A server Error carried in the ERRORBYTES header takes precedence: its text is turned
        // back into bytes with the default encoding and deserialized. Otherwise a non-empty WWW
        // error shows the restart prompt, and with neither, nothing happens.
        if (_wwwRequest.responseHeaders.ContainsKey("ERRORBYTES"))
        {
            MemoryStream stream = new MemoryStream(System.Text.Encoding.Default.GetBytes(_wwwRequest.responseHeaders["ERRORBYTES"]));
            error = (Error)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(Error));
            gtLogger.LogError(GetType().Name + " call failed: " + error.message.ToString() + " - " + _wwwRequest.error);
            NetworkErrorHandler.Instance.HandleError(error);
        }
        else if (!string.IsNullOrEmpty(_wwwRequest.error))
        {
            string errorMessage = GetType().Name + " call failed: " + _wwwRequest.error;
            gtLogger.LogError(errorMessage);
            NetworkErrorHandler.Instance.showErrorConfirmAndRestart(GetType().Name, "WWW Error", _wwwRequest.error);
        }
    }

    /// <summary>
    /// Recomputes the hash over the response stream and compares it with the HASH response header,
    /// which it expects to be present. A mismatch is reported as MalformedPayload and returns
    /// false, so callers skip their success path.
    /// </summary>
    protected bool VerifyHash(ref MemoryStream stream)
    {
        var newRequestHash = HashManager.Instance.Hash(ref stream);
        if (newRequestHash != _wwwRequest.responseHeaders["HASH"])
        {
            gtLogger.LogError("Bad hash");

            var error = new Error();
            error.message = Error.ErrorMessage.MalformedPayload;

            NetworkErrorHandler.Instance.HandleError(error);
            return false;
        }
        return true;
    }

  
}
