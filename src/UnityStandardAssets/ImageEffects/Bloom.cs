/*
 * Declares four serializable option enums with explicit numbers, so stored values keep their
 * meaning if members are reordered.
 */
using System;
 
namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum LensflareStyle34
    {
        Ghosting       = 0, 
        Anamorphic     = 1, 
        Combined       = 2, 
    }

    [Serializable]
    public enum TweakMode34
    {
        Basic       = 0, 
        Complex     = 1, 
    }

    /// <summary>
    /// Besides On and Off, Auto is a third choice with the value zero.
    /// </summary>
    [Serializable]
    public enum HDRBloomMode
    {
        Auto        = 0, 
        On          = 1, 
        Off         = 2, 
    }

    [Serializable]
    public enum BloomScreenBlendMode
    {
        Screen              = 0, 
        Add                 = 1, 
    }
}
