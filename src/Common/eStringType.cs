/*
 * Language kinds with ko fixed at 0; Max, at 10, counts the ten before it.
 */
using UnityEngine;

namespace Common
{
    public enum eStringType
    {
        ko=0,
        en,
        fr,
        de,
        es,
        pt,
        it,
        ja,
        In,
        Th,
        Max,
    }
}
