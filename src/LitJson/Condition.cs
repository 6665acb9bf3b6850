/*
 * Defines five internal conditions, such as being inside an array or an object.
 */
namespace LitJson {
    internal enum Condition {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
