/*
 * Fades every given text and image towards one alpha over the duration. Passing true makes the
 * fade ignore the time scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeInOut : MonoBehaviour {

	public void CrossFade(Text[] texts, Image[] images, float alpha, float duration){
		for(int index = 0; index < texts.Length; index++){
			texts[index].CrossFadeAlpha(alpha, duration, true);
		}
		for(int index = 0; index < images.Length; index++){
			images[index].CrossFadeAlpha(alpha, duration, true);
		}
	}
}
