/*
 * Named movement states, from standing idle through walking, trotting, running and jumping.
 */
using System;

[Serializable]
public enum CharacterState
{
    Idle,
    Walking,
    Trotting,
    Running,
    Jumping,
}
