/*
 * Message popup that sets its text and activates without UIBase's init or OnShow hooks.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPrompt : UIBase
{
    public Text content;

    public void Show(string content)
    {
        gameObject.SetActive(true);
        this.content.text = content;
    }
}
