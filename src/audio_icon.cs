/*
 * Desktop icon that opens the shared audio player window and hands it this icon's song.
 */
using UnityEngine;

public class audio_icon : MonoBehaviour
{
    public desktop_icon icon;
    public AudioClip song;

    // Start is called before the first frame update
    public void Start()
    {
        // The player's static instance must already exist here, as instance_creator sets it in
        // Awake.
        icon.program = audio_player.instance;
        icon.Application = audio_player.instance.gameObject;
    }

    public void ShowAudioApp()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
        // The song is only stored here; it is loaded into the source on the next unpause.
        audio_player.instance.song = song;
    }
}
