/*
 * Buys an order package from the server, either directly or by forwarding a completed in-app
 * purchase. The two constructors differ only in what they put in the request. The in-app one adds
 * the biller, the store transaction id, the receipt token, the purchase time and local price data
 * from the SKU lookup. Send and NetworkDone follow the shared stamp, hash, post, then
 * retry-or-verify cycle. Success hands back this object so the caller can read OrderPkg, Purchase,
 * SkuInfo and PayloadReply together.
 */
using System;
using UnityEngine;
using AppProtos;
using System.IO;

public class RestBuyOrderPackage : NetworkRestCall
{
    public delegate void Success( RestBuyOrderPackage response );
    public delegate void Failure( Error error );

	public OrderPackage OrderPkg { get; private set;}
  	public IAP.Purchase Purchase{ get; private set;}
	public IAP.SkuInfo SkuInfo{ get; private set;}

    private BuyOrderPackageRequest _payloadSent = null;
    public BuyOrderPackageResponse PayloadReply { get { return _payloadReply; } }
    private BuyOrderPackageResponse _payloadReply = null;
	private Success _success = null;
	private Failure _failure = null;
		
	public RestBuyOrderPackage( OrderPackage orderPkg, Success successDelegate, Failure failureDelegate )
	{
		// Direct purchase: there is no store data, so Purchase and SkuInfo stay null and the
		// request carries only the package id.
		Purchase = null;
		SkuInfo = null;
		
		OrderPkg = orderPkg;
		
		_payloadSent = new BuyOrderPackageRequest();
		_payloadSent.orderPackageId = orderPkg.id;
		_success = successDelegate;
		_failure = failureDelegate;
	}
	
	// In-App Purchase call
	public RestBuyOrderPackage( OrderPackage orderPkg, IAP.Purchase purchaseObj, Success successDelegate, Failure failureDelegate )
	{
		OrderPkg = orderPkg;
		
		_payloadSent = new BuyOrderPackageRequest();
		_payloadSent.orderPackageId = orderPkg.id;
		_payloadSent.biller = GetBiller();
		_payloadSent.billerTransactionId = purchaseObj.orderId;
		_payloadSent.billerReceipt = purchaseObj.token;
		// The purchase time is cast straight to UInt64 for the request's date field.
		_payloadSent.date = (UInt64)purchaseObj.purchaseTime;

		// Looked up by the package's appStoreId. The three request fields below read from it, so
		// IAPManager must already know this SKU.
		SkuInfo = IAP.IAPManager.Instance.GetSku( orderPkg.appStoreId );
		
		_payloadSent.localCurrency = SkuInfo.currencyCode;
		_payloadSent.price = SkuInfo.priceValue;
		_payloadSent.localPrice = SkuInfo.priceDisplay;
		
		Purchase = purchaseObj;
		_success = successDelegate;
		_failure = failureDelegate;
	}

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();

		MemoryStream stream = new MemoryStream();
		StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
		CreateHTTPHeader(ref stream);
		_wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/order/package", stream.ToArray(), _httpHeader);
		return _wwwRequest;
    }

    public override void NetworkDone( NetworkRestWorker worker )
    {
        // If the server returns a 500 or other internal server error, www returns error not null
        if( !String.IsNullOrEmpty( _wwwRequest.error))
        {
            // Retries reuse the same request, including the store receipt, and only the payload
            // security and hash are renewed by Send.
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
            _payloadReply = (BuyOrderPackageResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(BuyOrderPackageResponse));
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);
                if (_success != null)
                {
                    // Passes the call itself rather than the response, so what was sent and what
                    // came back are both available.
                    _success(this);
                }
            }
		}
        worker.Release();
    }

    /// <summary>
    /// Maps the running platform to a biller: Android gives GooglePlay and iPhone gives iTunes. Any
    /// other platform, such as the editor, also gives GooglePlay.
    /// </summary>
    private BuyOrderPackageRequest.Biller GetBiller()
    {
        switch( Application.platform )
        {
        case RuntimePlatform.Android:
            return BuyOrderPackageRequest.Biller.GooglePlay;
        case RuntimePlatform.IPhonePlayer:
            return BuyOrderPackageRequest.Biller.iTunes;
        default:
            return BuyOrderPackageRequest.Biller.GooglePlay;
        }
    }
}
