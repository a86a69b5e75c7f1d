using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pages behind a row of tabs. A tapped tab opens its page and raises tab.ToggleSelected.
/// </summary>
public class TabPanel : MonoBehaviour
{
    public TabBar tab;
    private readonly List<GameObject> pages = new List<GameObject>();

    public int CurrentPageIndex { get; private set; }

    public void AddPage(string id, string title, GameObject page)
    {
        int index = pages.Count;
        pages.Add(page);
        var button = new GameObject(id);
        button.transform.parent = tab.transform;
        button.AddComponent<UILabel>().text = title;
        UIEventListener.Get(button).onClick = go =>
        {
            OpenPageAt(index);
            tab.Select(index, id);
        };
        tab.buttons.Add(button);
    }

    /// <summary>
    /// Lays the tabs out side by side.
    /// </summary>
    public void DrawLayout()
    {
        for (int i = 0; i < tab.buttons.Count; i++)
            tab.buttons[i].transform.localPosition = new Vector3(i * tab.buttons[i].GetComponent<UILabel>().width, 0f, 0f);
    }

    /// <summary>
    /// Switches the shown page only.
    /// </summary>
    public void OpenPageAt(int index)
    {
        CurrentPageIndex = index;
        for (int i = 0; i < pages.Count; i++)
            pages[i].SetActive(i == index);
    }
}

public class TabBar : MonoBehaviour
{
    public List<GameObject> buttons = new List<GameObject>();
    public int colorStyle;

    public event Action<int, string> ToggleSelected;

    public void setColorButtonColor(int style)
    {
        colorStyle = style;
    }

    public void Select(int index, string id)
    {
        if (ToggleSelected != null)
            ToggleSelected(index, id);
    }
}
