/*
 * Hides this object when its level flag is set and that level's saved PlayerPrefs value is 1. A
 * missing key reads as 0, so the object stays visible.
 */
using System;
using UnityEngine;

[Serializable]
public class pasardenivel : MonoBehaviour
{
	public bool nivel2;
	public bool nivel3;
	public pasardenivel()
	{
		
	}
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	public virtual void Main()
	{
		if (nivel2)
		{
			if (PlayerPrefs.GetInt("Snivel2") == 1)
			{
				this.gameObject.SetActive(false);
			}
		}
		if(nivel3){
			if(PlayerPrefs.GetInt("Snivel3")==1){
				this.gameObject.SetActive(false);
			}
		}	
	}
}
