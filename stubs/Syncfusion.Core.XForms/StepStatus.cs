// Stand-in for Syncfusion's step progress bar status (not served).
namespace Syncfusion.XForms.ProgressBar
{
    public enum StepStatus
    {
        NotStarted,
        InProgress,
        Completed
    }
}
