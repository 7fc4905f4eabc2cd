/*
 * Start launches a coroutine that downloads the XML at url and then walks it. The coroutine stops
 * early on a download error, or when the last top-level node is not named wrapper. For each child
 * of wrapper it prints the address and desc attributes, then scans that child's own children for
 * income and bday text.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class externo : MonoBehaviour
{
  public string url = "http://feeds.example/test.xml";

  public void Start()
  {
    StartCoroutine(getXMLdata());
  }

  public IEnumerator getXMLdata() {
    Debug.Log("getting...");
  Debug.Log("...desde"+url);
    WWW www = new WWW(url);
    Debug.Log("Coneccion");
   // Suspends the coroutine until the download finishes.
   yield return www;
   if (www.error != null) { Debug.Log(www.error); yield break; }

   Debug.Log("Lectura completada");
  System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
  // A null resolver stops the parser from fetching any external resources the document references.
  xml.XmlResolver = null;
  Debug.Log("formateando el xml");
    xml.LoadXml(www.text);
    // LastChild is the final top-level node, normally the root element after any XML declaration.
    System.Xml.XmlNode wrapperNode = xml.LastChild;
        Debug.Log(wrapperNode);
    if(wrapperNode.Name != "wrapper") { Debug.LogError("This is not a wrapper file"); yield break; }

    Debug.Log("got data");
            int cnodeCount = wrapperNode.ChildNodes.Count;
            Debug.Log("got "+cnodeCount);
            for(int i = 0; i < cnodeCount;i++)
            {
                System.Xml.XmlNode dataNode = wrapperNode.ChildNodes.Item(i);
                
                // Each child of wrapper must be an element with address and desc attributes;
                // otherwise the indexer yields null and reading Value throws.
                string address = dataNode.Attributes["address"].Value;
                print(address);
                string desc = dataNode.Attributes["desc"].Value;

                                print(desc);
                int cCount = dataNode.ChildNodes.Count;
                string income = String.Empty;
                string bday = String.Empty;
                for(int j = 0; j < cCount;j++)
                {
                    // If income or bday appears more than once, the later node's text replaces the
                    // earlier one.
                    if(dataNode.ChildNodes.Item(j).Name == "income")
                    {
                            income = dataNode.ChildNodes.Item(j).InnerText;
                    }
                    else if(dataNode.ChildNodes.Item(j).Name == "bday")
                    {
                            bday = dataNode.ChildNodes.Item(j).InnerText;
                    }
                }
            }
        
    }

}
