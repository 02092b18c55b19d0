/*
 * Gives each road surface mesh its own copy of one of two material assets, chosen by the material
 * type on the parent's MarkerScript.
 */
using UnityEngine;

public class RoadSurfaceHelper
{
	public RoadSurfaceHelper()
	{
	}
}

public class SurfaceScript : MonoBehaviour
{
	
	
	void  Start (){
		Material rMaterial;

		// A material type of 0 picks the opaque surface material, and any other value picks the
		// alpha material.
		if (transform.parent.GetComponent <MarkerScript>().objectScript.materialType == 0)
		{
			rMaterial = (Material)Instantiate (Resources.Load ("surfaceMaterial", typeof(Material)) as Material);
		}
		else
		{
			rMaterial = (Material)Instantiate (Resources.Load ("surfaceAlphaMaterial", typeof(Material)) as Material);
		}

		Color matColor = rMaterial.color;
		matColor.a = transform.parent.GetComponent <MarkerScript>().objectScript.surfaceOpacity;
		rMaterial.color = matColor;

		// The mesh gets an instantiated copy, so editing this material does not change the loaded
		// asset or the other surfaces.
		gameObject.GetComponent <MeshRenderer>().sharedMaterial = rMaterial;
	}
	
}
