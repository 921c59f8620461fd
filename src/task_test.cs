using UnityEngine;

/// <summary>
/// Adds a whack-a-mole task with target 500 when the scene starts.
/// </summary>
public class task_test : MonoBehaviour
{
    private task_manager task_manager;
    // Start is called before the first frame update
    void Start()
    {
        // Qualified with global:: because the field shares the class name task_manager.
        task_manager = global::task_manager.instance;

        task_manager.AddWhackAMoleTask(500);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
