/*
 * List view whose rows come from two caller delegates. ReloadData returns every shown row to a
 * per-Type stack and then asks the caller for each row. The caller usually takes a row back with
 * DequeueReusableItem, which gives null when that stack is empty, and makes a new one with
 * CreateNewItem. Rows are stacked downward from y = 0.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A vertical list filled through its two delegates. ReloadData puts the shown rows back for reuse
/// by their Type, then asks for each row again.
/// </summary>
public class GKListView : MonoBehaviour
{
    public delegate IListItem ItemForRowAtIndexPath(GKListView listView, int index);

    public delegate int NumOfRows(GKListView listView);

    public ItemForRowAtIndexPath itemForRowAtIndexPath;
    public NumOfRows numOfRows;

    public List<IListItem> items = new List<IListItem>();
    private readonly Dictionary<string, Stack<IListItem>> reusable = new Dictionary<string, Stack<IListItem>>();

    public void ReloadData()
    {
        // Every row goes back to its pool before any is requested, so the delegate can reuse any
        // of them in this same pass.
        foreach (var item in items)
            Pool(item.Type).Push(item);
        items.Clear();

        float y = 0f;
        int count = numOfRows(this);
        for (int i = 0; i < count; i++)
        {
            var item = itemForRowAtIndexPath(this, i);
            item.ItemIndex = i;
            item.ListView = this;
            item.Visible = true;
            item.Position = new Vector3(0f, y, 0f);
            // Each row sits just below the previous one: heights 100 and 80 put rows at 0, -100,
            // and the next at -180.
            y -= item.Height;
            items.Add(item);
        }
        // Whatever is still pooled was not taken this pass, so it is hidden rather than destroyed.
        foreach (var pool in reusable.Values)
        {
            foreach (var unused in pool)
                unused.Visible = false;
        }
    }

    public IListItem DequeueReusableItem(string type)
    {
        var pool = Pool(type);
        // Last in, first out; null tells the caller to create a new row.
        return pool.Count > 0 ? pool.Pop() : null;
    }

    public IListItem CreateNewItem(ViewListItem template)
    {
        var item = Instantiate(template);
        item.transform.parent = transform;
        return item;
    }

    private Stack<IListItem> Pool(string type)
    {
        Stack<IListItem> pool;
        if (!reusable.TryGetValue(type, out pool))
            reusable[type] = pool = new Stack<IListItem>();
        return pool;
    }
}
