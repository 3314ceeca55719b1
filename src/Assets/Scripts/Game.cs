/*
 * Drives the round. While lives remain, it accumulates time and spawns a circle at a random
 * position every two seconds. At zero lives, it clears all circles and disables the answer field.
 * It owns the circle list, lives and score that Circle and InputField update.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Game : MonoBehaviour
{
    [SerializeField] private Circle circlePrefab;
    private float spawnTime = 2;
    private float timer;
    public TMP_Text scorebox;
    public TMP_InputField text;
    public int Lives = 10;
    public List<Circle> circles;
    public int Score;
    // Start is called before the first frame update
    void Start()
    {
        circles = new List<Circle>();   
        scorebox.text = "lives = " + Lives.ToString() + "    score = " + Score.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (Lives > 0){
            timer += Time.deltaTime;
        }else{
            timer = 0;
            // Iterates backwards because remove() deletes entries from circles during the loop.
            for (int i = circles.Count; i > 0 ; i--) {
                circles[i - 1].remove();
            }
            text.text = "Game Over";
            text.DeactivateInputField();
            text.enabled = false;
        }
        // Catches up when one frame spans several spawn intervals, keeping the leftover time for
        // the next spawn.
        while (timer > spawnTime){
            timer -= spawnTime;
            createCircle();
        }

    }

    private void createCircle(){
        Vector2 position = new Vector2(Random.Range(-20f, 20f), Random.Range(0f, 50f));
        circles.Add(Instantiate(circlePrefab, position, Quaternion.identity));
    }
}
