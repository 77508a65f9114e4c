/*
 * Collects every other component on this GameObject once in Start. Each time Return is pressed it
 * disables the ones that are MonoBehaviours and logs a name, while the Transform is only logged.
 * Components added after Start are not in the list.
 */
using UnityEngine;
using System.Collections.Generic;
public class HelliEffect : MonoBehaviour {

    public List<Component> components;
	void Start () {
        components = new List<Component>();
        var found =  this.GetComponents(typeof(Component));
        
        foreach(Component c in found)
        {
            if (c != this)         //Not to add itself
            {
                components.Add(c);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown("return"))
        {
            foreach (Component c in components)
            {
                // Transform is matched first because it has no enabled switch.
                if (c.GetType() == typeof(Transform))
                {
                    Debug.Log("Transform is here");
                }
                else if (c is MonoBehaviour)
                {
                    var mb = (MonoBehaviour)c;
                    mb.enabled = false;
                    Debug.Log(mb.GetComponent<MonoBehaviour>().name);
                }
            }
        }
	}
}
