using System;
using UnityEngine;

[Serializable]
public class bajoelAgua : MonoBehaviour

{

	public int underwaterLevel = 7;
	private bool defaultFog = RenderSettings.fog;
	private Color defaultFogColor = RenderSettings.fogColor;
	private float defaultFogDensity = RenderSettings.fogDensity;
	private Material defaultSkybox = RenderSettings.skybox;
	public Material noSkybox;

	public void Start()
	{
		camera.backgroundColor = new Color(0, 0.4f, 0.7f, 1);
	}


	public void Update () {
		if (transform.position.y < underwaterLevel) {
			RenderSettings.fog = true;
			RenderSettings.fogColor = new Color(0, 0.4f, 0.7f, 0.6f);
			RenderSettings.fogDensity = 0.04f;
			RenderSettings.skybox = noSkybox;
		} else {
			RenderSettings.fog = defaultFog;
			RenderSettings.fogColor = defaultFogColor;
			RenderSettings.fogDensity = defaultFogDensity;
			RenderSettings.skybox = defaultSkybox;
		}

	}

}
