/*
 * Convenience overloads for opacity, visibility, scale and sorting on renderers, UI text,
 * MonoBehaviours and GameObjects. Opacity and visibility calls pass through to the branch methods,
 * so they act on the object's BranchNode rather than on a component directly. The sorting helpers
 * walk every Renderer and Canvas in the hierarchy, including the object itself.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObjectsExtensionMethods
{
	// !!!
	// ВНИМАНИЕ! В теле методов НЕ ИСПОЛЬЗОВАТЬ методы данного класса, т.к.
	// это может приводить к зацикливанию функций (точнее, к вылету исключения -
	// maximum call stack)
	// !!!
	public static class ObjectsExtensionMethodsClass
	{
		
		
		// opacity
		// используется для задания/получения прозрачности
		//-------------------------------------------
		public static void SetOpacity(this SpriteRenderer renderer, float opacity)
		{
			// Every overload ends at the owning gameObject, so the sprite and the rest of its
			// branch share one opacity value.
			renderer.gameObject.SetBranchOpacity(opacity);
		}
		public static void SetOpacity(this GameObject gameObject, float opacity)
		{
			gameObject.SetBranchOpacity(opacity);
		}
		public static void SetOpacity(this Text guiText, float opacity)
		{
			guiText.gameObject.SetBranchOpacity(opacity);
		}
		public static void SetOpacity(this MonoBehaviour monoBehaviour, float opacity)
		{
			monoBehaviour.gameObject.SetBranchOpacity(opacity);
		}
		
		public static float GetOpacity(this Text guiText)
		{
			return guiText.gameObject.GetBranchOpacity();
		}
		public static float GetOpacity(this SpriteRenderer spriteRenderer)
		{
			return spriteRenderer.gameObject.GetBranchOpacity();
		}
		//--------------------------------------
		
		
		//visible
		// makes a renderer visible/not visible
		//--------------------------------------
		public static void SetVisible(this Renderer renderer, bool isVisible)
		{
			renderer.gameObject.SetBranchVisible(isVisible);
		}
		public static void SetVisible(this GameObject gameObject, bool isVisible)
		{
			gameObject.SetBranchVisible(isVisible);
		}
		public static void SetVisible(this MonoBehaviour monoBehaviour, bool isVisible)
		{
			monoBehaviour.gameObject.SetBranchVisible(isVisible);
		}
		public static bool IsVisible(this GameObject gameObject)
		{
			return gameObject.GetBranchVisible();
		}
		//--------------------------------------
		
		
		//scale
		//--------------------------------------
		public static void SetScale(this GameObject gameObject, Vector2 scale)
		{
			// Only x and y come from the argument, and z is always set to 1.
			gameObject.transform.localScale = new Vector3(scale.x, scale.y, 1);
		}
		
		public static void SetScale(this MonoBehaviour monoBehaviour, Vector2 scale)
		{
			monoBehaviour.transform.localScale = new Vector3(scale.x, scale.y, 1);
		}
		

		//--------------------------------------
		
		
		
		//--------------------------------------
		//sorting order
		
		public static void AddToChildrenSortingOrder(this GameObject gameObject, int sortingOrder)
		{
			// GetComponentsInChildren includes the object itself but skips inactive children, so
			// renderers under inactive objects keep their order.
			Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
			foreach (Renderer renderer in renderers)
			{
				// The shift is relative. For example, renderers at 2 and 7 with +3 become 5 and
				// 10, keeping their order among themselves.
				renderer.sortingOrder += sortingOrder;
			}
			// Canvases are handled separately because UI drawn by a canvas is ordered by the
			// canvas, not by a Renderer.
			Canvas[] canvases = gameObject.GetComponentsInChildren<Canvas>();
			foreach (Canvas canvas in canvases)
			{
				canvas.sortingOrder += sortingOrder;
			}
			
		}
		/// <summary>
		/// Unlike the order helper, this sets the layer name outright on every renderer and canvas
		/// found.
		/// </summary>
		public static void SetChildrenSortingLayerName(this GameObject gameObject, string sortingLayerName)
		{
			Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
			foreach (Renderer renderer in renderers)
			{
				renderer.sortingLayerName = sortingLayerName;
			}
			Canvas[] canvases = gameObject.GetComponentsInChildren<Canvas>();
			foreach (Canvas canvas in canvases)
			{
				canvas.sortingLayerName = sortingLayerName;
			}
			
		}
		//--------------------------------------
		
	}
	
}
