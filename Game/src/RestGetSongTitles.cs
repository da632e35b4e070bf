using System;
using System.Collections.Generic;
using System.IO;
using AppProtos;
using UnityEngine;
using pellaNo.GameSystems;

/// <summary>
/// Asks for new song titles of one inspiration for a project; the project comes back beside the
/// reply so the titles go to the project that asked.
/// </summary>
public sealed class RestGetSongTitles : NetworkRestCall
{
    public delegate void Success( GetSongTitlesResponse response, ProjectInstance projectInstance );
    public delegate void Failure( Error error );

    private GetSongTitlesRequest _payloadSent = null;
    private GetSongTitlesResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;
    private ProjectInstance _projectInstance;

    public RestGetSongTitles(ProjectInstance projectInstance, InspirationTypeEnum inspirationType, Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new GetSongTitlesRequest();
        _payloadSent.inspirationType = inspirationType;
        _projectInstance = projectInstance;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        // A new payload security is made on every send, including retries, before serializing, so
        // the hash covers it.
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/song/titles", stream.ToArray(), _httpHeader);
        return _wwwRequest;
    }

    public override void NetworkDone( NetworkRestWorker worker )
    {
        // If the server returns a 500 or other internal server error, www returns error not null
        if( !String.IsNullOrEmpty( _wwwRequest.error))
        {
            if(_retries > 0)
            {
                _retries--;
                worker.Retry(2);
                return;
            }
            else if (NetworkErrorHandler.Instance.IsConnectionError(_wwwRequest))
            {
                worker.Retry(-1);
                return;
            }
            else
            {
                HandleError();
            }
        }
        else
        {
            MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
            _payloadReply = (GetSongTitlesResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(GetSongTitlesResponse));

            // Only a reply with a matching hash updates the payload security
            // and reaches the success delegate.
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);
                if (_success != null)
                {
                    _success(_payloadReply, _projectInstance);
                }
            }
        }
        // Reached on every path that does not retry, so the worker is released once per finished
        // call.
        worker.Release();
    }
}
