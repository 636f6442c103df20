/*
 * Holds the game's shared static state: story progress flags, audio objects, the current room and
 * a timed subtitle. Assigning current_room switches the music cue when the new room's track
 * differs from the old one and the current game state allows music. set_display_text prepares
 * wrapped subtitle lines, and draw_text shows them for a fixed number of draw calls.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using System;
namespace SOLRETIA
{
  public class Globals
  {
    public static bool opened_closet = false;
    public static bool got_uniform = false;
    public static bool got_tape = false;
    public static bool passed_gaddafi_test = false;
    public static bool screen_on = false;
    public static bool seen_fighter_jets = false;
    public static bool called_nato = false;
    public static bool got_key = false;
    public static bool door_smashed = false;
    public static bool placed_ad = false;
    public static bool dressed_as_woman = false;
    public static bool got_rock = false;
    public static bool got_makeup = false;
    public static bool got_wig = false;
    public static bool InReplayMode = false;
    public static SoundBank soundBank;
    public static AudioEngine audioEngine;
    public static WaveBank waveBank;
    private static Room _current_room;
    public static TextureManager tm;
    public static Rectangle viewport_rect;
    public static Rectangle title_safe_rect;
    public static Inventory inventory;
    public static Random random;
    private static int count;
    private static List<string> text;
    private static List<Vector2> positions;
    public static string replay_file;

    public static Room current_room
    {
      get
      {
        return Globals._current_room;
      }
      // The new room must be non-null because its music_name is read. On the first assignment the
      // old track counts as empty, so any named track starts.
      set
      {
        string prev_track;
        string current_track;
        if (Globals._current_room == null)
        {
          prev_track = "";
          current_track = value.music_name;
        }
        else
        {
          prev_track = Globals._current_room.music_name;
          current_track = value.music_name;
        }
        Globals._current_room = value;
        Globals.try_play_music(prev_track, current_track);
      }
    }

    private static void try_play_music(string prev_track, string current_track)
    {
      if (prev_track == current_track)
        return;
      // Music stops whenever the track changes, even if the new track is then held back, so moving
      // to a room with no track leaves silence.
      Globals.StopMusic();
      if (!Globals.should_play_music(current_track, Game1.current_state))
        return;
      Globals.soundBank.PlayCue(current_track);
    }

    private static bool should_play_music(string current_track, IState state)
    {
      // Music is held back for an empty track and while the logo, menu, controls or pause state is
      // current.
      if (current_track == "" || Game1.current_state == Game1.logo_state || (Game1.current_state == Game1.menu_state || Game1.current_state == Game1.control_state) || Game1.current_state == Game1.pause_state)
        return false;
      return true;
    }

    public static void StopEffects()
    {
      // Default sounds stop as authored, so any authored release can run, while StopMusic cuts the
      // Music category immediately.
      Globals.audioEngine.GetCategory("Default").Stop(AudioStopOptions.AsAuthored);
    }

    public static void StopMusic()
    {
      Globals.audioEngine.GetCategory("Music").Stop(AudioStopOptions.Immediate);
    }

    public static void PauseMusic()
    {
      Globals.audioEngine.GetCategory("Music").Pause();
    }

    public static void ResumeMusic()
    {
      Globals.audioEngine.GetCategory("Music").Resume();
    }

    public static void DropMusic()
    {
      Globals.audioEngine.GetCategory("Music").SetVolume(0.3f);
    }

    public static void RaiseMusic()
    {
      Globals.audioEngine.GetCategory("Music").SetVolume(1f);
    }

    public static void set_display_text(string text)
    {
      Globals.text = Text.WrapText(Fonts.SubtitleFont, text);
      Globals.positions = Text.set_positions(Globals.text, Fonts.SubtitleFont);
      // count is a budget of draw calls. draw_text decrements it before testing, so a value of 120
      // shows the lines on 119 draw calls.
      Globals.count = 120;
    }

    public static void clear_text()
    {
      Globals.count = 0;
    }

    public static void draw_text(SpriteBatch spriteBatch)
    {
      // Because count starts at zero, calls made before any set_display_text return here without
      // touching the still-null lists.
      --Globals.count;
      if (Globals.count <= 0)
        return;
      for (int index = 0; index < Globals.text.Count; ++index)
        spriteBatch.DrawString(Fonts.SubtitleFont, Globals.text[index], Globals.positions[index], Color.Orange);
    }
  }
}
