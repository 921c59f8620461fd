/*
 * Window that shows one image; SetImage copies the sprite of the image icon that opened it.
 */
using UnityEngine;
using UnityEngine.UI;

public class image_viewer : program
{
    public Image image_ui;
    public static image_viewer instance { get; private set; }

    public override void Setup() { }
    public void SetImage(image_icon icon)
    {
        image_ui.sprite = icon.image;
    }

    public override void SetInstance()
    {
        instance = this;
    }
}
