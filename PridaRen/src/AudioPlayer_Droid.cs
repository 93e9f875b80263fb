/*
 * Plays the voice-chat recording and the bundled alert sounds through one reused MediaPlayer. The
 * parameterless PlayAudio reads voice.mp4 in the app-data folder, the same file
 * AudioRecorder_Droid writes, so it replays the last recording; PlayAudio(byte[]) first overwrites
 * that file with the given bytes. Before a recording plays, the speakerphone and audio mode are
 * saved and then forced. Player_Completion puts them back, whether reached when the clip ends or
 * through StopAudio. Playback itself starts in Player_Prepared once the asynchronous prepare has
 * finished.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using CalneFen.Controls;
using Android.Content.Res;
using XLog;

[assembly: Xamarin.Forms.Dependency(typeof(PridaRen.AudioPlayer_Droid))]

namespace PridaRen {
		public class AudioPlayer_Droid : AudioPlayer {
				static readonly Logger Log = LogManager.Default.GetLogger("SignaturePad");
				
				AudioManager mAudioManager;
				/// <summary>
				/// Speakerphone state and audio mode as they were before PlayAudio forced them;
				/// they only matter while mForced is set.
				/// </summary>
				Mode mMode;
				bool mWasSpeakerOn;
				// Set while PlayAudio has speaker and mode forced, until completion restores them.
				bool mForced;

				/// <summary>
				/// The constructor sets this to the app-data folder, so with the default name the
				/// clip path is that folder plus "/voice.mp4".
				/// </summary>
				string audioFilePath;
				string audioFileName = "voice";


				public MediaPlayer Player { get; set; }

				public AudioPlayer_Droid() {
						Player = new MediaPlayer();
						AudioFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData); 

						Player.Prepared += Player_Prepared;
						Player.Completion += Player_Completion;

						mAudioManager = (AudioManager) Android.App.Application.Context.GetSystemService(Android.Content.Context.AudioService);
				}

				/// <summary>
				/// Runs once PrepareAsync in PlayAudio has finished, so PlayAudio returns before
				/// any sound is heard.
				/// </summary>
				void Player_Prepared(object sender, EventArgs e) {
						Player.Start();
				}

				/// <summary>
				/// The speakerphone and audio mode saved by PlayAudio are restored when a clip
				/// ends or is stopped.
				/// </summary>
				void Player_Completion(object sender, EventArgs e) {
						// Reset returns the player to its idle state, which SetDataSource needs
						// before the next clip.
						Player.Reset();

						mAudioManager.SpeakerphoneOn = mWasSpeakerOn;
						mAudioManager.Mode = mMode;
						mForced = false;
				}

				public void PlayAudio() {
						// Stop and Reset come first, so a clip already playing is cut off and the
						// player is idle before the new data source is set.
						if (Player.IsPlaying) { Player.Stop(); }
						Player.Reset();

						if(File.Exists(AudioFilePath + "/" + AudioFileName + ".mp4")) {
								try {
										// The previous speaker and mode are saved before they are
										// forced to speaker and in-call, so that completion can
										// undo the change; while an earlier clip still has them
										// forced, its saved values are kept.
										mWasSpeakerOn = mForced ? mWasSpeakerOn : mAudioManager.SpeakerphoneOn;
										mAudioManager.SpeakerphoneOn = true;
										mMode = mForced ? mMode : mAudioManager.Mode;
										mAudioManager.Mode = Mode.InCall;
										mForced = true;
										Player.SetDataSource(AudioFilePath + "/" + AudioFileName + ".mp4");
										Player.SetAudioStreamType(global::Android.Media.Stream.Ring);
										// Returns at once; Player_Prepared starts playback when
										// preparation is done.
										Player.PrepareAsync();
								}
								catch(Exception) {
										Log.Error("Sound could not be played!");
								}
						}
						else {
								Log.Error("File does not exist!");
						}
				}

				/// <summary>
				/// Replaces the stored recording with the given bytes, so a later parameterless
				/// PlayAudio replays these bytes rather than the user's own recording.
				/// </summary>
				public void PlayAudio(byte[] sound) {
						//delete file first
						if(File.Exists(AudioFilePath + "/" + AudioFileName + ".mp4")) {
								File.Delete(AudioFilePath + "/" + AudioFileName + ".mp4");
						}

						//write file
						using(var fs = new FileStream(AudioFilePath + "/" + AudioFileName + ".mp4", FileMode.Create, FileAccess.ReadWrite)) {
								fs.Write(sound, 0, sound.Length);
						}

						PlayAudio();
				}
				
				/// <summary>
				/// Stop does not raise Completion, so the saved speaker and mode are restored by
				/// calling the handler directly, which also resets the player.
				/// </summary>
				public void StopAudio() {
						try {
								if(Player != null) {
										if(Player.IsPlaying) {
												Player.Stop();
										}
										if(mForced) {
												Player_Completion(Player, EventArgs.Empty);
										}
								}
						}
						catch(Exception) {
								Log.Error("Error stopping player");
						}
				}
				

				/// <summary>
				/// Pauses without restoring speaker or mode; they stay forced until the clip
				/// completes or StopAudio runs.
				/// </summary>
				public void PauseAudio() {
						try {
								if(Player != null) {
										if(Player.IsPlaying) {
												Player.Pause();
										}
								}
						}
						catch(Exception) {
								Log.Error("Error pausing player");
						}
				}

				/// <summary>
				/// An enum value without a file here leaves fileName null and does nothing. The
				/// asset plays on the voice-call stream without touching speaker or mode, and it is
				/// prepared synchronously instead of with PrepareAsync.
				/// </summary>
				public void PlayInternal(Sounds sound) {
						string fileName = null;

						switch(sound) {
								case Sounds.Siren:
										fileName = "siren.mp3";
										break;
								case Sounds.NewMessage:
										fileName = "newmessage.mp3";
										break;
						}

						if(fileName != null) {
								AssetFileDescriptor afd = Android.App.Application.Context.Assets.OpenFd(fileName);

								if(Player != null) {
										Player.Reset();
								}

								Player.SetDataSource(afd.FileDescriptor, afd.StartOffset, afd.Length);
								afd.Close();
								Player.SetAudioStreamType(global::Android.Media.Stream.VoiceCall);
								Player.Prepare();
						}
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
				
				public void Close() {
						Player.Prepared -= Player_Prepared;
						Player.Completion -= Player_Completion;
				}
		}
}
