/*
 * Draws editor gizmo lines through this object's child transforms in hierarchy order, joining each
 * one to the one before it.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{
	#region Variables

	public Transform[] AllPaths;
	public Color gizmoColor;
	
	#endregion
	
	private void OnDrawGizmos()
	{
		AllPaths = transform.GetComponentsInChildren<Transform>();
		
		for (int i = 0; i < AllPaths.Length; i++)
		{
			// Index 0 is this object itself, so lines start with the segment from entry 1 to entry
			// 2.
			if (i > 1 && AllPaths [i] != transform)
			{
				int j = i - 1;
				{
					Gizmos.DrawLine(AllPaths [j].position, AllPaths [i].position);                
				}
			}
		}
	}
}
