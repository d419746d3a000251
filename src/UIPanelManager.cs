using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens a panel by name: a blank placeholder object of that name under this one, made active.
/// </summary>
public class UIPanelManager : MonoBehaviour, IUIInf
{
    private Dictionary<string, GameObject> panels = new Dictionary<string, GameObject>();

    public void ShowPanel(string panelName)
    {
        GameObject panel;
        if (!panels.TryGetValue(panelName, out panel))
        {
            panel = new GameObject(panelName);
            panel.transform.parent = transform;
            panels.Add(panelName, panel);
        }
        panel.SetActive(true);
        Log.d("ShowPanel " + panelName);
    }
}
