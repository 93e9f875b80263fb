/*
 * Records the microphone to an AAC-encoded MPEG-4 file, voice.mp4 in the app-data folder, and
 * hands its bytes back through Binary; AudioPlayer_Droid reads the same file. StartRecord and
 * StopRecord must alternate, since each start configures the recorder anew and each stop resets
 * it.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Media;

using CalneFen.Controls;

using Xamarin.Forms;
using System.IO;

[assembly: Xamarin.Forms.Dependency(typeof(PridaRen.AudioRecorder_Droid))]

namespace PridaRen {
		public class AudioRecorder_Droid : AudioRecorder {
				public const int REQUEST_MICROPHONE = 0;
				
				string audioFilePath;
				string audioFileName = "voice";

				public MediaRecorder Recorder { get; set; }

				public AudioRecorder_Droid() {
						Recorder = new MediaRecorder();
						AudioFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData); 
				}
		
				/// <summary>
				/// MediaRecorder needs this order: source, then output format, then encoder and
				/// output file, then Prepare and Start.
				/// </summary>
				public void StartRecord() {
						Recorder.SetAudioSource(AudioSource.Mic);
						Recorder.SetOutputFormat(OutputFormat.Mpeg4);
						Recorder.SetAudioEncoder(AudioEncoder.Aac);
						
						Recorder.SetOutputFile(AudioFilePath + "/" + AudioFileName + ".mp4");
						Recorder.Prepare();
						Recorder.Start();
				}
		
				public void StopRecord() {
						Recorder.Stop();
						Recorder.Reset();
				}
				
				public string AudioFileName {
						get {
								return audioFileName;
						}
				}
		
				public string AudioFilePath {
						get {
								return audioFilePath;
						}
						
						set {
								audioFilePath = value;
						}
				}
				
				public byte[] Binary {
						get {
								// The file is read on every access; if no recording has been
								// written yet, ReadAllBytes throws FileNotFoundException.
								return File.ReadAllBytes(AudioFilePath + "/" + AudioFileName + ".mp4");
						}
				}
		}
}
