/*
 * Wraps the Bugsnag error reporter behind a lazily created shared instance. InitializeBugSnag
 * registers one project key, and every other public method returns without effect until it has
 * run. Reported messages, the account id and custom data are written into Bugsnag tabs.
 * Breadcrumbs live in a static ring of 40 strings that is mirrored into the "breadcrumbs" tab.
 */
using System;

public class ErrorPlatform
{
    public enum BugSnagProjects
    {
        None = 0,
        CarTownRacingBeta,
        CarTownRacingDebug,
        CarTownRacingProduction,
        MXRivalsBeta,
        MXRivalsDebug,
        MXRivalsProduction,
        PrivomexPerryPopBeta,
        PrivomexPerryPopDebug,
        PrivomexPerryPopProduction,
    }

    private ErrorPlatform()
    {
    }

    /// <summary>
    /// Created on first access and reused after that.
    /// </summary>
    public static ErrorPlatform SharedInstance
    {
        get
        {
            if (_sharedInstace == null)
            {
                _sharedInstace = new ErrorPlatform();
            }
            return _sharedInstace;
        }
    }


    /// <summary>
    /// Capacity of the breadcrumb ring; once it is full, each new crumb pushes out the oldest.
    /// </summary>
    private const int BREADCRUMB_COUNT = 40;
    private static int _nextBreadcrumb = 0;
    private static string[] _breadcrumbs;
    private bool _isInitialized = false;
    private static ErrorPlatform _sharedInstace = null;

    public string apiKey = string.Empty;
    public bool AutoNotify = true;

    /// <summary>
    /// None, or any value without a case, yields string.Empty.
    /// </summary>
    private string GetProjApiKey(BugSnagProjects proj)
    {
        string projKey = string.Empty;
        switch (proj)
        {
            case BugSnagProjects.CarTownRacingBeta:
                projKey = "YOUR_BUGSNAG_API_KEY_CARTOWNRACING_BETA";
                break;
            case BugSnagProjects.CarTownRacingDebug:
                projKey = "YOUR_BUGSNAG_API_KEY_CARTOWNRACING_DEBUG";
                break;
            case BugSnagProjects.CarTownRacingProduction:
                projKey = "YOUR_BUGSNAG_API_KEY_CARTOWNRACING_PRODUCTION";
                break;
            case BugSnagProjects.MXRivalsBeta:
                projKey = "YOUR_BUGSNAG_API_KEY_MXRIVALS_BETA";
                break;
            case BugSnagProjects.MXRivalsDebug:
                projKey = "YOUR_BUGSNAG_API_KEY_MXRIVALS_DEBUG";
                break;
            case BugSnagProjects.MXRivalsProduction:
                projKey = "YOUR_BUGSNAG_API_KEY_MXRIVALS_PRODUCTION";
                break;
            case BugSnagProjects.PrivomexPerryPopBeta:
                projKey = "YOUR_BUGSNAG_API_KEY_POP_BETA";
                break;
            case BugSnagProjects.PrivomexPerryPopDebug:
                projKey = "YOUR_BUGSNAG_API_KEY_POP_DEBUG";
                break;
            case BugSnagProjects.PrivomexPerryPopProduction:
                projKey = "YOUR_BUGSNAG_API_KEY_POP_PRODUCTION";
                break;
        }
        return projKey;
    }

    /// <summary>
    /// Runs once per instance, so later calls with another project are ignored. AutoNotify is read
    /// only here, so set it before this call.
    /// </summary>
    public void InitializeBugSnag(BugSnagProjects proj)
    {
        if (!_isInitialized)
        {
            Bugsnag.NativeBugsnag.Register(GetProjApiKey(proj));
            Bugsnag.Context = UnityEngine.Application.loadedLevelName;
            Bugsnag.NativeBugsnag.SetAutoNotify(AutoNotify);
            _isInitialized = true;
        }
    }

    public void SetAccountID(string acctID)
    {
        if (acctID == null || !_isInitialized)
        {
            return;
        }

        Bugsnag.AddToTab("user", "acctId", acctID);
    }

    public void ReportException(string message, string stack = null)
    {
        if (!_isInitialized)
        {
            return;
        }

        // Messages of 220 characters or more are cut to their first 220 plus "...", so 300
        // characters become 223. A null message is dropped below, while an empty one is still
        // sent.
        string reportedMessage = "";
        if (string.IsNullOrEmpty(message) || message.Length < 220)
        {
            reportedMessage = message;
        }
        else
        {
            reportedMessage = message.Substring(0, 220) + "...";
        }

        if (reportedMessage == null)
        {
            return;
        }

        Bugsnag.Notify(new Exception(reportedMessage), stack);
    }

    public void AddBreadCrumb(string message)
    {
        if (message == null || message == "null" || !_isInitialized)
        {
            return;
        }

        // Allocated on the first breadcrumb and filled with empty strings, so every slot holds a
        // string when the ring is shifted.
        if (_breadcrumbs == null)
        {
            _breadcrumbs = new string[BREADCRUMB_COUNT];
            for (int i = 0; i < BREADCRUMB_COUNT; i++)
            {
                _breadcrumbs[i] = "";
            }
        }

        _breadcrumbs[_nextBreadcrumb] = message;
        _nextBreadcrumb++;

        // The count reaches 40 right after slot 39 is written. The array then shifts left one
        // place, dropping the oldest crumb and emptying the last slot. The tab is rebuilt under
        // keys 01 to 39, and the next write goes to slot 39 again. So the 40th crumb leaves crumbs
        // 2 to 40 in the tab, and every later crumb repeats the shift.
        if (_nextBreadcrumb % BREADCRUMB_COUNT == 0)
        {
            string[] tempBreadCrumbs = new string[BREADCRUMB_COUNT];
            Bugsnag.ClearTab("breadcrumbs");
            for (int i = 0; i < BREADCRUMB_COUNT; i++)
            {
                tempBreadCrumbs[i] = "";
                if (i + 1 < BREADCRUMB_COUNT)
                {
                    tempBreadCrumbs[i] = _breadcrumbs[i + 1];
                    Bugsnag.AddToTab("breadcrumbs", (i + 1).ToString("00"), tempBreadCrumbs[i]);
                }
            }
            _breadcrumbs = tempBreadCrumbs;
            _nextBreadcrumb = BREADCRUMB_COUNT - 1;
        }
        else
        {
            // The counter was already incremented, so the key is the slot index plus one; slot 0
            // is stored as "01".
            Bugsnag.AddToTab("breadcrumbs", _nextBreadcrumb.ToString("00"), message);
        }
    }

    public void AddCustomData(string key, string value)
    {
        if (key == null || value == null || !_isInitialized)
        {
            return;
        }
        Bugsnag.AddToTab("data", key, value);
    }


    public void FlushLogs()
    {
        if (!_isInitialized)
        {
            return;
        }
        // Clears the context that was set from the level name at initialization.
        Bugsnag.ClearContext();
    }

}
