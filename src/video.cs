/*
 * Main plays the bundled movie full screen, cancellable by input, over a background coloured
 * through convertir, then loads Menu.
 */
using System;
[System.Serializable]
public class video : UnityEngine.MonoBehaviour
{
	public float R;
	public float G;
	public float B;
	public float A;
	private string selectedVideo = "Oto.mp4";
	/// <summary>
	/// Halving eight times divides by 256, so a channel value of 255 becomes about 0.996; each step
	/// is printed.
	/// </summary>
	public virtual  float  convertir(float numero) {
		for (int a = 0; a < 8; a++) {
			numero = numero / 2;
			print(numero);
		}
		return numero;
	}
	
	public virtual  void  Start() {
	}
	
	public virtual  void  Update() {
	}
	
	public virtual  void  Main() {
		UnityEngine.Handheld.PlayFullScreenMovie(this.selectedVideo, new UnityEngine.Color(convertir(this.R), convertir(this.G), convertir(this.B), this.A), UnityEngine.FullScreenMovieControlMode.CancelOnInput);
		UnityEngine.Application.LoadLevel("Menu");
	}
}
