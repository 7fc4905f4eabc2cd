/*
 * Records which of five named objects have entered this trigger, giving each its own flag set to
 * 1, and recounts the flags after every match. When all five are set, it calls esverdadero on the
 * verConcha component of bascula, of concha and of this object, skipping any that is missing, and
 * enables the fundidosdePantallas and tiempoEspera components on fundidos.
 */
using UnityEngine;

[System.Serializable]
public class detectarGameObject : MonoBehaviour{
	private int i;
	private int A;
	private int B;
	private int C;
	private int D;
	private int E;
	public Transform concha;
	public Transform bascula;
	public Transform fundidos;
	public string[] nombreGObject;
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void  OnTriggerEnter ( Collider other   ){
		// nombreGObject needs at least five entries. A name listed twice sets both of its flags on
		// one entry.
		if (other.gameObject.name == nombreGObject[0])
		{
			A = 1;
			accion();
		}
		if (other.gameObject.name == nombreGObject[1])
		{
			B = 1;
			accion();
		}
		if (other.gameObject.name == nombreGObject[2])
		{
			C = 1;
			accion();
		}
		if (other.gameObject.name == nombreGObject[3])
		{
			D = 1;
			accion();
		}
		if (other.gameObject.name == nombreGObject[4])
		{
			E = 1;
			accion();
		}
	}
	
	public virtual void  accion (){
		// Flags are never reset, so i counts distinct names seen. For example, three names entered
		// gives 3, and re-entering one of them still gives 3.
		i = A+B+C+D+E;
	print(i);
		
		if (i == 5)
		{
			print("accionamos la bascula");
			if (bascula) ((verConcha)bascula.transform.GetComponent(typeof(verConcha))).esverdadero();
		if (concha) ((verConcha)concha.transform.GetComponent(typeof(verConcha))).esverdadero();
		if (transform.GetComponent(typeof(verConcha))) ((verConcha)transform.GetComponent(typeof(verConcha))).esverdadero();
		
		if (fundidos)
		{
			print("se lanza la accion");
		((fundidosdePantallas)fundidos.transform.GetComponent(typeof(fundidosdePantallas))).enabled = true;
		((tiempoEspera)fundidos.transform.GetComponent(typeof(tiempoEspera))).enabled = true;
		}
		
	}
	}
	
	public virtual void Main (){
		print(nombreGObject[0]);
	}
}
