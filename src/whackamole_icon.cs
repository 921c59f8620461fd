/*
 * Points its desktop_icon at the whack-a-mole app, which needs instance set before Start;
 * StartWhackamole runs Setup, then opens it.
 */
using UnityEngine;
using UnityEngine.UI;

public class whackamole_icon : MonoBehaviour
{
    public desktop_icon icon;
    // Start is called before the first frame update
    void Start()
    {
        icon = GetComponent<desktop_icon>();
        icon.program = whack_a_mole_app.instance;
        icon.Application = icon.program.gameObject;
        
    }

    public void StartWhackamole()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
    }
}
