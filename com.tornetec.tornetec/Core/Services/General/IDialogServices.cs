/*
 * Declares dialogs built on Prism's dialog result type: a plain alert, awaitable message dialogs,
 * a yes/no confirmation and a score dialog identified by two id strings.
 */
using Prism.Services.Dialogs;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.General
{
    public interface IDialogServices
    {
        /// <summary>
        /// alingMessage defaults to "Start" here and in the two other message dialogs.
        /// </summary>
        void ShowAlert(string title, string message, string buttonLabel, string alingMessage = "Start");
        Task<IDialogResult> ShowDialogAsync(string title, string message, string buttonLabel, string alingMessage = "Start");
        /// <summary>
        /// The argument order is message then title, which is the reverse of the other methods.
        /// </summary>
        Task<bool> ConfirmAsync(string message, string title);
        Task<IDialogResult> ShowDialogScoreAsync(string trnId, string qstId);

        Task<IDialogResult> ShowDialogCheckAsync(string title, string message, string buttonLabel, string alingMessage = "Start");
    }
}
