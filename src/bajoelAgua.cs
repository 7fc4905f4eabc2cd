/*
 * Switches the scene's fog and skybox to an underwater look whenever this object drops below a
 * fixed height, and restores the scene's starting settings once it rises again. Start saves those
 * starting settings, and Update checks the height on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class bajoelAgua : MonoBehaviour

{

	public int underwaterLevel = 7;
	private bool defaultFog;
	private Color defaultFogColor;
	private float defaultFogDensity;
	private Material defaultSkybox;
	public Material noSkybox;

	public void Start()
	{
		defaultFog = RenderSettings.fog;
		defaultFogColor = RenderSettings.fogColor;
		defaultFogDensity = RenderSettings.fogDensity;
		defaultSkybox = RenderSettings.skybox;
		// The background colour matches the underwater fog colour so that the view behind the fog
		// stays blue once the skybox is swapped out.
		camera.backgroundColor = new Color(0, 0.4f, 0.7f, 1);
	}


	public void Update () {
		// The comparison is strict, so a height of exactly 7 counts as above water.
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
