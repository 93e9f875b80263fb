/*
 * Defines a drawing view whose bindable properties (point lists, doodle text, image bytes, chat
 * id, editable flag) all bind two-way by default. Clear and SaveCacheImage do no drawing work
 * themselves; they only raise events, so the actual clearing and caching happen in whatever code
 * subscribes. Calling either one with no subscriber does nothing. CloseScreen is separate from the
 * view's state and broadcasts a "removechat" message through MessagingCenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;

namespace CalneFen
{
	public class SignaturePad : View, INotifyPropertyChanged
	{
		static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("SignaturePad");
		public int ChatId
		{
			get { return (int)GetValue(ChatIdProperty); }
			set { SetValue(ChatIdProperty, value); }
		}
		public byte[] DoodleImage
		{
			get { return (byte[])GetValue(DoodleImageProperty); }
			set { SetValue(DoodleImageProperty, value); }
		}
		public string Doodle
		{
			get { return (string)GetValue(DoodleProperty); }
			set { SetValue(DoodleProperty, value); }
		}
		public bool Editable
		{
			get { return (bool)GetValue(EditableProperty); }
			set { SetValue(EditableProperty, value); }
		}
		/// <summary>
		/// The property holds a nested list of points; the constructor sets it, so it starts empty
		/// rather than null.
		/// </summary>
		public List<List<TimedPoint>> TimedPoints
		{
			get { return (List<List<TimedPoint>>)GetValue(TimedPointsProperty); }
			set { SetValue(TimedPointsProperty, value); }
		}
		public static readonly BindableProperty ChatIdProperty =
			BindableProperty.Create(
				"ChatId", typeof(int), typeof(int), 0, BindingMode.TwoWay);
		public static readonly BindableProperty DoodleImageProperty =
			BindableProperty.Create(
				"DoodleImage", typeof(byte[]), typeof(byte[]), default(byte[]), BindingMode.TwoWay);
		public static readonly BindableProperty DoodleProperty =
			BindableProperty.Create(
				"Doodle", typeof(string), typeof(string), default(string), BindingMode.TwoWay);
		public static readonly BindableProperty EditableProperty =
			BindableProperty.Create(
				"Editable", typeof(bool), typeof(bool), false, BindingMode.TwoWay);
		public static readonly BindableProperty TimedPointsProperty =
			BindableProperty.Create(
				"TimedPoints", typeof(List<List<TimedPoint>>), typeof(List<List<TimedPoint>>), default(List<List<TimedPoint>>), BindingMode.TwoWay);
		/// <summary>
		/// The delegate carries only the message id; subscribers get no sender.
		/// </summary>
		public delegate void CacheImageEventArgs(int messageId);
		// Cache図保存
		public event CacheImageEventArgs SaveCacheRequested;
		// Clear描画
		public event EventHandler ClearRequested;
		public void Clear()
		{
			// Raises the event synchronously with empty args.
			if (ClearRequested != null)
				ClearRequested(this, EventArgs.Empty);
		}
		/// <summary>
		/// Forwards messageId to SaveCacheRequested subscribers, or returns without effect if there
		/// are none.
		/// </summary>
		public async void SaveCacheImage(int messageId)
		{
			if (SaveCacheRequested != null)
				SaveCacheRequested(messageId);
		}
		public void CloseScreen()
		{
			// The sender is a fresh object, so receivers must subscribe with type object and the
			// message "removechat" to get it.
			MessagingCenter.Send<object>(new object(), "removechat");
		}
		#region	constructor
		public SignaturePad ()
		{
            // The bindable default is null, so each pad gets its own empty list here instead of
            // sharing one.
            TimedPoints = new List<List<TimedPoint>>();
		}
		#endregion
	}
}
