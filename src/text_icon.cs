using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Binds a desktop icon to the shared text_program and feeds it this icon's document.
/// </summary>
public class text_icon : MonoBehaviour
{
    public desktop_icon icon;
    [TextArea]
    public string text_to_write;
    public text_program program;
    // Start is called before the first frame update
    public void Start()
    {
        icon = GetComponent<desktop_icon>();
        icon.program = program = text_program.instance;
        icon.Application = text_program.instance.gameObject;
        
    }

    //Only way to do it but is not pretty.
    //Event triggers can't work with a script reference. 
    public void OnClick()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
        this.program.SetText(this);
    }
}
