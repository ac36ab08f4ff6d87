/*
 * Acts as the shared audio player. Start publishes itself in the static Instance, adds one
 * AudioSource for music and one more for each parallel clip set in the inspector, then hides all
 * UIManager pages. Other scripts use Instance to call PlayMusic, StopMusic and the
 * PlayClip/StopClip pairs; Instance is null until this Start runs, which is why callers check it
 * first.
 */
using UnityEngine;
using System;




public class RPlayer : MonoBehaviour {


	AudioSource musicsource;

	AudioSource clip1source, clip2source, clip3source, clip4source;

	public static RPlayer Instance;

	public AudioClip music;
	[Header("Music Clip")]
	public bool MusicPlayDefault = true;
	public bool MusicLoop = true;
	[Range(0f,1f)]
	public float musicvolume = 1f;
	
	[Header("Parallel Clip1")]
	public AudioClip ParallelClip1;
	public bool clip1loop;
	
	[Header("Parallel Clip2")]
	public AudioClip ParallelClip2;
	public bool clip2loop;
	
	[Header("Parallel Clip3")]
	public AudioClip ParallelClip3;
	public bool clip3loop;
	
	[Header("Parallel Clip4")]
	public AudioClip ParallelClip4;
	public bool clip4loop;
	
	// Use this for initialization
	void Start () 
	{

		Instance = this;
		musicsource = gameObject.AddComponent<AudioSource>();
		musicsource.volume = musicvolume;
		musicsource.clip = music;
		musicsource.loop = MusicLoop;
		if (MusicPlayDefault)
		{
			musicsource.Play();
		}

		
		// A source is created only when its clip is assigned. The matching Play and Stop calls
		// therefore need that clip set, or they would reach a null source.
		if (ParallelClip1 !=null)
		{
			clip1source = gameObject.AddComponent<AudioSource>();
			clip1source.loop = clip1loop;
		}	
		if (ParallelClip2 !=null)
		{
			clip2source = gameObject.AddComponent<AudioSource>();
			clip2source.loop = clip2loop;
		}
		
		if (ParallelClip3 !=null)
		{
			clip3source = gameObject.AddComponent<AudioSource>();
			clip3source.loop = clip3loop;
		}	
		if (ParallelClip4 !=null)
		{
			clip4source = gameObject.AddComponent<AudioSource>();
			clip4source.loop = clip4loop;
		}				
		
		UIManager.Instance.HideAll ();



	}
	

	public void PlayMusic()
	{
		musicsource.Play();
	}
	
	public void StopMusic()
	{
		musicsource.Stop();
	}

	public void PlayClip1()
	{
		// The clip is assigned again on every play, so a change to ParallelClip1 at runtime takes
		// effect on the next call.
		clip1source.clip = ParallelClip1;
		clip1source.Play();
	}
	public void StopClip1()
	{
		clip1source.Stop();
	}

	/// <summary>
	/// Has no body, so calls such as the one in Fail's OnEnable produce no sound.
	/// </summary>
	public void PlayClip2()
	{
	}

	public void StopClip2()
	{
		clip2source.Stop();
	}

	public void PlayClip3()
	{
		clip3source.clip = ParallelClip3;
		clip3source.Play();
	}
	public void StopClip3()
	{
		clip3source.Stop();
	}
	
	public void PlayClip4()
	{
		clip4source.clip = ParallelClip4;
		clip4source.Play();
	}
	
	public void StopClip4()
	{
		clip4source.Stop();
	}
	
	
	
}
