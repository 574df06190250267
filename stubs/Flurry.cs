// Stands in for the Flurry analytics SDK: LogEvent prints the event's name, and nothing is sent.
using UnityEngine;

namespace Analytics
{
    public class MonoSingleton<T> where T : new()
    {
        public static T Instance = new T();
    }

    public class Flurry : MonoSingleton<Flurry>
    {
        public void LogEvent(string eventName) { Debug.Log("[flurry] " + eventName); }
    }
}
