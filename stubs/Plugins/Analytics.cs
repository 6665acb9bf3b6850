// Stand-in for Unity Analytics' custom events: events are kept in a list and logged, never sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> sentEvents = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public static void CustomEvent(string _name, IDictionary<string, object> _data)
        {
            sentEvents.Add(new KeyValuePair<string, IDictionary<string, object>>(_name, _data));
            Debug.Log("Analytics: " + _name);
        }
    }
}
