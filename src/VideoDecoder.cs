using UnityEngine;
using System;

/// <summary>
/// Video decoder.
/// </summary>
public class VideoDecoder : MonoBehaviour {
	
	[SerializeField]
	private string 					videoPath;
	[SerializeField]
	private bool					hasAlphaChannel;
	[SerializeField]
	private AudioSource 			audioSource;
	[SerializeField]
	private bool					useAudioTime;

	// Rendering output
	[SerializeField]
	private Material				material;
	[SerializeField]
	private bool 					copyMeterial;
	
	Material						workingMaterial;

	Texture2D 						yTexture;
	Texture2D	 					uTexture;
	Texture2D 						vTexture;
	Texture2D						aTexture;
	
	public enum StartMode
	{
		None = 0,			// do not show frame
		ShowFirstFrame,		// show first frame
		Play,					// start playing
		ShowLastFrame		// show last frame
	}
	
	[SerializeField]
	private StartMode 				OnStartMode;
	
	private IntPtr					videoContext;
	
	private float					elapsedTime;
	
	[SerializeField]
	private bool					isCycled;
	
	[SerializeField]
	private float					speed = 1.0f;

	public delegate void PlayingActionHandler(VideoDecoder sender);

	public event PlayingActionHandler PlayingCompleted;
	public event PlayingActionHandler PlayingStarted;
	public event PlayingActionHandler PlayingRestarted;

	long videoFileOffset;
	long videoFileLenght; 
	public string VideoPath
	{
	 get{return videoPath;}
	 set{videoPath = value;}
	}
	
	public bool HasAlphaChannel
	{
		get{return hasAlphaChannel;}
		set{hasAlphaChannel = value;}
	}

	bool GetAndroidPath(string ApkPath, string fileName, out long offset, out long length)
	{
		offset = 0;
		length = 0;
		
		AndroidJavaObject fd = null;
		
		if (Application.dataPath.EndsWith("apk"))
		{
			using (var player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (var activity = player.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (var assets = activity.Call<AndroidJavaObject>("getAssets"))
					{
						fd = assets.Call<AndroidJavaObject>("openFd",videoPath);
					}
				}
			}
		}
		
		if (fd != null && fd.GetRawObject() != IntPtr.Zero)
		{
			offset = fd.Call<long>("getStartOffset");
			
			length = fd.Call<long>("getLength");
			fd.Dispose();
			fd = null;
				Debug.LogError("Open file: " + fileName + " in Apk at path: " + ApkPath);
			
				Debug.LogError("offset: " + offset + " lenght: " + length );
		}
		else
		{
				Debug.LogError("Couldn't open file: " + fileName + " in Apk at path: " + ApkPath);
			return false;
		}	
		return true;
	}

	public string FullVideoPath
	{
	get
		{
			string path;
			
			switch (Application.platform)
			{
		#if !UNITY_WEBPLAYER
		case RuntimePlatform.Android:
		#endif
		path = Application.dataPath;
		GetAndroidPath(path, videoPath, out videoFileOffset, out videoFileLenght);
				break;
			default:
				path = Application.streamingAssetsPath + "/" + videoPath;
				break;
			}
			return path;
		}
	}
		
	public AudioSource AudioSource
	{
	 get{return audioSource;}
	 set{audioSource = value;}
	}
	
	public bool UseAudioTime
	{
	 get{return useAudioTime;}
	 set{useAudioTime = value;}
	}
	
	public bool IsCycled
	{
	 get{return isCycled;}
	 set{isCycled = value;}
	}
	
	public float Speed
	{
	 get{return speed;}
	 set{speed = value;}
	}
	
	public bool CopyMeterial
	{
	 	get{return copyMeterial;}
	 	set{copyMeterial = value;}
	}
	
	public Material WorkingMaterial
	{
		get
		{
			if(workingMaterial == null)
			{
				workingMaterial = (copyMeterial == true) ? new Material(material) : material;
			}
			return workingMaterial;
		}
	}
	
	public Material Material
	{
	 get{return material;}
	 set{material = value;}
	}

	public IntPtr Context
	{
		get{return videoContext;}
	}

	public int Width
	{
		get;
		private set;
	}

	public int Height
	{
		get;
		private set;
	}

	public float Duration
	{
		get;
		private set;
	}
	
	public float Position
	{
		get
		{
			return videoContext != IntPtr.Zero ? VideoDecoderPlugin.GetTimePosition(videoContext) : -1.0f;
		}
	}

	public bool IsVideoLoaded
	{
		get{return videoContext != IntPtr.Zero;}
	}
	
	public bool IsPlaying
	{
		get;
		private set;
	}
	
	public bool HasAudio
	{
		get; private set;
	}
		
	public void Start()
	{
		switch (OnStartMode)
		{
		case StartMode.Play:
			Play();
			break;
		case StartMode.ShowFirstFrame:
			ShowFirstFrame();
			break;
		case StartMode.ShowLastFrame:
			ShowLastFrame();
			break;
		}
		VideoDecodersManager.Instance.Add(this);
	}
	
	/// <summary>
	/// Play this instance.
	/// </summary>
	public void Play()
	{
		StartPlaying();
		if (PlayingStarted != null)
		{
			PlayingStarted(this);
		}
	}
	
	void StartPlaying()
	{
		ShowFirstFrame();
		if (HasAudio)
		{
			AudioSource.Stop();
			AudioSource.Play();
		}
		elapsedTime = 0;
		IsPlaying = true;
	}

	/// <summary>
	/// Stop this instance.
	/// </summary>
	public void Stop() 
	{
		IsPlaying = false;
		if (HasAudio)
		{
			AudioSource.Stop();
		}
	}

