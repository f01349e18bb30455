/*
 * Three serializable flare styles; Ghosting, value 0, is the default.
 */
using System;

[Serializable]
public enum LensflareStyle
{
    Ghosting,
    Hollywood,
    Combined
}
