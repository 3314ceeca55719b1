/*
 * Parses the field text as an integer and removes every circle whose equation answer matches,
 * adding one point per removed circle, then refocuses the field.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class InputField : MonoBehaviour
{
    public TMP_InputField text;
    private List<Circle> circles;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnType(){
        Game game = GameObject.FindGameObjectWithTag("GameController").GetComponent<Game>();
        circles = game.circles;
        // Counts down because a match removes that circle from the shared list.
        for (int i = circles.Count; i > 0; i--) {
            if(int.TryParse(text.text, out int typed) && circles[i-1].GetComponentInChildren<Equation>().answer == typed){
                circles[i-1].remove();
                game.Score += 1;
                game.scorebox.text = "lives = " + game.Lives.ToString() + "    score = " + game.Score.ToString();
            }
        }
        text.ActivateInputField();
    }
}
