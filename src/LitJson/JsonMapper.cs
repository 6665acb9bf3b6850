/*
 * Declares a struct that holds reflection details for a member, plus delegate types for custom
 * export and import.
 */
using Comparer = System.Collections.Generic.Comparer<int>;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace LitJson {
    internal struct PropertyMetadata {
        public MemberInfo Info;
        public bool IsField;
        public Type Type;
    }

    /// <summary>
    /// Each public generic delegate has an internal counterpart that takes object instead of a type
    /// parameter.
    /// </summary>
    public delegate void ExporterFunc<T> (T obj, JsonWriter writer);
    internal delegate void ExporterFunc(object obj, JsonWriter writer);

    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
    internal delegate object ImporterFunc(object input);
}
