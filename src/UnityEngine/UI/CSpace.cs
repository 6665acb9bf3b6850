/*
 * Declares an enum with three options: Anchored, World and Local.
 */
namespace UnityEngine.UI
{
    public enum CSpace
    {
        Anchored,
        World,
        Local,
    }
}
