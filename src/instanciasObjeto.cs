/*
 * Spawns a fixed layout of level props from prefab slots, once. Callers go through entrada, which
 * checks primeraVez and calls clonar only the first time. clonar places each prefab in clone at
 * hard-coded world positions and rotations, then clears primeraVez, so later entrada calls only
 * log a message. The clone array is the only input, indexed by slots 0 to 9, and the spawned
 * instances are neither kept nor parented here.
 */
using System;
using UnityEngine;

[Serializable]
public class instanciasObjeto : MonoBehaviour
{
	/// <summary>
	/// Prefab slots read by clonar at indices 0 through 9, so the array needs at least ten entries.
	/// Each slot is reused for every position in its group; for example, slot 4 is spawned eleven
	/// times and slot 6 eight times.
	/// </summary>
	public Transform[] clone;
	/// <summary>
	/// Guard flag. It is true from the constructor and set false only at the very end of clonar, so
	/// a clonar that stops partway leaves it true.
	/// </summary>
	public bool primeraVez;
	public instanciasObjeto()
	{
		primeraVez = true;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	/// <summary>
	/// Single guarded entry point for spawning. Calling clonar directly skips this check and spawns
	/// the whole set again.
	/// </summary>
	public virtual void entrada()
	{
		if (primeraVez)
		{
			clonar ();
		}
		else
		{
			print ("los clones estan creados");
		}
	}
	public virtual void clonar()
	{
		// Rotations shared by the groups below, given as Euler angles in degrees about x, y and z.
		// The variants with 270 about x tip a prefab a quarter turn, while 0,270,0, 0,90,0 and
		// 0,180,0 only turn it about the vertical axis.
		Quaternion direccionX;
		direccionX = Quaternion.Euler (270,0,0);
		Quaternion direccionY;
		direccionY = Quaternion.Euler (0,270,0);
		Quaternion direccionX90;
		direccionX90 = Quaternion.Euler (0,90,0);
		Quaternion direccionX180;
		direccionX180 = Quaternion.Euler (270,180,0);
		Quaternion direccionX180Y;
		direccionX180Y = Quaternion.Euler (0,180,0);
		Quaternion direccionYrampa;
		direccionYrampa = Quaternion.Euler (270,90,0);
		// Positions are absolute world coordinates, so the layout only lines up with a scene built
		// at these spots. Quaternion.identity keeps the prefab's own orientation.
		Instantiate (clone [0], new Vector3 (-139.15f, 6.7f, 099.53f), Quaternion.identity);
		Instantiate (clone [0], new Vector3 (-137.15f, 6.7f, 148.491f), direccionX);
		Instantiate (clone [0], new Vector3 (-145.0f, 2.35f, 182.91f), direccionX);
		Instantiate (clone [0], new Vector3 (-131.4f, 2f, 183.11f), direccionX);
		//Instantiate para asignar propultor a las posiciones
		Instantiate (clone [1], new Vector3 (-131.4f, 14.48f, 183.11f), Quaternion.identity);
		Instantiate (clone [1], new Vector3 (3.8651f, 2.37619f, 279.377f), Quaternion.identity);
		//Instantiate para volante
		Instantiate (clone [2], new Vector3 (-129.4f, 10.8f, 183.64f), Quaternion.identity);
		//instantiate para canones manuales
		Instantiate (clone [3], new Vector3 (-137.8f, 2.7f, 282.714f), direccionX180);
		//instantiate barriles izquierda/derecha
		Instantiate (clone [4], new Vector3 (-116.04f, 4.9721f, 282.892f), direccionX);
		Instantiate (clone [4], new Vector3 (-072.194f, 4.9721f, 282.892f), direccionX);
		Instantiate (clone [4], new Vector3 (000.60248f, 4.9721f, 330.038f), direccionX);
		Instantiate (clone [4], new Vector3 (000.60248f, 4.9721f, 386.369f), direccionX);
		Instantiate (clone [4], new Vector3 (000.60248f, 4.9721f, 436.841f), direccionX);
		Instantiate (clone [4], new Vector3 (-131.2489f, 4.903839f, 107.8096f), direccionX);
		Instantiate (clone [4], new Vector3 (-145.3601f, 4.9721f, 129.1969f), direccionX);
		Instantiate (clone [4], new Vector3 (-132.9864f, 4.9721f, 152.4781f), direccionX);
		Instantiate (clone [4], new Vector3 (-144.7795f, 4.9721f, 178.9485f), direccionX);
		Instantiate (clone [4], new Vector3 (-131.5371f, 4.9721f, 206.1845f), direccionX);
		Instantiate (clone [4], new Vector3 (-146.0457f, 4.9721f, 240.7664f), direccionX);
		// Instantiate barriles arriba
		Instantiate (clone [5], new Vector3 (-37.598f, 5.72436f, 284.601f), direccionX);
		Instantiate (clone [5], new Vector3 (-98.459f, 5.72436f, 284.601f), direccionX);
		//instantiate barriles puramidales
		Instantiate (clone [6], new Vector3 (-90.383f, 7.71629f, 290.702f), direccionX90);
		Instantiate (clone [6], new Vector3 (-83.198f, 7.71629f, 274.900f), direccionX90);
		Instantiate (clone [6], new Vector3 (-60.804f, 7.71629f, 290.702f), direccionX90);
		Instantiate (clone [6], new Vector3 (-38.22f, 7.71629f, 274.900f), direccionX90);
		Instantiate (clone [6], new Vector3 (6.681641f, 7.71629f, 315.7603f), Quaternion.identity);
		Instantiate (clone [6], new Vector3 (-6.721786f, 7.71629f, 354.4338f), Quaternion.identity);
		Instantiate (clone [6], new Vector3 (7.940939f, 7.71629f, 401.1681f), Quaternion.identity);
		Instantiate (clone [6], new Vector3 (-7.2157f, 7.71629f, 430.8542f), Quaternion.identity);
		// Instantiate rampas
		Instantiate (clone [7], new Vector3 (-28.40275f, 2.451137f, 291.2178f), direccionY);
		Instantiate (clone [7], new Vector3 (-129.9972f, 2.451137f, 237.4538f), Quaternion.identity);
		Instantiate (clone [7], new Vector3 (-146.2482f, 2.556384f, 120.2463f), direccionX180Y);
		//Instantiate globos
		Instantiate (clone [8], new Vector3 (-1.056587f, 2.404362f, 304.6946f), Quaternion.identity);
		Instantiate (clone [8], new Vector3 (1.248124f, 2.404362f, 353.9253f), Quaternion.identity);
		Instantiate (clone [8], new Vector3 (-4.649467f, 2.404362f, 400.3414f), Quaternion.identity);
		Instantiate (clone [8], new Vector3 (-6.65409f, 2.404362f, 464.7113f), Quaternion.identity);
		Instantiate (clone [8], new Vector3 (7.356843f, 2.404362f, 464.7113f), Quaternion.identity);
		//Instantiate karts
		Instantiate (clone [9],new Vector3 (6.998f, 8.305f, 559.368f), direccionYrampa);
		Instantiate (clone [9],new Vector3 (-5.723f, 8.305f, 559.368f), direccionYrampa);
		// Cleared last, so the guard only blocks repeats after a complete pass.
		primeraVez = false;
	}
	public virtual void Main()
	{
	}
}
