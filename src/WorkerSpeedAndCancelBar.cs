using GKClient;
using SELSAVIO;
using UnityEngine;

/// <summary>
/// The bar of a running timed job, showing its time left.
/// </summary>
public class WorkerSpeedAndCancelBar : MonoBehaviour
{
    public UILabel lblTime;

    private WorkerVO worker;
    private bool showDays;

    public void UpdateWorker(WorkerVO worker, GKWindow window, bool showDays)
    {
        this.worker = worker;
        this.showDays = showDays;
        CancelInvoke("updatetime");
        InvokeRepeating("updatetime", 0, 1f);
    }

    /// <summary>
    /// Refreshes the time left every second and stops once it is 0.
    /// </summary>
    private void updatetime()
    {
        lblTime.text = Formatter.FormatTime(worker.Lefttime, showDays);
        if (worker.Lefttime <= 0)
        {
            CancelInvoke("updatetime");
        }
    }
}
