/*
 * Fades the alpha of a text or texture element. Start makes the text invisible and records its
 * start time; pasamosdatos fades it in, FadeOUT fades the texture, and while verdadero is set
 * Update overwrites the alpha every frame with a fade from 1 to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class llave : MonoBehaviour{
	public float duracion = 2.5f;
	public bool verdadero;
	
	private float inicio;
	
	public void Start (){
	
		inicio = Time.time;
		aranque();
		
	}
	
	public void aranque(){
		Color cn = guiText.material.color;
			cn.a=0;
			guiText.material.color=cn;
	}
	
	public void pasamosdatos(){
	
		StartCoroutine(Fade(0,1,1));
		
	}
	
	/// <summary>
	/// Each pass waits 0.1 s but advances t by the last frame's deltaTime over length, so the real
	/// duration depends on the frame rate.
	/// </summary>
	public IEnumerator Fade(float start, float end, float length){
		float t = 0;
		
		while (t< 1.0f){
		if (t<0.9f){
			Color c = guiText.material.color;
			float lc = Mathf.Lerp(start, end, t);
			c.a = lc;
			guiText.material.color=c;
			
		}else{
				Color c = guiText.material.color;
			// At t 0.9 this gives 0.05, so the alpha drops from about 0.9 to near zero.
			float lc = Mathf.Lerp(0.5f, 0, t);
			c.a = lc;
			guiText.material.color=c;
		}
		
			yield return new WaitForSeconds(.1f);
			t+=Time.deltaTime*(1/length);
		}
	}
	
	public void lanzar(){

  		MonoBehaviour.print("function lanzada");
  		StartCoroutine(otra());

		
	}
	
	public IEnumerator otra(){

		float t = 0;
		while(t<1.0f){
		MonoBehaviour.print("tiempo");
		yield return null;
		t+=Time.deltaTime*1;
		
		}

	}
	
	  /// <summary>
	  /// Unlike Fade, this updates every frame and changes the texture's colour, not the text
	  /// material.
	  /// </summary>
	  public IEnumerator FadeOUT(float starto, float endo, float lengtho) {
        float t = 0.0f;
        while (t < 1.0f) {
            Color co = guiTexture.color;
            float lco = Mathf.Lerp(starto, endo, t);
            co.a = lco;
            guiTexture.color = co;

            MonoBehaviour.print(t);
            yield return null;
            t += Time.deltaTime*1 / lengtho;
        }
    }


	public void Update(){
		if(verdadero){
			Color bn = guiText.material.color;
			// Counts from the text's Start, so the fade lasts duracion seconds.
			float fralerpn = (Time.time - inicio)/duracion;
			// Mathf.Lerp clamps, so once duracion has passed the alpha stays at 0.
			bn.a =Mathf.Lerp(1,0,fralerpn);
			guiText.material.color=bn;
		}
		
	}
	
	public void transparencia(){
		// Sets the text to red and almost fully opaque.
		guiText.material.color = new Color(1,0,0,251/255f);
	}

	public void Main () {
		
	}
}
