/*
 * Each frame casts a ray from the main camera through the mouse position and moves moveThis to the
 * hit point. While the left button is held, it spawns the selected createThis prefab there at most
 * once per 0.1 seconds. Space and up arrow advance the selection and down arrow steps it back,
 * both wrapping, and writeThis shows the index.
 */
using UnityEngine;

public class Raycast : MonoBehaviour {
	public GameObject moveThis;
	public RaycastHit hit;
	public GameObject[] createThis;
	public float cooldown;
	public float changeCooldown;
	public int selected = 0;
	public GUIText writeThis;
	private float rndNr;
	
	// Use this for initialization
	void Start () {
		writeThis.text = selected.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		if (cooldown > 0)
		{
			cooldown -= Time.deltaTime;
		}
		if (changeCooldown > 0)
		{
			changeCooldown -= Time.deltaTime;
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
			moveThis.transform.position = hit.point;
		
			if(Input.GetMouseButton(0))
			{
				if (!(cooldown > 0))
				{
					Instantiate(createThis[selected],moveThis.transform.position,moveThis.transform.rotation);
					cooldown = 0.1f;
				}
			}
		}
		
		if (Input.GetKeyDown("space"))
		{
			if (!(changeCooldown > 0))
			{
				selected += 1;
				// With three prefabs, index 2 plus one becomes 3, which exceeds Length-1 and wraps
				// to 0; stepping down from 0 wraps to 2.
				if (selected > (createThis.Length - 1))
				{
					selected = 0;
				}
				writeThis.text = selected.ToString();
				changeCooldown = 0.1f;
			}
		}
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			if (!(changeCooldown > 0))
			{
				selected += 1;
				if (selected > (createThis.Length - 1))
				{
					selected = 0;
				}
				writeThis.text = selected.ToString();
				changeCooldown = 0.1f;
			}
		}
		if (Input.GetKeyDown(KeyCode.DownArrow))
		{
			if (!(changeCooldown > 0))
			{
				selected -= 1;
				if (selected < 0)
				{
					selected = (createThis.Length - 1);
				}
				writeThis.text = selected.ToString();
				changeCooldown = 0.1f;
			}
		}
		
	}
}
