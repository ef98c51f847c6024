/*
 * Cycles a spark animation through registered objects in turn. While active, once every period
 * seconds it takes the next queued object that still requires a glint and plays its spark. When
 * the queue runs dry it is rebuilt from the full registered list, so each object gets at most one
 * turn per pass.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using GameLogic;

public class GlintManager : MonoBehaviour
{
	[SerializeField]
	Spark spark;

	float currentTime = 0f;

	[SerializeField]
	float period = 1.5f;

	List<GlintedObject> glintedObjects = new List<GlintedObject>();

	Queue<GlintedObject> currentQueue = new Queue<GlintedObject>();

	[SerializeField]
	bool isActive = true;

	public Spark SparkAnimation
	{
        get { return spark; }
	}

	public bool IsActive
	{
		get { return isActive; }
		set { isActive = value; }
	}

	public void Add(GlintedObject glintedObject)
	{
		glintedObjects.Add(glintedObject);
	}

	public void Remove(GlintedObject glintedObject)
	{
		glintedObjects.Remove(glintedObject);
		// Clearing the queue forces a rebuild on the next glint, so the removed object is not
		// taken from the stale queue.
		currentQueue.Clear();
	}

	void Update()
	{
		if(!IsActive)
		{
			return;
		}

		currentTime += Time.deltaTime;
		if(currentTime >= period)
		{
			GlintObject();
			// Resetting to zero rather than subtracting period drops any time beyond the period; a
			// 1.6 s frame sum with period 1.5 loses 0.1 s.
			currentTime = 0f;
		}
	}

	void GlintObject() 
	{
		var glintedObject = GetObjectFromQueue();
		if(glintedObject == null)
		{
			// If no registered object requires a glint, the second lookup also returns null and
			// nothing plays this tick.
			currentQueue = new Queue<GlintedObject>(glintedObjects);
			glintedObject = GetObjectFromQueue();
		}

		if(glintedObject != null)
		{
			glintedObject.PlaySparkAnimation();
		}
	}

	GlintedObject GetObjectFromQueue()
	{
		while (currentQueue.Count > 0)
		{
			GlintedObject glintedObject = currentQueue.Dequeue();
			if(glintedObject != null && glintedObject.RequireGlint())
			{
				return glintedObject;
			}
		}

		return null;
	}
}
