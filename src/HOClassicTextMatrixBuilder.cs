/*
 * Builds a text indicator grid of at most twelve cells, three rows by four columns, centred on the
 * origin. The configured events are sorted by the length of their localized "_HO" strings, longest
 * first, and swapMatrix picks which sorted event each cell shows. Each indicator is placed,
 * parented to a new copy of indicatorsRoot and given its event ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class HOClassicTextMatrixBuilder : HOIndicatorMatrixBuilder {
	
	const int rows = 3;
	const int columns = 4;
	[SerializeField] float rectWidth = 4.5f;
	[SerializeField] float rectHeight = 0.6f;
	[SerializeField] HOIndicatorMatrix indicatorsRoot;
	
	[SerializeField] HOEventIndicator hoIndicator;
	[SerializeField] string[] hoEvents;

	/// <summary>
	/// Maps a cell index to an index in the sorted list. For example, cell 1 takes sorted event 11
	/// and cell 3 takes sorted event 9.
	/// </summary>
	int[] swapMatrix = new int[] {0, 11, 2, 9, 4, 7, 6, 5, 8, 3, 10, 1};

	public override HOIndicatorMatrix GetIndicatorMatrix()
	{
		// With the defaults dx = 4.5 / 3 = 1.5 and dy = 0.6 / 2 = 0.3, so x runs from -2.25 to
		// 2.25 and y runs from -0.3 to 0.3.
		float dx = rectWidth / (columns - 1);
		float dy = rectHeight / (rows - 1);
		
		float x0 = -rectWidth / 2;
		float y0 = -rectHeight / 2;


		List<string> sortedEventsByLength = new List<string>(hoEvents);
		// The minus sign reverses CompareTo, which sorts the list by descending text length.
		sortedEventsByLength.Sort((a, b) => {
			return -GameStrings.Instance.GetString(a.ToUpper() + "_HO").Length.CompareTo(
				GameStrings.Instance.GetString(b.ToUpper() + "_HO").Length
				);
		});

		HOIndicatorMatrix indicatorMatrix = Instantiate(indicatorsRoot, Vector3.zero, Quaternion.identity) as HOIndicatorMatrix;
		for (int i = 0; i < hoEvents.Length; i++) {
			int row = i / columns;
			int column = i % columns;
			float x = x0 + column * dx;
			float y = y0 + row * dy;
			HOEventIndicator indicator = Instantiate(hoIndicator, new Vector3(x, y, 0), Quaternion.identity) as HOEventIndicator;
			indicator.SetParent(indicatorMatrix);
			// Falls back to the cell's own index when swapMatrix is too short or points past the
			// list. With 10 events, cell 1 uses index 1 because 11 is out of range.
			int eventIndex = (i < swapMatrix.Length && swapMatrix[i] < sortedEventsByLength.Count) ? swapMatrix[i] : i;
			indicator.SetEventID(sortedEventsByLength[eventIndex]);
		}
		return indicatorMatrix;
	}
}
