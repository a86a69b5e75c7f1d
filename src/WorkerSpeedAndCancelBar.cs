using GKClient;
using SELSAVIO;
using UnityEngine;

/// <summary>
/// The bar of a running timed job, showing its time left.
/// </summary>
public class WorkerSpeedAndCancelBar : MonoBehaviour
{
    public UILabel lblTime;

    public void UpdateWorker(WorkerVO worker, GKWindow window, bool showDays)
    {
        lblTime.text = Formatter.FormatTime(worker.Lefttime, showDays);
    }
}
