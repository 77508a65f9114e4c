/*
 * Holds an ArrayList seeded with a name, and a MonoBehaviour that builds one in Start and logs its
 * first entry when Return is pressed; AddInlist appends "sam0" to "sam4".
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript
{
	public ArrayList arrayList;


	public NewBehaviourScript (string name) 
	{
		arrayList = new ArrayList();
		arrayList.Add(name);
	}
	public void AddInlist()
	{
		for(int i=0; i<5; i++)
		{
			arrayList.Add("sam"+i);
		}
	}
}

public class NewBehaviourScript1 : MonoBehaviour {
	public NewBehaviourScript newBeh;
	int m;	
// Use this for initialization
	void Start ()
	 {
		newBeh = new NewBehaviourScript("Sam And alex in love");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown("return"))
		{	
			Debug.Log (newBeh.arrayList[0]);
		}

	}
	void GetList(ArrayList arraylist)
	{
		for(int i=0; i<m; i++)
		{
			Debug.Log(arraylist[i].ToString());
		}
	}
}
