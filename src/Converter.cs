using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reads a typed value out of a parsed row or a loaded save: numbers, longs, strings and enum
/// names (or numbers). A missing key or a value that does not convert gives the default.
/// </summary>
public class Converter
{
    public static T Get<T>(Dictionary<string, object> _data, string _key, T _default)
    {
        object value;
        if (null == _data || !_data.TryGetValue(_key, out value) || null == value)
            return _default;

        return Convert<T>(System.Convert.ToString(value, CultureInfo.InvariantCulture), _default);
    }

    public static T Get<T>(Dictionary<string, string> _data, string _key, T _default)
    {
        string value;
        if (null == _data || !_data.TryGetValue(_key, out value) || null == value)
            return _default;

        return Convert<T>(value, _default);
    }

    private static T Convert<T>(string _value, T _default)
    {
        try
        {
            if (typeof(T).IsEnum)
                return (T)System.Enum.Parse(typeof(T), _value.Trim(), true);

            return (T)System.Convert.ChangeType(_value.Trim(), typeof(T), CultureInfo.InvariantCulture);
        }
        catch (System.Exception)
        {
            return _default;
        }
    }
}
