using UnityEngine;
using System.Xml;

public class DataFromXml : MonoBehaviour {

    XmlTextReader xmlReader;
    private TextAsset txtAst;

    // Use this for initialization
    void Start () {
        // Only assets under a Resources folder load; otherwise txtAst is null.
        txtAst = (TextAsset)Resources.Load("steering_data");
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(txtAst.text);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
