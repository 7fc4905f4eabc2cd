/// <summary>
/// Reacts when a collider tagged "pulpo" enters the trigger. With soloElementos set, it calls
/// ControlRemoto on the moverElementos of each assigned slot from obj to obj5. Otherwise it calls
/// ControlRemoto on the moverPuerta of obj and obj2. After that, if devolverElObjetoOri is also
/// set, it sends the assigned elements back with MoverB_elementos in the same event.
/// </summary>
[System.Serializable]
public class zona1 : UnityEngine.MonoBehaviour {
	public bool soloElementos;
	public bool devolverElObjetoOri;
	public bool devolverRotObjetoOri;
	public UnityEngine.Transform obj;
	public UnityEngine.Transform obj2;
	public UnityEngine.Transform obj3;
	public UnityEngine.Transform obj4;
	public UnityEngine.Transform obj5;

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
			// Each element slot is checked before use, so empty slots are skipped. The door branch
			// does no such check: obj and obj2 must both be assigned and carry moverPuerta.
			if (soloElementos)
			{
				if (obj)
				{
					((moverElementos)obj.transform.GetComponent(typeof(moverElementos))).ControlRemoto();
				}
				if (obj2)
				{
					((moverElementos)obj2.transform.GetComponent(typeof(moverElementos))).ControlRemoto();
				}
				if (obj3)
				{
					((moverElementos)obj3.transform.GetComponent(typeof(moverElementos))).ControlRemoto();
				}
				if (obj4)
				{
					((moverElementos)obj4.transform.GetComponent(typeof(moverElementos))).ControlRemoto();
				}
				if (obj5)
				{
					((moverElementos)obj5.transform.GetComponent(typeof(moverElementos))).ControlRemoto();
				}
			}
			else
			{
				((moverPuerta)obj.transform.GetComponent(typeof(moverPuerta))).ControlRemoto();
				((moverPuerta)obj2.transform.GetComponent(typeof(moverPuerta))).ControlRemoto();
			}
			// Runs after ControlRemoto within the same trigger event, and only in element mode.
			if (soloElementos && devolverElObjetoOri)
			{
				if (obj)
				{
					((moverElementos)obj.transform.GetComponent(typeof(moverElementos))).MoverB_elementos();
					// The rotation reset is applied only to obj; obj2 to obj5 are moved back but
					// not rotated back.
					if (devolverRotObjetoOri)
					{
						((moverElementos)obj.transform.GetComponent(typeof(moverElementos))).RotarB_elementos();
					}
				}
				if (obj2)
				{
					((moverElementos)obj2.transform.GetComponent(typeof(moverElementos))).MoverB_elementos();
				}
				if (obj3)
				{
					((moverElementos)obj3.transform.GetComponent(typeof(moverElementos))).MoverB_elementos();
				}
				if (obj4)
				{
					((moverElementos)obj4.transform.GetComponent(typeof(moverElementos))).MoverB_elementos();
				}
				if (obj5)
				{
					((moverElementos)obj5.transform.GetComponent(typeof(moverElementos))).MoverB_elementos();
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
