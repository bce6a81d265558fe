/*
 * Lobby names numbered from Dungeon at 0; Total, at 9, counts the nine before it.
 */
using UnityEngine;

namespace Common
{
    public enum eLOBBY_NAME
    {
        Dungeon,
        Panther,
        Tower,
        Arena,
        Week,
        Stronghold,
        Hell,
        Guild,
        Raid,
        Total,
    }
}
