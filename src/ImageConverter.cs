/*
 * Converts a Texture2D to a System.Drawing.Image by encoding it as PNG bytes in a memory stream
 * and decoding that stream.
 */
using System.IO;
using UnityEngine;

public static class ImageConverter
{
	// Unity Editor only!
	public static System.Drawing.Image Texture2DToImage(Texture2D texture)
	{
		MemoryStream stream = new MemoryStream(texture.EncodeToPNG());
		stream.Seek(0, SeekOrigin.Begin);
		System.Drawing.Image source = System.Drawing.Image.FromStream(stream);
		System.Drawing.Image image = new System.Drawing.Bitmap(source);
		source.Dispose();
		stream.Close();
		return image;
	}
}
