/*
 * Game setting kinds, numbered from None at 0 to eDispatchPush at 12.
 */
using UnityEngine;

namespace Common
{
    public enum eGameSettingType
    {
        None,
        eBgSound,
        eEftSound,
        eDisplay,
        eGraohic,
        eFPS,
        eVibration,
        eCamera,
        eSpecial,
        /// <summary>
        /// The four push entries take the values 9 to 12.
        /// </summary>
        eEventPush,
        ePantherPush,
        eKeyPush,
        eDispatchPush,
    }
}
