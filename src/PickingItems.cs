/*
 * Lets the player collect objects tagged HiddenItems, either by tapping them (a camera ray from
 * the pointer) or by walking into their trigger. Both paths spawn a fireworks clone for two
 * seconds, play the achievement clip, record the object's name in pickedItemName and deactivate
 * the object. It also zeroes the Player animator's Speed on every frame while a collision is in
 * progress.
 */
using UnityEngine;

public class PickingItems : MonoBehaviour {
	
	Ray ray;
	RaycastHit hit;
	
	private Animator anim;
	
	public GameObject fireworks;
    public AudioClip achivementSound;
	
	public string pickedItemName;
	
	public bool collisionCheck = false;
	
	// Use this for initialization
	void Start () {
		anim = GameObject.Find("Player").GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) { // Get tap/click point
			
			Vector3 fwd = transform.TransformDirection(Vector3.forward);
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit)) { // Parse raycast hit
				Debug.DrawRay(transform.position, fwd, Color.red);
				
				if(hit.collider.tag == "HiddenItems")
				{
					GameObject fireworksClone = (GameObject)Instantiate(fireworks, hit.collider.gameObject.transform.position, Quaternion.identity);
                    audio.PlayOneShot(achivementSound);
					pickedItemName = hit.collider.name;
					hit.collider.gameObject.SetActive(false);
					Destroy(fireworksClone, 2.0f);
				}
			}
		}
		
		// OnCollisionEnter raises collisionCheck and OnCollisionExit clears it. With overlapping
		// contacts, the first exit clears it.
		if(collisionCheck)
		{
			anim.SetFloat("Speed", 0);
		}
	}
	
	
	//collision for touch screen
	
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "HiddenItems")
		{
			GameObject fireworksClone = (GameObject)Instantiate(fireworks, col.gameObject.transform.position, Quaternion.identity);
            audio.PlayOneShot(achivementSound);
			pickedItemName = col.name;
			col.gameObject.SetActive(false);
			Destroy(fireworksClone, 2.0f);
		}
	}
	
	void OnCollisionEnter(Collision col) {
		collisionCheck = true;
	}
	
	void OnCollisionExit(Collision col) {
		collisionCheck = false;
	}
}
