using UnityEngine;
using System.Collections;

public class Load : MonoBehaviour {

    public GameObject skip;

    IEnumerator Start()
    {
        // Restores normal speed in case an earlier scene left the game paused or slowed.
        Time.timeScale = 1;
        yield return new WaitForSeconds(18.5F);
        // The intro has ended: go on as Skip does.
        StartCoroutine("loading");
    }

    void OnGUI()
    {

        if(GUI.Button(new Rect(Screen.width-110, Screen.height-60, 100, 50), "Skip >>"))
        {
            // One load of main_menu: the button goes with the first press.
            StartCoroutine("loading");
            enabled = false;
        }
    }

    IEnumerator loading()
    {
        AsyncOperation async = Application.LoadLevelAsync("main_menu");
        yield return async;
    }
}
