using System;
using System.Collections.Generic;
using System.IO;
using AppProtos;
using UnityEngine;

/// <summary>
/// Wears or takes off owned avatar items and sets the avatar colours. On an OK reply the player's
/// equipped items become the server's.
/// </summary>
public sealed class RestUpdateCustomization : NetworkRestCall
{
    public delegate void Success( RestUpdateCustomization restUpdateCustomization );
    public delegate void Failure( Error error );

    private AvatarUpdateRequest _payloadSent = null;
    private AvatarUpdateResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestUpdateCustomization(List<ItemStateUpdateData> items, int hairColor, int skinColor, int eyeColor, int lipColor, int eyeShadowColor, Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new AvatarUpdateRequest();
        _payloadSent.items.AddRange(items);
        _payloadSent.hairColor = hairColor;
        _payloadSent.skinColor = skinColor;
        _payloadSent.eyeColor = eyeColor;
        _payloadSent.lipColor = lipColor;
        _payloadSent.eyeShadowColor = eyeShadowColor;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public AvatarUpdateResponse PayloadReply
    {
        get
        {
            return _payloadReply;
        }
    }

    /// <summary>
    /// The items this call puts on.
    /// </summary>
    public List<ItemStateUpdateData> GetEquippedItems()
    {
        return _payloadSent.items.FindAll(item => item.state == ItemStateUpdateData.State.W);
    }

    public override WWW Send()
    {
        // A new payload security is made on every send, including retries, before serializing, so
        // the hash covers it.
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/avatar/update", stream.ToArray(), _httpHeader);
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
            _payloadReply = (AvatarUpdateResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(AvatarUpdateResponse));

            // Only a reply with a matching hash updates the payload security, the equipped items,
            // and reaches the success delegate.
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);
                if (_payloadReply.status == AvatarUpdateResponse.Status.Success)
                {
                    WELBEREXGameManager.Instance.Player.EquippedBodyItems = PlayerLoginValues.Instance.EquippedBodyItemProtoToDictionary(_payloadReply.equippedBodyItems);
                }
                if (_success != null)
                {
                    _success(this);
                }
            }
        }
        // Reached on every path that does not retry, so the worker is released once per finished
        // call.
        worker.Release();
    }
}
