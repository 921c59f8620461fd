/*
 * Binds its desktop_icon to the whack-a-mole app in Start; a click runs Setup, opens the app
 * through Desktop and zeroes the shared score.
 */
using UnityEngine;
using UnityEngine.UI;

public class whack_a_mole_icon : MonoBehaviour
{
    public desktop_icon icon;
   public whack_a_mole_app program;
    public void Start()
    {
        icon = GetComponent<desktop_icon>();
        icon.program = program = whack_a_mole_app.instance;
        icon.Application = whack_a_mole_app.instance.gameObject;
        
    }

    public void OnClick()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
        whack_a_mole_btn.score = 0;
    }
}
