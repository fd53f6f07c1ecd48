/*
 * Phone panel that shows itself and keeps the ActionData it was opened with.
 */
using UnityEngine;

public class UIPhone : UIBase
{

    private ActionData currentData;

    public void Show(ActionData data)
    {
        Show();
        currentData = data;
    }
}
