/*
 * Loads the scene at build index Switch, first restoring normal time scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitch : MonoBehaviour {

    public int Switch;

    //called when clicked
    public void SwitchScene()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(Switch);
    }
}
