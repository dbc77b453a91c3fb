/*
 * Escape opens the quit menu, disables player movement and freezes time by setting timeScale to 0.
 */
using UnityEngine;

[System.Serializable]
public class QuitGame : MonoBehaviour {

    public GameObject quitGameMenu;
    public GameObject player;

    public virtual void  Start (){}
    public virtual void  Update (){
        if (Input.GetKeyDown(KeyCode.Escape)) {
            quitGameMenu.SetActive( true );
            player.GetComponent<SidescrollControl>().enabled = false;

            Time.timeScale = 0;
        }   
    }
}
