// Stand-in for the GUI plug-in: panels and the panel manager. Bringing a panel in activates it,
// dismissing it deactivates it; the manager keeps the current panel. No transitions are drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIPanelBase : MonoBehaviour, IUIContainer
{
    protected List<GameObject> children = new List<GameObject>();

    public void AddChild(GameObject go)
    {
        if (go != null && !children.Contains(go))
            children.Add(go);
    }

    public void RemoveChild(GameObject go)
    {
        children.Remove(go);
    }

    public virtual void BringIn()
    {
        gameObject.SetActive(true);
    }

    public virtual void Dismiss()
    {
        gameObject.SetActive(false);
    }
}

public class UIPanel : UIPanelBase
{
}

/// <summary>Shows one of its panels at a time.</summary>
public class UIPanelManager : MonoBehaviour
{
    public UIPanelBase initialPanel;

    protected UIPanelBase curPanel;

    public UIPanelBase CurrentPanel
    {
        get { return curPanel; }
    }

    /// <summary>The initial panel is brought in and the manager's other panels are dismissed.</summary>
    protected virtual void Start()
    {
        if (curPanel != null || initialPanel == null)
            return;
        for (int i = 0; i < transform.childCount; i++)
        {
            UIPanelBase p = transform.GetChild(i).GetComponent<UIPanelBase>();
            if (p != null && p != initialPanel)
                p.Dismiss();
        }
        BringIn(initialPanel);
    }

    public void BringIn(UIPanelBase panel)
    {
        if (panel == null)
            return;
        if (curPanel != null && curPanel != panel)
            curPanel.Dismiss();
        curPanel = panel;
        panel.BringIn();
    }

    /// <summary>Brings in the panel of that name among the manager's children.</summary>
    public void BringIn(string panelName)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            UIPanelBase p = t.GetComponent<UIPanelBase>();
            if (p != null && t.name == panelName)
            {
                BringIn(p);
                return;
            }
        }
    }
}
