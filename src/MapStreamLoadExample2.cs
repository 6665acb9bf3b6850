/*
 * Queues nine asynchronous loads from the uteMapLoader on this GameObject, all starting from the
 * position of the scene object named POINT, then orbits the main camera around that point every
 * frame. The first load uses whatever MapOffset the loader already holds. Before each later load,
 * MapOffset is set to a different cell of a grid with x of -44, 0 or 44 and z of -36, 0 or 36.
 */
using UnityEngine.UI;
using UnityEngine;
public class MapStreamLoadExample2 : MonoBehaviour 
{
	GameObject POINT;
	void Start () 
	{
		// Find returns null when no active object is named POINT, and the loads below would then
		// throw.
		POINT= GameObject.Find("POINT");
		
		uteMapLoader uMLaux=gameObject.GetComponent<uteMapLoader>();

		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	

		uMLaux.MapOffset=new Vector3(44,0,0);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	
		
		uMLaux.MapOffset=new Vector3(-44,0,0);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	

		uMLaux.MapOffset=new Vector3(-44,0,36);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	

		uMLaux.MapOffset=new Vector3(-44,0,-36);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	

		uMLaux.MapOffset=new Vector3(44,0,36);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	

		uMLaux.MapOffset=new Vector3(44,0,-36);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	

		uMLaux.MapOffset=new Vector3(0,0,36);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	

		uMLaux.MapOffset=new Vector3(0,0,-36);
		uMLaux.LoadMapAsyncFromPoint(POINT.transform.position,15,0);	



	}
	void Update()
	{
		// This turns the camera 2 degrees per second about the world up axis, so one full orbit
		// takes 180 seconds.
		Camera.main.transform.RotateAround(POINT.transform.position,Vector3.up,2.0f*Time.deltaTime);

		
		
	}
}
