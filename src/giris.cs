/*
 * On the first press, destroys this object's children; if it is its parent's child at index 2, it
 * also shows the parent's children 3 and 4 and hides a rescaled nested element, then removes this
 * handler so later presses do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class giris : MonoBehaviour,IPointerDownHandler
{
	public virtual void OnPointerDown (PointerEventData ped) {			
for (int i = 0; i < transform.childCount; i++) {
	Destroy(transform.GetChild(i).gameObject);
}
		if (transform.parent.GetChild(2).gameObject == gameObject) {
			transform.parent.GetChild(3).gameObject.SetActive (true);	
			transform.parent.GetChild(4).gameObject.SetActive (true);	
			transform.parent.GetChild(0).GetChild(2).GetComponent<RectTransform>().localScale =new Vector3(0.360426f,0.360426f,0.360426f);
			transform.parent.GetChild(0).GetChild(2).gameObject.SetActive (false);	
		}
		Destroy (this);
}
}
