/*
 * Three serializable levels; Low, value 0, is the default.
 */
using System;

[Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High
}