	public void ShowFirstFrame()
	{
		if (!IsVideoLoaded)
		{
			LoadVideo();
		}
		if (IsVideoLoaded)
		{	
			VideoDecoderPlugin.DecodeFirstFrame(videoContext);
		}
	}
	
	public void ShowLastFrame()
	{
		if (!IsVideoLoaded)
		{
			LoadVideo();
		}
		if (IsVideoLoaded)
		{
			VideoDecoderPlugin.DecodeLastFrame(videoContext);
		}
	}
	
	private void LoadVideo()
	{
		videoContext = VideoDecoderPlugin.CreateVideoContext(FullVideoPath, HasAlphaChannel, videoFileOffset, videoFileLenght);
		if (VideoDecoderPlugin.GetLastPluginError() != VideoPluginEror.NoError)
		{
			Debug.LogError("CreateVideoContext has an error = " + VideoDecoderPlugin.GetLastPluginError());
			Stop();
			videoContext = IntPtr.Zero;
			return;
		}
		Width = VideoDecoderPlugin.GetVideoFrameWidth(videoContext);
		Height = VideoDecoderPlugin.GetVideoFrameHeight(videoContext);
		Duration = VideoDecoderPlugin.GetVideoDuration(videoContext);
		HasAudio = AudioSource != null && AudioSource.clip != null;
		AllocateTextures();
		ShowFirstFrame();
		GL.IssuePluginEvent(VideoDecoderPlugin.GetRenderEventFunc(), 773);
	}
	
	private void Restart()
	{
		StartPlaying();
		if (PlayingRestarted != null)
		{
			PlayingRestarted(this);
		}
	}

	public void Update ()
	{
		if (IsPlaying && IsVideoLoaded)
		{
			elapsedTime = (UseAudioTime == true) ? AudioSource.time : elapsedTime + Time.deltaTime * speed;
			var stopDueToSoundFinish = (UseAudioTime == true) && !AudioSource.isPlaying;
			if (IsCycled)
			{
				if (elapsedTime > Duration || stopDueToSoundFinish)
				{
					Restart();
					stopDueToSoundFinish = false;
				}
			}
			var success = VideoDecoderPlugin.DecodeFrameAtTime(videoContext, elapsedTime);
			if (!success || (stopDueToSoundFinish))
			{
				if (IsCycled)
				{
					Restart();
				}
				else
				{
					FinishPlaying();
				}
			}
		}
	}
	
	void FinishPlaying()
	{
		IsPlaying = false;
		if (PlayingCompleted != null)
		{
			PlayingCompleted(this);
		}
	}
	
	/// <summary>
	/// Allocates the textures.
	/// </summary>
	void AllocateTextures()
	{
		yTexture = new Texture2D(Width, Height, TextureFormat.Alpha8, false);
		uTexture = new Texture2D(Width / 2, Height / 2, TextureFormat.Alpha8, false);
		vTexture = new Texture2D(Width / 2, Height / 2, TextureFormat.Alpha8, false);
		yTexture.wrapMode = TextureWrapMode.Clamp;
		uTexture.wrapMode = TextureWrapMode.Clamp;
		vTexture.wrapMode = TextureWrapMode.Clamp;
		yTexture.Apply();
		uTexture.Apply();
		vTexture.Apply();
		VideoDecoderPlugin.SetYTexture(videoContext, yTexture.GetNativeTexturePtr());
		VideoDecoderPlugin.SetUTexture(videoContext, uTexture.GetNativeTexturePtr());
		VideoDecoderPlugin.SetVTexture(videoContext, vTexture.GetNativeTexturePtr());
		if (HasAlphaChannel)
		{
			aTexture = new Texture2D(Width, Height, TextureFormat.Alpha8, false);
			aTexture.wrapMode = TextureWrapMode.Clamp;
			aTexture.Apply();
			VideoDecoderPlugin.SetATexture(videoContext, aTexture.GetNativeTexturePtr());
		}
		UpdateMaterialsTextures();
	}

	/// <summary>
	/// Destroy all textures.
	/// </summary>
	void DestroyTextures()
	{
		RemoveMaterialsTextures();
		DestroyTexture(ref yTexture);
		DestroyTexture(ref uTexture);
		DestroyTexture(ref vTexture);
		DestroyTexture(ref aTexture);
	}
	
	void DestroyContext()
	{
		if (videoContext != IntPtr.Zero)
		{
			VideoDecoderPlugin.DestroyVideoContext(videoContext);
			videoContext = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Destroy a texture.
	/// </summary>
	void DestroyTexture(ref Texture2D texture)
	{
		if (texture != null)
		{
			Destroy(texture);
			texture = null;
		}
	}
	
	void OnDestroy()
	{
		IsPlaying = false;
		DestroyTextures();
		DestroyContext();
		if (workingMaterial != null && workingMaterial != material)
		{
			Destroy(workingMaterial);
			workingMaterial = null;
		}
		if (VideoDecodersManager.Instance != null)
		{
			VideoDecodersManager.Instance.Remove(this);
		}
	}

	void UpdateMaterialsTextures()
	{
		WorkingMaterial.SetTexture("_YTex", yTexture);
		WorkingMaterial.SetTexture("_UTex", uTexture);
		WorkingMaterial.SetTexture("_VTex", vTexture);
		if (HasAlphaChannel)
		{
			WorkingMaterial.SetTexture("_ATex", aTexture);
		}
	}

	void RemoveMaterialsTextures()
	{
		WorkingMaterial.SetTexture("_YTex", null);
		WorkingMaterial.SetTexture("_UTex", null);
		WorkingMaterial.SetTexture("_VTex", null);
		if (HasAlphaChannel)
		{
			WorkingMaterial.SetTexture("_ATex", null);
		}
	}
}
