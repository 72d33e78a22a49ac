/*
 * In the editor, draws a wire sphere of radius gizmoSize in gizmoColor at this object's position.
 */
using UnityEngine;

public class Gizmo : MonoBehaviour {
	
	public float gizmoSize = 0.3f;				// Gizmocichbg
	public Color gizmoColor = Color.yellow;		// ⊂[colorgD

	void OnDrawGizmos () {
		Gizmos.color = gizmoColor;				// ⊂[spXgD
		Gizmos.DrawWireSphere(transform.position, gizmoSize);//bltbgj
	}

}
