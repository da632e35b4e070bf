using System;
using System.Collections.Generic;
using System.IO;
using AppProtos;
using UnityEngine;

/// <summary>
/// Buys furniture or instruments for the placement button of a task. The reply holds the balances
/// and the placed items after the purchase; the caller applies them.
/// </summary>
public sealed class RestPurchaseFurniture : NetworkRestCall
{
    public delegate void Success( RestPurchaseFurniture restPurchaseFurniture );
    public delegate void Failure( Error error );

    private FurniturePurchaseRequest _payloadSent = null;
    private FurniturePurchaseResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestPurchaseFurniture(List<RefItem> items, int placeableButtonId, Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new FurniturePurchaseRequest();
        _payloadSent.furnitureItems.AddRange(items);
        _payloadSent.placeableButtonId = placeableButtonId;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public FurniturePurchaseResponse PayloadReply
    {
        get
        {
            return _payloadReply;
        }
    }

    public List<RefItem> GetPurchasedItems()
    {
        return _payloadSent.furnitureItems;
    }

    public override WWW Send()
    {
        // A new payload security is made on every send, including retries, before serializing, so
        // the hash covers it.
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/furniture/purchase", stream.ToArray(), _httpHeader);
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
            _payloadReply = (FurniturePurchaseResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(FurniturePurchaseResponse));

            // Only a reply with a matching hash updates the payload security
            // and reaches the success delegate.
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);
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
