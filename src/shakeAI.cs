using UnityEngine;

public class shakeAI : MonoBehaviour {
	public Transform camTransform;
 
	public float shake = 1f;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1f;
 
	Vector3 originalPos;
 
	void Awake()
	{
		// With no camera assigned, the object's own transform is shaken.
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable()
	{
		// Captured when the component is added, so shaking centres on the position at that moment;
		// a shake added while an earlier one still runs keeps that one's rest point.
		shakeAI first = (shakeAI)GetComponent("shakeAI");
		originalPos = first != this ? first.originalPos : camTransform.localPosition;
	}
	
	void Update(){
		// With the defaults, the shake lasts about one second with offsets of up to 0.7 units.
		if (shake > 0){
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
		}else{
			shake = 0f;
			camTransform.localPosition = originalPos;
			
			// Restores the position, then removes the component, so a later AddComponent starts a
			// new shake.
			shakeAI anim = (shakeAI)this.gameObject.GetComponent("shakeAI");
			Destroy(anim);
		}
	}

}
