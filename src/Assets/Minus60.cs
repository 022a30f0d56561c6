/*
 * Floats its object upward, fades it out and then destroys it; both coroutines start in Start and
 * run side by side.
 */
using UnityEngine;
using System.Collections;

public class Minus60 : MonoBehaviour {

	
	public Color colorm;
	// Use this for initialization
	void Start () {
		
		StartCoroutine(time_outm());
		StartCoroutine(Fadem());
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		this.transform.Translate(new Vector3(0,0.01f,0));
		
		
	}
	
	
	IEnumerator time_outm(){
		yield return new WaitForSeconds(0.7f);
		// With the 0.7 s wait, the object is removed about 1.4 s after Start.
		Destroy(this.gameObject,0.7f);
	}
	
	IEnumerator Fadem(){
		
		float fm = 1.0f;
		// Alpha drops by 0.1 every 0.1 s, so it reaches about zero after roughly a second.
		while(fm >= 0){
			Color m = renderer.material.color;
			m.a = fm;
			renderer.material.color = m;
			
			yield return new WaitForSeconds(0.1f);
			fm -= 0.1f;
		}
	}
}
