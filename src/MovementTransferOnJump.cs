/*
 * Four serializable options; None, value 0, is the default when unset.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked
}
