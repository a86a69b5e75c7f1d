using UnityEngine;

/// <summary>
/// the write ui for mobile phone
/// </summary>
public class ReporterGUI : MonoBehaviour
{
    private Reporter reporter;

	private void  Awake()
    {
        // Requires a Reporter on this same GameObject; OnGUI dereferences it on every call.
        reporter = gameObject.GetComponent<Reporter>();
    }

    /// <summary>
    /// keep GUI draw in onGUI()
    /// </summary>
    private void OnGUI()
    {
        reporter.OnGUIDraw(); // draw the gui of Reporter
    }
}
