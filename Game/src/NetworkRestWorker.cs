/*
 * Runs one NetworkRestCall at a time in a Unity coroutine and returns itself to a shared pool
 * afterwards. Allocate binds a call and starts WaitForRest with no delay. WaitForRest sends the
 * request, yields until the WWW finishes and then hands control to the call's NetworkDone, which
 * in turn calls Retry or Release. The idle and busy lists come from SetLists and are shared by
 * every worker given the same lists, so SetLists must run before Release.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NetworkRestWorker : MonoBehaviour {

    private NetworkRestCall _restCall = null;
    /// <summary>
    /// Set by Abort and read only after the response has arrived, so an abort never cancels a
    /// request already in flight.
    /// </summary>
    private bool _shoudAbort = false;
    private List<NetworkRestWorker> _workersIdle = null;
    private List<NetworkRestWorker> _workersBusy = null;

    /// <summary>
    /// The call this worker runs; null while it is idle.
    /// </summary>
    public NetworkRestCall RestCall { get { return _restCall; } }

    //---------------------------------------------------------
    //  void SetLists (ref List<NetworkRestWorker> idle, ref List<NetworkRestWorker> busy)
    //---------------------------------------------------------
    public void SetLists(ref List<NetworkRestWorker> idle, ref List<NetworkRestWorker> busy)
    {
        _workersIdle = idle;
        _workersBusy = busy;
    }

    //---------------------------------------------------------
    //  void Allocate (NetworkRestCall restCall)
    //---------------------------------------------------------
    public void Allocate(NetworkRestCall restCall)
    {
        _restCall = restCall;
        // Cleared so that an Abort left over from the previous call does not suppress this call's
        // NetworkDone.
        _shoudAbort = false;
        // A delay of 0 sends straight away; the idle and busy lists are not touched here.
        StartCoroutine(WaitForRest(0));
    }

    //---------------------------------------------------------
    //  void Retry (float delay)
    //---------------------------------------------------------
    public void Retry(float delay)
    {
        // Starts a new coroutine for the same call. A positive delay waits that many seconds; a
        // negative one waits on the connection error window.
        StartCoroutine(WaitForRest(delay));
    }

    //---------------------------------------------------------
    //  void Release
    //---------------------------------------------------------
    public void Release()
    {
        // Moves this worker from busy to idle and tells HashManager a worker is free; RestCall
        // reads null from then on.
        _restCall = null;
        _workersBusy.Remove(this);
        _workersIdle.Add(this);
        HashManager.Instance.OnWorkerReleased();
    }

    //---------------------------------------------------------
    //  System.Collections.IEnumerator WaitForRest
    //---------------------------------------------------------
    public System.Collections.IEnumerator WaitForRest(float delay)
    {
        // Example: NetworkDone's Retry(2) waits 2 seconds, and Retry(-1) shows the connection
        // error and yields every frame until the window reference compares null. Allocate's 0
        // skips both.
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        else if (delay < 0)
        {
            Window window = NetworkErrorHandler.Instance.ShowConnectionError();
            while (window != null)
            {
                yield return null;
            }
        }

        WWW w = _restCall.Send();
        yield return w;

        // When aborted, the response is dropped and NetworkDone, where the shown calls release the
        // worker, does not run. The WWW is still disposed below.
        if (!_shoudAbort)
        {
            _restCall.NetworkDone(this);
        }

        w.Dispose();
    }

    //---------------------------------------------------------
    //  void Abort.
    //---------------------------------------------------------
    public void Abort()
    {
        _shoudAbort = true;
    }
}
