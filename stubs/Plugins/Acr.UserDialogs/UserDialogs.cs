// Stand-in for Acr.UserDialogs: records and prints each dialog and runs the callbacks a user's tap would run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        IDisposable Alert(AlertConfig config);
        IDisposable Confirm(ConfirmConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        Task<bool> ConfirmAsync(ConfirmConfig config);
        IDisposable ActionSheet(ActionSheetConfig config);
        IDisposable Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true);
        void ShowLoading(string title = null);
        void HideLoading();
        IDisposable Toast(string title);
    }

    /// <summary>One dialog as the user would have seen it.</summary>
    public class ShownDialog
    {
        public string Kind { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }

        public override string ToString() => $"{Kind}: {Title}: {Message}";
    }

    public static class UserDialogs
    {
        /// <summary>Every dialog shown since the start, oldest first (lock the list to read it while the app runs).</summary>
        public static readonly List<ShownDialog> Shown = new List<ShownDialog>();

        /// <summary>Raised for every dialog shown.</summary>
        public static event Action<ShownDialog> DialogShown;

        /// <summary>The button the user taps in a confirm dialog: true = OK, false = Cancel.</summary>
        public static bool ConfirmAnswer { get; set; } = true;

        /// <summary>The option text the user taps in an action sheet; null dismisses the sheet.</summary>
        public static string ActionSheetAnswer { get; set; }

        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();

        /// <summary>The activity (an Android Activity) the dialogs would be shown on.</summary>
        public static void Init(object activity)
        {
        }

        internal static void Record(string kind, string title, string message)
        {
            var dialog = new ShownDialog { Kind = kind, Title = title, Message = message };
            lock (Shown)
                Shown.Add(dialog);
            Console.WriteLine("[dialog] " + dialog);
            DialogShown?.Invoke(dialog);
        }
    }

    class UserDialogsImpl : IUserDialogs
    {
        /// <summary>
        /// Dispose does nothing here, while disposing what Acr.UserDialogs returns closes the
        /// dialog.
        /// </summary>
        class Closing : IDisposable
        {
            public void Dispose()
            {
            }
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            return Alert(new AlertConfig { Message = message, Title = title, OkText = okText });
        }

        /// <summary>
        /// Runs OnAction at once, as if OK were tapped, while Acr.UserDialogs runs it only when the
        /// user closes the alert.
        /// </summary>
        public IDisposable Alert(AlertConfig config)
        {
            UserDialogs.Record("alert", config.Title, config.Message);
            config.OnAction?.Invoke();
            return new Closing();
        }

        public IDisposable Confirm(ConfirmConfig config)
        {
            UserDialogs.Record("confirm", config.Title, config.Message);
            config.OnAction?.Invoke(UserDialogs.ConfirmAnswer);
            return new Closing();
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            return ConfirmAsync(new ConfirmConfig { Message = message, Title = title, OkText = okText, CancelText = cancelText });
        }

        /// <summary>
        /// Completes at once with ConfirmAnswer, while the library's task waits for the user's tap.
        /// </summary>
        public Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            var answer = UserDialogs.ConfirmAnswer;
            UserDialogs.Record("confirm", config.Title, config.Message);
            config.OnAction?.Invoke(answer);
            return Task.FromResult(answer);
        }

        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            UserDialogs.Record("actionsheet", config.Title, string.Join(" | ", config.Options.Select(o => o.Text)));
            var tapped = config.Options.FirstOrDefault(o => o.Text == UserDialogs.ActionSheetAnswer);
            tapped?.Action?.Invoke();
            return new Closing();
        }

        /// <summary>
        /// onCancel and cancelText are ignored and no cancel button exists, so onCancel never runs,
        /// unlike the library.
        /// </summary>
        public IDisposable Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true)
        {
            if (show)
                UserDialogs.Record("loading", title, null);
            return new Closing();
        }

        public void ShowLoading(string title = null)
        {
            UserDialogs.Record("loading", title, null);
        }

        /// <summary>
        /// Does nothing, while the library hides the loading dialog that ShowLoading opened.
        /// </summary>
        public void HideLoading()
        {
        }

        public IDisposable Toast(string title)
        {
            UserDialogs.Record("toast", title, null);
            return new Closing();
        }
    }
}
