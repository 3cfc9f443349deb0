/*
 * If bonusBase.StartUnnormal is set or LevelTwo is not 33, Start saves the bonus, hides the boat,
 * moves the player here and removes itself.
 */
using UnityEngine;

public class StartUnnormal : MonoBehaviour {
	private Bonus_Base bonusBase = new Bonus_Base();
	private SaveGame saveGame = new SaveGame();
	
	public Transform player, boot;

	void Start () {
		if(bonusBase.StartUnnormal || saveGame.LevelTwo != 33){
			saveGame.SaveBonus();
			
			boot.renderer.enabled = false;
			player.transform.position = gameObject.transform.position;
			Destroy(gameObject);
		}
	}
}
