/*
 * A process-wide notification hub. Callers register callbacks under a string name, and
 * SendNotification passes a body to every callback kept under that name, in the order they were
 * registered.
 */
using System;
using System.Collections.Generic;

public class AppFacade
{
    private static AppFacade instance;
    private Dictionary<string, List<Action<object>>> observers = new Dictionary<string, List<Action<object>>>();

    public static AppFacade getInstance()
    {
        if (instance == null)
            instance = new AppFacade();
        return instance;
    }

    public void RegisterObserver(string name, Action<object> observer)
    {
        if (!observers.ContainsKey(name))
            observers[name] = new List<Action<object>>();
        // Duplicates are kept, so a callback registered twice runs twice for each notification.
        observers[name].Add(observer);
    }

    public void SendNotification(string name, object body = null)
    {
        List<Action<object>> list;
        // A name with no observers does nothing.
        if (observers.TryGetValue(name, out list))
            foreach (Action<object> observer in list)
                observer(body);
    }
}
