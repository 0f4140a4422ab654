/*
 * Holds two terrain references; Start and Update do nothing.
 */
using UnityEngine;

public class terrainmovescript : MonoBehaviour 
{
	public GameObject terrain;
	public GameObject terrains;
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
	}
}
