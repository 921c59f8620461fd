/*
 * Taskbar button for one window. A click hides the window if it is showing, and otherwise brings
 * it to the front through the desktop.
 */
using UnityEngine;
using UnityEngine.UI;

public class baricon : MonoBehaviour
{
    Desktop desktop;
    public GameObject Application;

    private void Awake()
    {
        desktop = Desktop.instance;
    }
    public void SetImage(Sprite sprite)
    {
        GetComponent<Image>().sprite = sprite;
    }
    public void OnClick()
    {
        if (Application.activeInHierarchy)
        {
            Debug.Log("baricon :)");
            desktop.MinimizeApplication(Application);
        }
        else
        {
            Debug.Log("baricon :(");
            desktop.OpenApplication(Application);
        }
    }
}
