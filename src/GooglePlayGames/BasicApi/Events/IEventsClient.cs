using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Fetches report through callbacks with a ResponseStatus, and the event data is only
    /// meaningful when that status is valid. stepsToIncrement is a uint, so this interface can only
    /// raise an event, never lower it.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all the events for the current player.
        /// </summary>
        /// <param name="source"> The data source for this call. </param>
        /// <param name="callback">
        /// The callback to be invoked when the fetch completes. 
        /// The callback should take
        /// a response status, and if the response is valid, the list of events.
        /// </param>
        void FetchAllEvents(DataSource source,
                            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches information about a specific event.
        /// </summary>
        /// <param name="source"> The data source for this call. </param>
        /// <param name="eventId"> ID of the event. </param>
        /// <param name="callback">
        /// The callback to be invoked when the fetch completes. 
        /// The callback should take
        /// a response status, and if the response is valid, the event.
        /// </param>
        void FetchEvent(DataSource source,
                        string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event by the specified number 
        /// of steps.
        /// This call is asynchronous and happens in the background; this means that the data
        /// returned by subsequent calls to fetch this event's data may not immediately reflect
        /// the increment you have just requested.
        /// </summary>
        /// <param name="eventId">Identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">How many steps to increment by.</param>
        void IncrementEvent(string eventId,
                            uint stepsToIncrement);
    }
}
