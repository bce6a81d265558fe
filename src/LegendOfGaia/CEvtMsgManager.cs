/*
 * Broadcasts events through a single static multicast delegate. Listeners join with
 * SetFucEventEffect and leave with DelFucEventEffect. EvtMessageRecive calls each one in order
 * with the id and two untyped parameters, and does nothing when no listener exists.
 */
using UnityEngine;

namespace LegendOfGaia
{
    public static class CEvtMsgManager
    {
        public enum eEVENT_MEAAGE_ID : int
        {
            Key,
            Gold,
            Cash,
            Honor
        }

        public delegate void FucEventEffect( eEVENT_MEAAGE_ID eventID, object parameter0_, object parameter1_ );
        public static FucEventEffect MemFucTextKey = null;
        //==========================
        public static void SetFucEventEffect( FucEventEffect fuc_ )
        {
            // Adding the same delegate twice makes it run twice per message. Each removal takes
            // off one copy.
            if( null == MemFucTextKey )
                MemFucTextKey = fuc_;
            else
                MemFucTextKey += fuc_;
        }

        //==========================
        public static void DelFucEventEffect( FucEventEffect fuc_ )
        {
            if( null == MemFucTextKey )
                return;

            // When the last listener is removed, the field returns to null.
            MemFucTextKey -= fuc_;
        }

        public static void EvtMessageRecive( eEVENT_MEAAGE_ID eventID_, object parameter0_, object parameter1_ )
        {
            if( null == MemFucTextKey )
                return;

            MemFucTextKey( eventID_, parameter0_, parameter1_ );
        }
    }
}
