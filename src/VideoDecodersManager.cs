/*
 * Keeps a list of VideoDecoder components and, while enabled, issues the plugin's render event
 * once per frame after rendering, so every registered decoder's frame upload happens in step with
 * Unity. Decoders add themselves in their Start and remove themselves in OnDestroy. Awake resets
 * the plugin settings and logs any error the plugin reports.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Класс менеджер, для синхронизации плагина c unity,
/// плагин на С++ использует DirectX, необходимо вызывать плагин в UI потоке,
/// у контекста DirectX не может быть два главных потока.
/// </summary>
public class VideoDecodersManager : MonoBehaviour 
{
	static VideoDecodersManager _instance;
	private List<VideoDecoder> videoDecoders = new List<VideoDecoder>();
	
	private VideoDecodersManager()
	{
		
	}
	
	public static VideoDecodersManager Instance
	{
		get
		{
			if (_instance == null)
			{
				// Found in the scene on first use and then cached; stays null when no manager
				// object exists.
				_instance = FindObjectOfType<VideoDecodersManager>();
			}
			return _instance;
		}
	}

	public void Awake()
	{
		VideoDecoderPlugin.ResetVideoPluginSettings();
		if (VideoDecoderPlugin.GetLastPluginError() != VideoPluginEror.NoError)
		{
			Debug.LogError("VideoDecoderPlugin has an error = " + VideoDecoderPlugin.GetLastPluginError());
		}
	}

	void OnEnable()
	{
		StartCoroutine("DecodeCoroutine");
	}
	
	void OnDisable()
	{
		StopCoroutine("DecodeCoroutine");
	}
	
	public void Add(VideoDecoder videoDecoder)
	{
		videoDecoders.Add(videoDecoder);
	}

	public void Remove(VideoDecoder videoDecoder)
	{
		videoDecoders.Remove(videoDecoder);
	}
	
	public List<VideoDecoder> GetDecoders()
	{
		return videoDecoders;
	}
	
	private IEnumerator DecodeCoroutine()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();
			// Event id 773 is the same one VideoDecoder.LoadVideo issues. Waiting for end of frame
			// sends it after the frame has rendered.
			GL.IssuePluginEvent(VideoDecoderPlugin.GetRenderEventFunc(), 773);
		}
	}
	
	public ulong CountDecodingPixels()
	{
		ulong ret = 0;
		foreach (var item in videoDecoders)
		{
			if (item.IsPlaying && item.IsPlaying && item.isActiveAndEnabled)
			{
				// A video with alpha counts twice because it has a second full-size plane; for
				// example, 640x360 with alpha adds 460800.
				ret += (ulong)(item.Width * item.Height * ((item.HasAlphaChannel == true) ? 2 : 1));
			}
		}
		return ret;
	}
}
