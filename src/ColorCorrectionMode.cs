/*
 * Two serializable choices; Simple, value 0, is the default when unset.
 */
using System;

[Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced
}
