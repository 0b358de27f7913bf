using UnityEngine;

public class killParticle : MonoBehaviour {
	// Attach this script to your particle system.
	private ParticleEmitter pe;
	public float lifespan;
	private float startTime;
	// Use this for initialization
	void Start () {
		pe = GetComponent<ParticleEmitter>();
		startTime = Time.fixedTime;
	}
	
	// Update is called once per frame
	void Update () {
		// Time.fixedTime advances only while time runs, so a timeScale of zero keeps the particle
		// alive past lifespan.
		if((Time.fixedTime - startTime) > lifespan){
			Destroy(gameObject);


		}
		
	}
}
