/// <summary>
/// Does the same work as the five-slot trigger zone, but over an array of transforms. When
/// llamarAlosObjetos is set, each element gets MoverA_elementos in place of ControlRemoto. In door
/// mode it uses obj[0] and obj[1].
/// </summary>
[System.Serializable]
public class zonaClone : UnityEngine.MonoBehaviour {
	public bool soloElementos;
	public bool devolverElObjetoOri;
	public bool devolverRotObjetoOri;
	public bool llamarAlosObjetos;
	public UnityEngine.Transform[] obj;
	/// <summary>
	/// Main sets this to obj.Length; both loops run over the first array entries and skip empty
	/// slots.
	/// </summary>
	public int array;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "pulpo")
		{
			if (soloElementos)
			{
				for (int i = 0; i < array; i++)
				{
					if (!obj[i])
					{
						continue;
					}
					// Prints the index of each element it calls.
					if (llamarAlosObjetos)
					{
						((moverElementos)obj[i].transform.GetComponent(typeof(moverElementos))).MoverA_elementos();
						UnityEngine.MonoBehaviour.print("llamo a los objetos" + i);
					}
					else
					{
						((moverElementos)obj[i].transform.GetComponent(typeof(moverElementos))).ControlRemoto();
					}
				}
			}
			else
			{
				((moverPuerta)obj[0].transform.GetComponent(typeof(moverPuerta))).ControlRemoto();
				((moverPuerta)obj[1].transform.GetComponent(typeof(moverPuerta))).ControlRemoto();
			}
			if (soloElementos && devolverElObjetoOri)
			{
				for (int j = 0; j < array; j++)
				{
					if (!obj[j])
					{
						continue;
					}
					((moverElementos)obj[j].transform.GetComponent(typeof(moverElementos))).MoverB_elementos();
					// Unlike the five-slot zone, every element here is rotated back, not only the
					// first.
					if (devolverRotObjetoOri)
					{
						((moverElementos)obj[j].transform.GetComponent(typeof(moverElementos))).RotarB_elementos();
					}
				}
			}
		}
	}

	public virtual void Main()
	{
		array = obj.Length;
	}
}
