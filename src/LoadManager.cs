/*
 * Loads text over HTTP through a lazily made singleton that shares one HttpClient. LoadJson blocks
 * on each GET and retries a failed one. On success the body and the caller's customParam go to
 * onComplete; at the end of failure the url and the innermost error message go to onError.
 */
using System;
using System.Net.Http;

public class LoadParam
{
    public string text;
    public object customParam;
}

public class LoadRequest
{
    public string url;
    public string error;
}

public class LoadManager
{
    private static LoadManager instance;
    private static HttpClient client = new HttpClient();

    public static LoadManager getInstance()
    {
        if (instance == null)
            instance = new LoadManager();
        return instance;
    }

    // HTTP GET of url; a failed load is tried again tryTimes times, then onError gets the url and the error.
    public void LoadJson(string url, Action<LoadParam> onComplete, object customParam, Action<LoadRequest> onError, Action<float> onProgress, int tryTimes)
    {
        for (int i = 0; ; i++)
        {
            string text;
            try
            {
                text = client.GetStringAsync(url).Result;
            }
            catch (Exception e)
            {
                // With tryTimes 2, attempts i = 0, 1 and 2 run, three requests in all, before
                // onError. Zero or less gives a single attempt.
                if (i < tryTimes)
                    continue;
                if (onError != null)
                    onError(new LoadRequest { url = url, error = e.GetBaseException().Message });
                return;
            }
            onComplete(new LoadParam { text = text, customParam = customParam });
            return;
        }
    }
}
