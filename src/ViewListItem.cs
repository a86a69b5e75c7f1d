/*
 * Gives a list row what a GKListView works with: a size from the width and height fields, 100 by
 * 100 by default, visibility through the game object's active flag, position as the local
 * position, and a checked flag for edit mode.
 */
using GameFramework;
using UnityEngine;

/// <summary>
/// Base of a GKListView row; Type names the rows that can be reused for one another.
/// </summary>
public abstract class ViewListItem : MonoBehaviour, IListItem
{
    public int width = 100;
    public int height = 100;
    private bool isChecked;

    public ListContent listContent { get; set; }

    public object Data { get; set; }

    public bool Visible
    {
        // This reads activeSelf, so a row hidden only by an inactive parent still reports true.
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }

    public int ItemIndex { get; set; }

    public float Width
    {
        get { return width; }
    }

    public float Height
    {
        get { return height; }
    }

    public Vector3 Position
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    public GKListView ListView { get; set; }

    public abstract string Type { get; }

    public bool IsChecked()
    {
        return isChecked;
    }

    public void EnterEditMod(bool needAnimation = true)
    {
    }

    /// <summary>
    /// Quitting clears the check, so IsChecked stays false until OnCheck sets it again.
    /// </summary>
    public void QuitEditMod(bool needAnimation = true)
    {
        isChecked = false;
    }

    public void OnCheck(bool isChecked)
    {
        this.isChecked = isChecked;
    }
}
