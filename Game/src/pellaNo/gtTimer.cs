/*
 * Keeps a list of one-shot delayed callbacks and a set of cached clocks: Unity game time and fixed
 * time in milliseconds, plus wall-clock seconds and milliseconds from gtHelpers. Create resets the
 * list and the clocks, and AddDelay schedules an entry against either the game clock or the fixed
 * clock. Update, called repeatedly, refreshes the clocks and fires at most one expired entry per
 * call, then removes it. RemoveDelay drops every pending entry with a given ID. All state is
 * static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace pellaNo
{
    public static class gtTimer
    {
        public static uint CurrentRealTime { get { return nowTimeInSeconds; } }
        public static double CurrentRealTimeInMilliseconds { get { return nowTimeInMilliseconds; } }
        public static double CurrentGameTime { get { return currentGameTime; } }
        public static double CurrentFixedGameTime { get { return currentFixedGameTime; } }

        public static void Create()
        {
            timedObjectList			= new List<STimedObject>();
            // Unity reports seconds, but times here are kept in milliseconds.
            currentGameTime			= Time.time * 1000f;
            currentFixedGameTime	= Time.fixedTime * 1000f;
            nowTimeInSeconds		= gtHelpers.SecondsSince1970(false);
            nowTimeInMilliseconds	= gtHelpers.MillisecondsSince1970(false);
        }

        public static void AddDelay(double delayMS, int persistentID, object refObj, gtEventHandler.CallbackFunction timedCallback, object userData, double overrideDelayMS, bool useFixedUpdate)
        {
            STimedObject tempObject		= new STimedObject();
            tempObject.PersistentID		= persistentID;
            // The end time is measured on the clock the entry will later be checked against: game
            // time by default, or fixed time when useFixedUpdate is set.
            tempObject.EndTime			= currentGameTime + delayMS;
			
            if (useFixedUpdate)
			{
                tempObject.EndTime = currentFixedGameTime + delayMS;
			}

            tempObject.Callback			= timedCallback;
            tempObject.Reference		= refObj;
            tempObject.UseFixedTime		= useFixedUpdate;
            tempObject.UserData			= userData;
            tempObject.Delaytime		= delayMS;

            timedObjectList.Add(tempObject);

            // STimedObject is a class, so changing Delaytime after Add still updates the listed
            // entry. The override changes only Delaytime, which feeds the progress value, not
            // EndTime.
            if (overrideDelayMS > 0.0) 
            {
                tempObject.Delaytime	= overrideDelayMS;
            }
        }

        public static void AddDelay(double delayMS, object refObj, gtEventHandler.CallbackFunction timedCallback, object userData, double overrideDelayMS, bool useFixedUpdate)
        {
            // Entries added through this overload get ID 0, so RemoveDelay(0) removes all of them
            // together.
            AddDelay(delayMS, 0, refObj, timedCallback, userData, overrideDelayMS, useFixedUpdate);
        }

        public static void RemoveDelay(int persistentID) 
        {
            if (timedObjectList.Count < 1) return;

            // The loop runs backwards so RemoveAt does not shift items not yet visited, which lets
            // it remove every matching entry.
            for (int i = timedObjectList.Count-1; i >= 0; i--)
            {
                if (timedObjectList[i].PersistentID == persistentID)
                    timedObjectList.RemoveAt(i);
            }
        }

        public static void Update() 
        {
            // The clocks are refreshed before checking, so delays added later in the frame are
            // scheduled from the current time.
            currentGameTime			= Time.time * 1000f;
            currentFixedGameTime	= Time.fixedTime * 1000f;
            nowTimeInSeconds		= gtHelpers.SecondsSince1970(false);
            nowTimeInMilliseconds	= gtHelpers.MillisecondsSince1970(false);
            double currentTime		= currentGameTime;

            for (int i = 0; i < timedObjectList.Count; ++i) 
            {
                STimedObject pObject = timedObjectList[i];

                if (pObject == null) continue;

                currentTime = currentGameTime;

                if (pObject.UseFixedTime)
				{
                    currentTime = currentFixedGameTime;
				}

                // Entries are checked in insertion order, and the first one that is due fires.
                if (pObject.EndTime <= currentTime) {

                    // Progress is 1 when the entry fires exactly on time and above 1 when it is
                    // late. Example: Delaytime 100, EndTime 1100 and current time 1150 give 50/100
                    // + 1 = 1.5.
                    float fProgress								= (float)(currentTime - pObject.EndTime) / (float)pObject.Delaytime + 1.0f;
                    gtTimerEvent timerEvent						= new gtTimerEvent(ETimerEvent_Type.Default, fProgress, 0);
                    timerEvent.UserData = pObject.UserData;
					
                    pObject.Callback.Invoke(timerEvent);

                    timedObjectList.Remove(pObject);

                    // Only one entry fires per Update, so other due entries wait for later calls.
                    // Stopping here also avoids continuing the loop over a list that was just
                    // changed.
                    break;
                }
            }
        }

        private sealed class STimedObject {
            public gtEventHandler.CallbackFunction Callback;
            public int					PersistentID;
            public double				EndTime;
            public bool					UseFixedTime;
            public double				Delaytime;
            public object				UserData;
            public object				Reference;
        }

        static uint nowTimeInSeconds				= 0;
        static double nowTimeInMilliseconds			= 0;
        static double currentGameTime				= 0;
        static double currentFixedGameTime			= 0;
        /// <summary>
        /// The list is initialized here as well as in Create, so AddDelay works even before Create
        /// is called.
        /// </summary>
        static List<STimedObject> timedObjectList	= new List<STimedObject>();
    }
}
