/*
 * On a left click, casts a ray up to 100 units from the main camera through the cursor and reacts
 * to the hit collider's name: it loads the "trans", "Dost" or "Records" scene, or quits the
 * application.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public Texture start_texture;
	
	
	private RaycastHit hit_menu;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
	if(Input.GetMouseButtonDown(0)){
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Clicks that hit nothing within 100 units, or hit a collider with another name,
				// do nothing.
				if(Physics.Raycast(ray, out hit_menu,100)){
				
					if(hit_menu.collider.name == "Start"){
						Application.LoadLevel("trans");
						
					}
					if(hit_menu.collider.name == "Dost"){
						Application.LoadLevel("Dost");
						
					}
					if(hit_menu.collider.name == "Records"){
						Application.LoadLevel("Records");
						
					}
					if(hit_menu.collider.name == "Quit"){
						Application.Quit();
						
					}
					
				}
			}
	
	}
}
