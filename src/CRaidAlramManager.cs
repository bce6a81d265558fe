/*
 * Shows queued raid messages one at a time in a label that slides up into view, stays, and slides
 * back. SetAlram only enqueues. Update takes the next title once no message is running and
 * animates it over a three-second timer counted down with RealTime.deltaTime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CRaidAlramManager : MonoBehaviour {

    public static CRaidAlramManager Instance;

    UILabel MemTitle;
    static float MemTimeGap = 0.55f;
    Queue<string> MemAlramList = new Queue<string>();

    bool MemEndAlram;
    float MemTimer;

	// Use this for initialization
	void Start () 
    {
        // Only the first instance to start becomes Instance.
        if (null == Instance)
            Instance = this;

        // -387 is the hidden y position and -332 the shown one that Update moves between.
        transform.localPosition = new Vector3(0,-387,0);
        MemTitle = transform.FindChild("Label").GetComponent<UILabel>();
	}

    public void SetAlram(string title_)
    {
        MemAlramList.Enqueue(title_);
    }
	
	// Update is called once per frame
	void Update () 
    {
        // A new message starts only after the previous one has ended.
        if(!MemEndAlram && 0 < MemAlramList.Count)
        {
            string qStr = MemAlramList.Dequeue();
            MemTitle.text = qStr;
            MemTimer = 3f;
            MemEndAlram = true;
        }

        if(MemEndAlram)
        {
            if (2f < MemTimer)
            {
                // The ratio equals (3 - MemTimer) / 0.55, which is 0 at 3 s and 1 at 2.45 s.
                // Mathf.Lerp clamps values above 1, so the label stays up until 2 s.
                float zRatio = (MemTimeGap - ((MemTimer - 2f) - (1f - MemTimeGap))) * (1f/MemTimeGap);
                float zPosY = Mathf.Lerp(-387,-332,zRatio);
                transform.localPosition = new Vector3(0, zPosY, 0);
            }
            else if (1f > MemTimer)
            {
                // At or below zero the message ends, and the next queued one can start on a later
                // frame; the position below still lands on -387.
                if (0f >= MemTimer)
                {
                    MemEndAlram = false;
                    MemTimer = 0f;
                }

                // The ratio equals (MemTimer - 0.45) / 0.55, which is 1 at 1 s and 0 at 0.45 s,
                // clamped below that, so the label slides down and then waits hidden.
                float zRatio = (MemTimer - (1f - MemTimeGap)) * (1f / MemTimeGap);
                float zPosY = Mathf.Lerp(-387, -332, zRatio);
                transform.localPosition = new Vector3(0, zPosY, 0);
            }

            MemTimer -= RealTime.deltaTime;
        }
	}
}
