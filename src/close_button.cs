/*
 * Window close button that asks the desktop to close the window assigned to it.
 */
using UnityEngine;

public class close_button : MonoBehaviour
{
    public GameObject Application;
    Desktop desktop;
    void Start()
    {
        desktop = Desktop.instance;
    }
    void Update()
    {
    }
    public void OnClick()
    {
        desktop.CloseApplication(Application);
    }
}
