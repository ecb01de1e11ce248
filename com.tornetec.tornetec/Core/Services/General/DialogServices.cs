/*
 * Implements the app's dialog interface entirely with Prism's IPageDialogService: alerts, an
 * accept or cancel confirmation, and a 1-to-5 score chooser. The methods that return IDialogResult
 * build one themselves after the page dialog closes, because DisplayAlertAsync and
 * DisplayActionSheetAsync do not return one.
 */
using System.Threading.Tasks;
using Prism.Services;
using Prism.Services.Dialogs;

namespace com.tornetec.tornetec.Core.Services.General
{
    /// <summary>
    /// The app's dialogs over Prism's page dialogs. The alignment is a hint for a custom dialog
    /// view; page alerts keep their own.
    /// </summary>
    public class DialogServices : IDialogServices
    {
        private readonly IPageDialogService _pageDialogService;

        public DialogServices(IPageDialogService pageDialogService)
        {
            _pageDialogService = pageDialogService;
        }

        public void ShowAlert(string title, string message, string buttonLabel, string alingMessage = "Start")
        {
            // The discard makes this fire-and-forget: it returns at once, without waiting for the
            // user to close the alert.
            _ = _pageDialogService.DisplayAlertAsync(title, message, buttonLabel);
        }

        public async Task<IDialogResult> ShowDialogAsync(string title, string message, string buttonLabel, string alingMessage = "Start")
        {
            await _pageDialogService.DisplayAlertAsync(title, message, buttonLabel);
            // This result has no parameters, so callers only learn that the alert was closed.
            return new DialogResult();
        }

        public Task<bool> ConfirmAsync(string message, string title)
        {
            // Returns true for ACEPTAR and false for CANCELAR. The parameters arrive as message
            // then title, but DisplayAlertAsync takes the title first, hence the reordering.
            return _pageDialogService.DisplayAlertAsync(title, message, "ACEPTAR", "CANCELAR");
        }

        public async Task<IDialogResult> ShowDialogScoreAsync(string trnId, string qstId)
        {
            // score is the text of the tapped button, for example "4", so callers must parse it
            // and expect text that is not a number.
            var score = await _pageDialogService.DisplayActionSheetAsync("Califique el servicio", "CANCELAR", null, "1", "2", "3", "4", "5");
            var result = new DialogResult();
            result.Parameters.Add("trnId", trnId);
            result.Parameters.Add("qstId", qstId);
            // trnId and qstId are handed back unchanged next to the score.
            result.Parameters.Add("score", score);
            return result;
        }

        public Task<IDialogResult> ShowDialogCheckAsync(string title, string message, string buttonLabel, string alingMessage = "Start")
        {
            // Only delegates, so a check dialog shows and behaves exactly like ShowDialogAsync.
            return ShowDialogAsync(title, message, buttonLabel, alingMessage);
        }
    }
}
