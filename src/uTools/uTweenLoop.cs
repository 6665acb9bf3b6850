/*
 * Declares enums for loop style, pointer trigger events and play direction.
 */
using UnityEngine;

namespace uTools
{
    public enum LoopStyle
    {
        Once = 0,
        Loop = 1,
        PingPong = 2,
    }

    public enum Trigger
    {
        OnPointerEnter,
        OnPointerDown,
        OnPointerClick,
        OnPointerUp,
        OnPointerExit,
    }

    public enum PlayDirection
    {
        /// <summary>
        /// Reverse and Forward are -1 and +1, so the value's sign gives the direction.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
}
