/*
 * Drives one mole hole. Update moves the hammer to the cursor and alternates between hidden and
 * shown at random deadlines. OnClick scores the visible sprite into a static total shared by all
 * holes, reports the hit to the task manager and hides the mole again.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class whack_a_mole_btn : MonoBehaviour
{
    public Sprite windowsMole;
    public Button button;
    public Sprite linuxMole;
    public Sprite appleMole;
    public Sprite defaultMole;
    public GameObject hammer;
    public Sprite hammerSprite;
    public Sprite hammerDwnSprite;
    /// <summary>
    /// Static, so every hole adds to one score; whack_a_mole_app.Setup and the icon reset it to 0.
    /// </summary>
    public static int score = 0;
    public TMP_Text scoreText;
    public DateTime DesiredWaitTime;
    public DateTime StartTime;
    public bool showMole = false;
    // Start is called before the first frame update
    void Start()
    {
        showMole = false;
        button = GetComponent<Button>();
        // Integer Random.Range excludes the maximum, so the first mole appears after 1 to 14
        // seconds.
        DesiredWaitTime = DateTime.Now.AddSeconds(UnityEngine.Random.Range(1, 15));
        StartTime = DateTime.Now;
        button.image.sprite = defaultMole;
    }

    // Update is called once per frame
    void Update()
    {
        if(hammer != null)
        {
            hammer.transform.position = Input.mousePosition;
            // Keeps the hammer 80 units right of the cursor along x.
            hammer.transform.position += new Vector3(80, 0, 0);
        }
        if(DateTime.Now > DesiredWaitTime)
        {
            if(showMole)
            {
                button.image.color = Color.white;
                button.image.sprite = defaultMole;
                showMole = false;
                DesiredWaitTime = DateTime.Now.AddSeconds(UnityEngine.Random.Range(3, 15));
            }
            else
            {
                // Each branch draws a fresh number, so windows shows with chance 1/3, linux with
                // 2/3 × 1/3 = 2/9, and apple with the remaining 4/9.
                if(UnityEngine.Random.Range(0, 3) == 0)
                {
                    button.image.sprite = windowsMole;
                }
                else if(UnityEngine.Random.Range(0, 3) == 1)
                {
                    button.image.sprite = linuxMole;
                }
                else
                {
                    button.image.sprite = appleMole;
                }
                // A shown mole stays up for 1 or 2 seconds before Update hides it.
                DesiredWaitTime = DateTime.Now.AddSeconds(UnityEngine.Random.Range(1, 3));
                showMole = true;
            }
        }
    }

    public void ResetHammer()
    {
        if(hammer != null)
        {
            hammer.GetComponent<Image>().sprite = hammerSprite;
        }
    }
    public void OnClick()
    {
        if(hammer != null)
        {
            hammer.GetComponent<Image>().sprite = hammerDwnSprite;
            // Switches back to the raised sprite after 0.2 seconds.
            Invoke("ResetHammer", 0.2f);
        }
        if(showMole)
        {
            // The visible sprite decides the points: windows +10, linux −15, apple +20; e.g. two
            // apples and one linux give 25.
            if(button.image.sprite == windowsMole)
            {
                Debug.Log("You hit the windows mole!");
                score = score + 10;
                scoreText.text = "Score: " + score.ToString();
            }
            else if(button.image.sprite == linuxMole)
            {
                Debug.Log("You hit the linux mole!");
                score = score - 15;
                scoreText.text = "Score: " + score.ToString();
            }
            else
            {
                Debug.Log("You hit the apple mole!");
                score = score + 20;
                scoreText.text = "Score: " + score.ToString();
            }
            task_manager.instance.TryCompleteWhackAMoleTask(score);
            button.image.color = Color.white;
            button.image.sprite = defaultMole;
            showMole = false;
            // A hit mole is hidden the same way as a timed-out one, with a 3 to 14 second wait.
            DesiredWaitTime = DateTime.Now.AddSeconds(UnityEngine.Random.Range(3, 15));
        }
    }
}
