/*
 * Each frame, sets this object's uniform X/Y scale and local X/Y position from one of five
 * inspector presets. The preset is chosen by an exact match of the main camera's aspect ratio. Z
 * scale and Z position are kept.
 */
using UnityEngine;

public class maprescale : MonoBehaviour {

	
	/// <summary>
	/// Presets are indexed 0 to 4 in branch order: index 0 matches aspect 1.3333334 and index 4
	/// matches 1.7777778. alignY and scale use the same indices.
	/// </summary>
	public float[] alignX; 
	public float[] alignY;  

	/// <summary>
	/// Each array needs at least five entries, or the matching branch throws
	/// IndexOutOfRangeException.
	/// </summary>
	public float[] scale;

	void Update () {

		// An aspect that equals none of the five values leaves the transform as it was.
		if (Camera.main.aspect==1.3333334f){
						this.gameObject.transform.localScale		= new Vector3 (scale [0], scale [0] ,this.gameObject.transform.localScale.z);
						this.gameObject.transform.localPosition		= new Vector3 (alignX[0], alignY[0], this.gameObject.transform.localPosition.z);
		} 
		if (Camera.main.aspect==1.5f){
			this.gameObject.transform.localScale		= new Vector3 (scale[1], scale[1] ,this.gameObject.transform.localScale.z);
			this.gameObject.transform.localPosition		= new Vector3 (alignX[1], alignY[1], this.gameObject.transform.localPosition.z);
		} 
		if (Camera.main.aspect==1.6f){
			this.gameObject.transform.localScale		= new Vector3 (scale[2], scale[2] ,this.gameObject.transform.localScale.z);
			this.gameObject.transform.localPosition		= new Vector3 (alignX[2], alignY[2], this.gameObject.transform.localPosition.z);
		} 
		if (Camera.main.aspect==1.6666666f){
			this.gameObject.transform.localScale		= new Vector3 (scale[3], scale[3] ,this.gameObject.transform.localScale.z);
			this.gameObject.transform.localPosition		= new Vector3 (alignX[3], alignY[3], this.gameObject.transform.localPosition.z);
		} 
		if (Camera.main.aspect==1.7777778f){
			this.gameObject.transform.localScale		= new Vector3 (scale[4], scale[4] ,this.gameObject.transform.localScale.z);
			this.gameObject.transform.localPosition		= new Vector3 (alignX[4], alignY[4], this.gameObject.transform.localPosition.z);
		} 

}}
