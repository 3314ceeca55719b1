/*
 * Moves a falling circle down each frame. Once it drops below the floor height, it destroys
 * itself, costs the game one life and refreshes the lives and score text.
 */
using System.Collections.Generic;
using UnityEngine;

public class Circle : MonoBehaviour
{
    private float speed = 3;
    private float minHeight = -20;
    private Game game;
    // Start is called before the first frame update
    void Start()
    {
        game = GameObject.FindGameObjectWithTag("GameController").GetComponent<Game>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.down * speed * Time.deltaTime;
        if (transform.position.y < minHeight){
            remove();
            game.Lives--;
            game.scorebox.text = "lives = " + game.Lives.ToString() + "    score = " + game.Score.ToString();
        }
    }

    public void remove(){
        Destroy(this.gameObject);
        // Also drops the circle from the game's shared list, so Game and InputField stop reaching
        // it.
        game.circles.Remove(this);
    }
}
