/*
 * Plays music and sound effects through one SoundController that persists across scenes and holds
 * two AudioSources: the first plays songs, the second plays effects. Static calls load clips from
 * the "sound/" Resources folder by name. Awake keeps the first instance and destroys any later
 * copy, and PlaySong and PlaySound do nothing until an instance exists. The SND constants are the
 * names passed to PlaySound.
 */
using UnityEngine;

//make your life simpler! Kind of surprised this isn't built into Unity already
public class SoundController : MonoBehaviour {
	/// <summary>
	/// define your sounds here!
	/// </summary>
	public static string SND_GADREMUS_DEATH = "snd_author01_monster-roar";
    public static string SND_ENERGY_BLAST_START = "snd_author02_fire-spell-01_2";
    public static string SND_ENERGY_BLAST_FIZZLE = "snd_author02_magic-fx-01_2";
    public static string SND_ENERGY_BLAST_EXPLODE = "snd_author03_fun-explosion02_edited";
    public static string SND_GET_IN_SHIP = "snd_author02_mechanical-11_edited";
    public static string SND_MAIA_HEAL = "snd_author04_sfx-touch";
    public static string SND_MAIA_KICK = "snd_author05_big-punch-with-whoosh_edited";
    public static string SND_GET_ACCESS_CARD = "snd_author06_card-flip";
    public static string SND_GET_MEAT_PLATE = "snd_author07_platos10";
    public static string SND_GADREMUS_BREAK_CAPSULE = "snd_author08_001";
    public static string SND_MACHINE_GUN = "snd_author09_machine-gun_edited1";
    public static string SND_SINGLE_GUNSHOT = "snd_author10_gunshot";
    public static string SND_MASARU_STRIKE = "snd_author11_bloody-blade-2_edited";
    public static string SND_BIG_DOOR = "snd_author05_hatch-seal_edited";
    public static string SND_SMALL_DOOR = "snd_author05_sfx-door-close-big_edited";
    public static string SND_MENU_OK = "snd_author04_ma-sfx-console-5";
    public static string SND_MENU_CANCEL = "snd_author04_ma-sfx-console-6";
    public static string SND_MENU_MOVE = "snd_author04_ma-sfx-console-7";
    public static string SND_MENU_CONFIRM = "snd_nonfreesound_author12_confirm";
    public static string SND_GCA_SOLDIER_DEATH = "snd_author13_scream3-author13";
    public static string SND_GCA_SOLDIER_DEATH_2 = "snd_author14_male-scream";
    public static string SND_MAIA_FOOTSTEP = "snd_author15_footstep-on-stone";
    public static string SND_CAPTAIN_ROLL = "snd_author16_body-falling-down_part1";
    public static string SND_SHIP_LEAVING = "snd_author17_rocket-stereo_cut";
    public static string SND_MAIA_CONSOLE_PRESS = "snd_author18_keyboard";
    public static string SND_CONSOLE_POWERON = "snd_author19_spacey-1up-power-up";
    public static string SND_CONSOLE_POWERDOWN = "snd_author20_power-down";
    public static string SND_GADREMUS_APPEAR = "snd_author21_single-synth-note-warp";

	private static SoundController instance;
	public AudioSource audioSong;
	public AudioSource audioSound;
	/// <summary>
	/// Name of the current song, so asking again for the same looping song does not restart it.
	/// </summary>
	private static string songPlaying = string.Empty;

	private static SoundController Instance {
		get{ return instance; }
	}

	/// <summary>
	/// A duplicate destroys its own GameObject and returns before reading sources. The kept object
	/// needs at least two AudioSources, in the order song then effect.
	/// </summary>
	void Awake(){
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);

		AudioSource[] sources = instance.GetComponents<AudioSource> ();
		audioSong = sources [0];
		audioSound = sources [1];
	}

	public static void PlaySong(string songName, bool loop){
		// PlaySong("a", true) twice plays once; with loop false, the same song restarts on every
		// call.
		if (instance != null && (!songName.Equals(songPlaying) || !loop)) {
			instance.audioSong.clip = Resources.Load<AudioClip>("sound/" + songName);
			instance.audioSong.Play ();
			instance.audioSong.loop = loop;

			songPlaying = songName;
		}
	}

    public static void PlaySound(string soundName, bool forcePlay = true, bool loop = false)
    {
		// An empty name or a clip missing from "sound/" only logs a warning.
		if (instance != null && 
			soundName != string.Empty &&
			Resources.Load<AudioClip> ("sound/" + soundName) != null) {

			// With forcePlay false, the sound is skipped while the effect source is playing.
			if (!instance.audioSound.isPlaying || forcePlay) {
				if (loop) {
					// A looping effect replaces the effect source's clip, so only one looping
					// effect runs at a time.
					instance.audioSound.clip = Resources.Load<AudioClip>("sound/" + soundName);
					instance.audioSound.Play ();
					instance.audioSound.loop = loop;
				} else {
					// One-shots do not replace the clip, so several can overlap.
					instance.audioSound.PlayOneShot (Resources.Load<AudioClip>("sound/" + soundName));
				}
			}
		} else {
			Debug.LogWarning ("Couldn't play sound " + soundName);
		}
	}

	public static void StopSound(){
		instance.audioSound.Stop ();
	}

	public static void StopSong(){
		instance.audioSong.Stop ();
		// Clearing the name lets a later PlaySong of the same looping song start it again.
		songPlaying = string.Empty;
	}
}
