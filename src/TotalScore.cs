/*
 * Copies the text of ScoreText's UI Text into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class TotalScore : MonoBehaviour {



    public GameObject ScoreText;

 
    void Update()
    {
        gameObject.GetComponent<Text>().text = ScoreText.GetComponent<Text>().text;
        
    }



}
