/*
 * Crops a bitmap to a circle at a given size, 50 by 50 by default, after stretching the whole
 * source to that size.
 */
using System;
using Android.Graphics;

namespace PridaRen {
	public class Graphics {
		public static Bitmap MakeRoundImage(Bitmap sourceBitmap, int targetWidth = 50, int targetHeight = 50) {
			Bitmap targetBitmap = Bitmap.CreateBitmap(targetWidth, targetHeight, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(targetBitmap);
			Path path = new Path();
			// With the default size of 50, the centre is at 24.5, 24.5 and the radius is 25.
			path.AddCircle(((float)targetWidth - 1) / 2,
				((float)targetHeight - 1) / 2,
				(Math.Min(((float)targetWidth), ((float)targetHeight)) / 2),
				Path.Direction.Ccw);

			canvas.ClipPath(path);
			
			canvas.DrawBitmap(sourceBitmap,
				new Rect(0, 0, sourceBitmap.Width, sourceBitmap.Height),
				new Rect(0, 0, targetWidth, targetHeight), null);
			canvas.Dispose();
			path.Dispose();
			// The source bitmap is disposed here, so callers must not use it afterwards.
			sourceBitmap.Dispose();
			return targetBitmap;
		}
	}
}
