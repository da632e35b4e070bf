/*
 * Sends an avatar purchase to the server as a protobuf payload and, on a verified reply, applies
 * the returned inventory, equipped items and currency balances to the local player. The
 * constructor builds the request, Send stamps payload security, serializes it and posts it, and
 * NetworkDone handles the finished request. NetworkDone retries or reports transport errors, then
 * decodes the reply, checks its hash and dispatches by status. The spent amounts are derived from
 * the player's balances before the server's balances overwrite them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

sealed class RestPurchaseCustomization : NetworkRestCall {

    private AvatarPurchaseRequest _payloadSent;
    private AvatarPurchaseResponse _payloadReply;
    private Success _success;
    private Failure _failure;

    /// <summary>
    ///  myDelegate myInstance = delegate (AppProtos item) { ... } ;
    /// </summary>
    public delegate void Success(RestPurchaseCustomization restPurchaseItem);
    /// <summary>
    ///  myDelegate myInstance = delegate (AppProtos.Error error) { ... } ;
    /// </summary>
    public delegate void Failure(AppProtos.Error error);

    public RestPurchaseCustomization(List<RefItem> items, int hairColor, int skinColor, int eyeColor,
                             int lipColor, int eyeShadowColor, Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new AvatarPurchaseRequest();
        // The passed list is copied into the request, and purchasedItems later reads it back from
        // there; items must not be null.
        _payloadSent.items.AddRange(items);

        _payloadSent.hairColor = WELBEREXGameManager.Instance.Player.HairColor;
        _payloadSent.skinColor = WELBEREXGameManager.Instance.Player.SkinColor;
        _payloadSent.eyeColor = WELBEREXGameManager.Instance.Player.EyeColor;
        _payloadSent.lipColor = WELBEREXGameManager.Instance.Player.LipColor;
        _payloadSent.eyeShadowColor = WELBEREXGameManager.Instance.Player.EyeShadowColor;

        _success = successDelegate;
        _failure = failureDelegate;

        // Both spent counters stay zero unless a reply arrives with Success status.
        softCurrencySpent = 0;
        hardCurrencySpent = 0;
    }

    public AvatarPurchaseResponse PayloadReply
    {
        get
        {
            return _payloadReply;
        }
    }

    /// <summary>
    /// Set only on Success, as the player's balance before the reply minus the server's new
    /// balance; holding 500 with a returned balance of 350 gives 150.
    /// </summary>
    public long softCurrencySpent
    {
        get;
        private set;
    }

    public long hardCurrencySpent
    {
        get;
        private set;
    }

    public List<RefItem> purchasedItems
    {
        get
        {
            return _payloadSent.items;
        }
        private set
        {
            purchasedItems = value;
        }
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = WELBEREXNetworkClient.Instance.CreatePayloadSecurity();

        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);

        // The header is built from the already serialized stream, so serialization has to come
        // first.
        CreateHTTPHeader(ref stream);
        _wwwRequest = new WWW(WELBEREXNetworkClient.Instance.ServerApiURL + "/api/avatar/purchase", stream.ToArray(), _httpHeader);

        return _wwwRequest;
    }

    public override void NetworkDone(NetworkRestWorker worker)
    {
        // With _retries at 2, two errors are retried after 2 seconds each; only the third reaches
        // the connection check, which waits for the user (negative delay), or else HandleError.
        if (!String.IsNullOrEmpty(_wwwRequest.error))
        {
            // If more retries are still available, retry this request
            if (_retries > 0)
            {
                _retries--;
                worker.Retry(2f);
                // Returning here skips worker.Release so the worker stays held for the retry.
                return;
            }

            // Certain errors do not warrant a retry. 
            if (NetworkErrorHandler.Instance.IsConnectionError(_wwwRequest))
            {
                worker.Retry(-1f); // Never retry automatically, it needs to prompt the user instead.
                return;
            }
            HandleError();
        }
        else
        {
            MemoryStream stream = new MemoryStream(_wwwRequest.bytes);

            // _payloadReply is set even if the hash check below fails; in that case nothing is
            // applied and no callback runs.
            _payloadReply = StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(AvatarPurchaseResponse)) as AvatarPurchaseResponse;

            if (VerifyHash(ref stream))
            {
                // Response from server has proper payload hash
                WELBEREXNetworkClient.Instance.SetPayloadSecurityLast(_payloadReply.payloadSecurity);

                if (_payloadReply.status == AvatarPurchaseResponse.Status.Success)
                {
                    WELBEREXGameManager.Instance.Player.Inventory = PlayerLoginValues.Instance.InventoryProtoToDictionary(_payloadReply.inventory);
                    WELBEREXGameManager.Instance.Player.EquippedBodyItems = PlayerLoginValues.Instance.EquippedBodyItemProtoToDictionary(_payloadReply.equippedBodyItems);

                    // Must run before SetSoftCurrency and SetHardCurrency, which replace the
                    // balances this subtracts from.
                    softCurrencySpent = WELBEREXGameManager.Instance.Player.CurSoftCurrency - _payloadReply.softCurrencyBalance;
                    hardCurrencySpent = WELBEREXGameManager.Instance.Player.CurHardCurrency - _payloadReply.hardCurrencyBalance;

                    WELBEREXGameManager.Instance.Player.SetSoftCurrency(_payloadReply.softCurrencyBalance);
                    WELBEREXGameManager.Instance.Player.SetHardCurrency(_payloadReply.hardCurrencyBalance);
                }

                // These two statuses become a generic UnhandledException error; every other
                // status, Success included, goes to _success.
                if (_payloadReply.status == AvatarPurchaseResponse.Status.BodyItemNotForPurchase
                     || _payloadReply.status == AvatarPurchaseResponse.Status.ProtoResponseMappingError)
                {
                    if (_failure != null)
                    {
                        AppProtos.Error error = new AppProtos.Error();
                        error.message = AppProtos.Error.ErrorMessage.UnhandledException;
                        _failure(error);
                        NetworkErrorHandler.Instance.showErrorConfirmAndRestart(this.GetType().Name, "WWW Error", error.message.ToString());
                    }
                }
                else if (_success != null)
                    _success(this);
            }
        }

        // Reached after HandleError or any decoded reply, but not after a retry.
        worker.Release();
    }
}
