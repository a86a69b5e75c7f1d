using GKClient;
using SELSAVIO;
using UnityEngine;

/// <summary>
/// The bar of a running timed job, showing its time left.
/// </summary>
public class WorkerSpeedAndCancelBar : MonoBehaviour
{
    public UILabel lblTime;
    public WorkerVO worker;

    public void UpdateWorker(WorkerVO worker, GKWindow window, bool showDays)
    {
        this.worker = worker;
        lblTime.text = Formatter.FormatTime(worker.Lefttime, showDays);
    }
}
