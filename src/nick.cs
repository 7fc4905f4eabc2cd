/*
 * Sends the player's stored registration data to a web form once at startup and saves the reply.
 * Start launches Login, which reads the fields from PlayerPrefs, posts them together with
 * secretoNick, and waits for the response before acting on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class nick : MonoBehaviour
{
	public string nombreNick;
	public string apellidoNick;
	public string correoNick;
	public string codigoNick;
	public string secretoNick;
	public string eldia;
	public string elmes;
	public string elano;
	public string ij;
	public string URL;
	public nick()
	{
		URL = @"http://www.juegos-piratas.example/registro/nick.php";
	}
	public virtual void Start()
	{
		StartCoroutine_Auto (Login ());
	}
	public virtual IEnumerator Login()
	{
		nombreNick = PlayerPrefs.GetString("nombre");
		apellidoNick = PlayerPrefs.GetString("apellido");
		correoNick = PlayerPrefs.GetString("correo");
		codigoNick = PlayerPrefs.GetString("codigo");
		eldia=PlayerPrefs.GetString ("dia");
		elmes=PlayerPrefs.GetString ("mes");
		elano=PlayerPrefs.GetString ("ano");
		// Spaces are removed from the surname only; every other field is sent as stored.
		apellidoNick = apellidoNick.Replace (" ", string.Empty);
		print(nombreNick);
		print (correoNick);
		
		WWWForm form;
		form = new WWWForm();
		form.AddField("myform_secretoUser", secretoNick);
		form.AddField("myform_nombreUser", nombreNick);
		form.AddField("myform_apellidoUser", apellidoNick);
		form.AddField("myform_correoUser", correoNick);
		form.AddField("myform_codigoUser", codigoNick);
		form.AddField("myform_diaUser", eldia);
		form.AddField("myform_mesUser", elmes);
		form.AddField("myform_anoUser", elano);
		WWW ws;
		ws = new WWW(URL,form);
		yield return ws;
		// On a connection error it logs the error and stops, leaving any earlier "usuarioNick"
		// value untouched.
		if (ws.error != null)
		{
			print (ws.error);
			print("hay una error de conexion, intentalo mas tarde");
			yield break;
		}
		ij = ws.text;
		// An empty reply is not saved, so a previously stored nickname survives.
		if (!string.IsNullOrEmpty(ij))
		{
			PlayerPrefs.SetString ("usuarioNick", ij);
		}
		print(ij);
		yield break;
	}
	public virtual void Main()
	{
		// Login sends whatever secretoNick holds at the moment it builds the form.
		secretoNick = "YOUR_SECRET_HERE";
	}
}
