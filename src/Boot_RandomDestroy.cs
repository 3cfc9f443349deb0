/*
 * Keeps a two times in three, otherwise b, then removes itself.
 */
using UnityEngine;

public class Boot_RandomDestroy : MonoBehaviour {
	public GameObject a;
	public GameObject b;
	void Start () {
		if(Random.Range(0, 3) == 1){
			Destroy(a);
		}
		else{
			Destroy(b);
		}
		
		Destroy(gameObject);
	}
}
