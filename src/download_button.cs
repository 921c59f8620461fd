/*
 * Download button on a web page that adds an image file icon to the settings app's downloads
 * folder.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class download_button : MonoBehaviour
{
    public image_icon icon;
    public settings settings_instance;
    public Sprite image;
    public TMP_Text text;
    public string Name;

    // Start is called before the first frame update

    void Start()
    {
        settings_instance = settings.instance;
        icon.image = image;
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnClick()
    {
        // The icon's Name is overwritten first, so the folder entry carries this button's file
        // name.
        icon.gameObject.GetComponent<desktop_icon>().Name = Name;
        // The Contains check keeps repeated clicks from adding the same icon twice, while the
        // label still changes to Downloaded on each click.
        if(!settings_instance.downloads_folder.files_in_folder.Contains(icon.gameObject.GetComponent<desktop_icon>()))
        {
            settings_instance.downloads_folder.files_in_folder.Add(icon.gameObject.GetComponent<desktop_icon>());
        }
        text.text = "Downloaded";
    }
}
