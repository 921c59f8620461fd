using UnityEngine;

public class hide_tasks_btn : MonoBehaviour
{
    public GameObject tasks;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnClick()
    {
        // Toggles the task list between shown and hidden.
        if (tasks.activeSelf)
        {
            tasks.SetActive(false);

        }
        else
        {
            tasks.SetActive(true);
        }
    }
}
