/*
 * Modal page that gathers log buffers from the platform log parser, zips them into one text entry,
 * uploads the archive as Base64 and shows whether it succeeded.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using Acr.UserDialogs;

namespace CalneFen
{
	public partial class LogOutputView : ContentPage
	{

		public LogOutputView()
		{
			InitializeComponent();
		}

		protected async override void OnAppearing()
		{
			base.OnAppearing();
		}

		async Task SendLog()
		{
			using (var dialog = UserDialogs.Instance.Loading()) {
                var logs = DependencyService.Get<ILogParser>().GetLogs().ToList();
				using (var memory = new MemoryStream())
				{
					// The archive must be disposed before memory.ToArray() runs, because the zip's
					// central directory is only written on dispose.
					using (var archive = new ZipArchive(memory, ZipArchiveMode.Create))
					{
						var _logFile = archive.CreateEntry("Log.txt");

						using (var entryWriter = new StreamWriter(_logFile.Open()))
						{
							foreach (var buf in logs)
							{
								// Each buffer is decoded as UTF-8 and becomes one line of Log.txt.
								var logLine = System.Text.Encoding.UTF8.GetString(buf, 0, buf.Length);
								entryWriter.WriteLine(logLine);
							}
							entryWriter.Flush();
						}
					}

					// The loading dialog stays visible through the upload until this outer using
					// ends.
					var successStatus = await Web.SendLog(Convert.ToBase64String(memory.ToArray()));
					UserDialogs.Instance.Alert(successStatus ? AppResources.SendLogSuccess : AppResources.SendLogFailed);
				}
			}
		}

		async void OnCloseButtonClicked(object sender, EventArgs args)
		{
			await App.Navigation.PopModalAsync(true);
		}

		async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
		{
			await SendLog();
		}
	}
}
