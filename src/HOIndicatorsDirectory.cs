/*
 * Process-wide registry of live indicators, filled by their Awake and OnDestroy calls. Hidden
 * objects query it to find the indicator that accepts them.
 */
using UnityEngine;
using System.Collections.Generic;

public class HOIndicatorsDirectory {
	
	private HOIndicatorsDirectory() {
		
	}
	
	/// <summary>
	/// Created eagerly, with a private constructor, so only one instance exists.
	/// </summary>
	private static readonly HOIndicatorsDirectory instance = new HOIndicatorsDirectory();
	public static HOIndicatorsDirectory Instance {
		get { return instance; }
	}

	private List<HOIndicator> indicators = new List<HOIndicator>();


	
	public void Add(HOIndicator indicator) {
		indicators.Add(indicator);
	}
	
	public void Remove(HOIndicator indicator) {
		indicators.Remove(indicator);
	}

	public HOIndicator FindIndicatorForObject(HOObject hoObject) {
		// Returns the first match in registration order. The null check skips entries that Unity
		// already reports as destroyed.
		return indicators.Find((i) => {return i != null && i.IsTargetForObject(hoObject);});
	}
}
