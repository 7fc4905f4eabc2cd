/*
 * Fetches an XML feed for the stored centro id plus one and checks that the last top-level node is
 * named wrapper. It then reads seventeen attributes from a child node and stores them in
 * PlayerPrefs under keys b1 to b17. Main has to run before Start, because it appends the id to
 * xmlUrl and picks znivel from the loaded scene, and the coroutine uses both. A request error or a
 * wrong root node is logged and ends the coroutine with nothing saved.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using Boo.Lang.Runtime;

[System.Serializable]
public class banner : MonoBehaviour{

public int recojerID;
public string IDString;
public string xmlUrl;

public banner (){
  
  xmlUrl="http://www.banner-feed.example/feed/xmlBanner.php?aedefg14rr=";
}

public virtual void  Start (){
StartCoroutine_Auto(cargarBanner());

	
}

public virtual void  Update (){

}

public virtual System.Collections.IEnumerator  cargarBanner (){
	string banner1 = null;
	string banner2 = null;
	string banner3 = null;
	string banner4 = null;
	string banner5 = null;
	string banner6 = null;
	string banner7 = null;
	string banner8 = null;
	string banner9 = null;
	string banner10 = null;
	string banner11 = null;
	string banner12 = null;
	string banner13 = null;
	string banner14 = null;
	string banner15 = null;
	string banner16 = null;
	string banner17 = null;
	
	//se conecta a la base de datos xml
    WWW www = new WWW(xmlUrl);
	yield return www;
	 
	//busca si hay error
	if(www.error != null) {
		
		print(www.error);
		HayError=false;
		yield break;
		
	}
 
 	//formatea el xml
	XmlDocument xml = new XmlDocument();
	// With XmlResolver set to null, the parser does not load external DTDs or entities named in
	// the downloaded text.
	xml.XmlResolver = null;
	Debug.Log("formateando el xml");
	xml.LoadXml(www.text);
	
	//lleva el xml a una clase wrapper
	XmlNode wrapperNode = xml.LastChild;
	
	Debug.Log(RuntimeServices.op_Addition("hay error", wrapperNode));
	// The last top-level node should be an element named wrapper; otherwise the error is logged
	// and nothing is saved.
	if (wrapperNode.Name != "wrapper")
	{
	    Debug.LogError("This is not a wrapper file");
		HayError=false;
		yield break;
		}
	
	Debug.Log("got data");
	
	//recoje los datos
	int cnodeCount = wrapperNode.ChildNodes.Count;
	Debug.Log(RuntimeServices.op_Addition("got ", cnodeCount));
	int i=0;
	while(i<cnodeCount){
		
     // Every pass reads the child at index znivel, so each pass reads the same node and the values
     // left after the loop come from it. znivel must be below the child count, or Item returns
     // null and the next line throws.
     XmlNode dataNode = wrapperNode.ChildNodes.Item(znivel);
     // If an attribute is absent, the indexer gives null and reading Value throws, which ends the
     // coroutine before any PlayerPrefs value is written.
     banner1 = dataNode.Attributes["a7c9a778d594c025dc99213019cdf6bcf"].Value;
     banner2 = dataNode.Attributes["d0c57a75e4fbb302e2f3774d76a8d0ad"].Value;
	 banner3 = dataNode.Attributes["a8c5b413b64b97d1f5c875881bd4c6a2f"].Value;
	 banner4 = dataNode.Attributes["a9eb3212dcf0a8b33237fee85581b1df4a"].Value;
     banner5 = dataNode.Attributes["c25a89861a936bd4c3c62174abfd58f0a"].Value;
	 banner6 = dataNode.Attributes["a306b13bee6067801443754f713e5f192a"].Value;
	 banner7 = dataNode.Attributes["a3d2df8d999d5aa838171860541a8020a"].Value;
	 banner8 = dataNode.Attributes["af723e393981ebd2be26d9e077a09a47a"].Value;
	 banner9 = dataNode.Attributes["a429db28578feb1aa8a5db7aa844d8d84a"].Value;
     banner10 = dataNode.Attributes["a84c05d4d854921b3107050f60e9e95f5a"].Value;
	 banner11 = dataNode.Attributes["c5a4e2fffe0b43ec78be33d0161cbd3e"].Value;
	 banner12 = dataNode.Attributes["b29b832a0c7a035b1467cc482af7eeeb"].Value;
	 banner13 = dataNode.Attributes["a7d45bb2eebcbdecc35252cec34348d39a"].Value;
     banner14 = dataNode.Attributes["e0889555f0b3751b15abd4d777bf9a4d"].Value;
	 banner15 = dataNode.Attributes["a28e8a7b50ff3a0cc3a7de6973b724c6e"].Value;
	 banner16 = dataNode.Attributes["a4c88fff7631650b1bf0a052d1796bb3e"].Value;
	 banner17 = dataNode.Attributes["f030661de006e197b4b41dc21529ce61a"].Value;
     
	    Debug.Log(banner1);
		Debug.Log(banner2);
        Debug.Log(banner3);
	    Debug.Log(banner4);
		Debug.Log(banner5);
	    Debug.Log(banner6);
		Debug.Log(banner7);
	    Debug.Log(banner8);
		Debug.Log(banner9);
	    Debug.Log(banner10);
		Debug.Log(banner11);
	    Debug.Log(banner12);
		Debug.Log(banner13);
	    Debug.Log(banner14);
		Debug.Log(banner15);
	    Debug.Log(banner16);
		Debug.Log(banner17);
        i++;
		
		}
		// These writes run only after the loop. With zero children the loop is skipped, and the
		// seventeen variables are still null when they are stored.
		PlayerPrefs.SetString("b1",banner1);
		PlayerPrefs.SetString("b2",banner2);
		PlayerPrefs.SetString("b3",banner3);
		PlayerPrefs.SetString("b4",banner4);
		PlayerPrefs.SetString("b5",banner5);
		PlayerPrefs.SetString("b6",banner6);
		PlayerPrefs.SetString("b7",banner7);
		PlayerPrefs.SetString("b8",banner8);
		PlayerPrefs.SetString("b9",banner9);
		PlayerPrefs.SetString("b10",banner10);
		PlayerPrefs.SetString("b11",banner11);
		PlayerPrefs.SetString("b12",banner12);
		PlayerPrefs.SetString("b13",banner13);
		PlayerPrefs.SetString("b14",banner14);
		PlayerPrefs.SetString("b15",banner15);
		PlayerPrefs.SetString("b16",banner16);
		PlayerPrefs.SetString("b17",banner17);
	
		
}


public int znivel;
public bool HayError;
public string QueNivelEs;
public virtual void Main (){
             // recojerID is the stored centro value plus one, appended to xmlUrl as text, so a
             // stored 4 puts 5 at the end of the URL. Each call to Main appends again.
             recojerID=PlayerPrefs.GetInt("centro");
	         recojerID ++;
			 print(RuntimeServices.op_Addition("el di es ", recojerID));
			
			 print(RuntimeServices.op_Addition("el id es ", recojerID));
			 xmlUrl = RuntimeServices.op_Addition(xmlUrl, recojerID);
			 print(xmlUrl);
			 QueNivelEs = Application.loadedLevelName;
			 // Scene names map to znivel 1 to 4, for example nivel2-2 gives 3. Any other scene
			 // leaves znivel at its current value.
			 if(QueNivelEs=="tiempo60") znivel=1;
			 else if(QueNivelEs=="nivel2") znivel=2;
			 else if(QueNivelEs=="nivel2-2") znivel=3;
			 else if(QueNivelEs=="nivel3") znivel=4; 
			 print(RuntimeServices.op_Addition("estamos en el nivel", znivel));
			
			
}
}
