/*
 * In Awake, collects every Text and Image on this object and its children, so UI added later is
 * missing from the arrays. The two can-use flags are only stored here.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventHandler : MonoBehaviour {

	[HideInInspector]
	public Text[] Text;
	[HideInInspector]
	public Image[] Images;
	[HideInInspector]
	public bool canUsePullBtn;
	[HideInInspector]
	public bool canUsePushBtn;
	public GameObject enemyHealthBar;

	void Awake(){
		Text = GetComponentsInChildren<Text>();
		Images = GetComponentsInChildren<Image>();
	}

	public void hideEnemyHealthBar(){
		enemyHealthBar.SetActive(false);
	}
}
