using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
	#region Cue classes

	/// <summary>
	/// Something that happens in a cut scene: it comes at fire_at and goes at remove_at, in
	/// milliseconds from the start of the scene (remove_at 0 means it stays to the end).
	/// </summary>
	public class Cue
	{
		public ulong fire_at;
		public ulong remove_at;
		public CueType type;
		public int draw_order;

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public Cue() { }

		public Cue(ulong fire_at, ulong remove_at, CueType type, int draw_order = 0)
		{
			this.fire_at = fire_at;
			this.remove_at = remove_at;
			this.type = type;
			this.draw_order = draw_order;
		}

		public virtual void Update(long milliseconds) { }

		public virtual void Draw(SpriteBatch spriteBatch) { }
	}

	/// <summary>
	/// Moves the comic's view region from one panel to the next between fire_at and remove_at.
	/// </summary>
	public class Transition : Cue
	{
		public Rectangle from;
		public Rectangle to;

		public Transition(ulong fire_at, ulong remove_at, Rectangle from, Rectangle to) : base(fire_at, remove_at, CueType.Transition)
		{
			this.from = from;
			this.to = to;
		}

		/// <summary>
		/// The region at the given time, eased at both ends when smooth_step is set, else linear.
		/// </summary>
		public Rectangle region(long milliseconds, bool smooth_step)
		{
			float amount = MathHelper.Clamp((milliseconds - (long)fire_at) / (float)(remove_at - fire_at), 0f, 1f);
			if (smooth_step)
				amount = MathHelper.SmoothStep(0f, 1f, amount);
			return new Rectangle((int)MathHelper.Lerp(from.X, to.X, amount), (int)MathHelper.Lerp(from.Y, to.Y, amount),
				(int)MathHelper.Lerp(from.Width, to.Width, amount), (int)MathHelper.Lerp(from.Height, to.Height, amount));
		}
	}

	/// <summary>
	/// Removes a graphic from the currently displayed list
	/// </summary>
	public class RemoveGraphic : Cue
	{
		string graphic_name;
		bool removed_graphic = false;

		/// <summary>
		/// Constructor - not much to say here
		/// </summary>
		/// <param name="fire_at">The time when we go down the list this cue comes from to the list of things to do.</param>
		/// <param name="graphic_name">The graphic we want to remove. It just needs the end of the name; the first displayed graphic whose name ends with it is deleted from the currently_displayed list in the cs of whoever calls it</param>
		public RemoveGraphic(ulong fire_at, string graphic_name) : base(fire_at, fire_at + 1000, CueType.RemoveGraphic, draw_order: 1)
		{
			this.graphic_name = graphic_name;
		}

		/// <summary>
		/// Does the actual removal of the graphic from the currently_displayed list.
		/// </summary>
		public void remove_graphic (CutScene cs)
		{
			if (removed_graphic) return;
			else
			{
				for (int i = 0; i < cs.currently_displayed.Count; i++)
				{
					Cue current = cs.currently_displayed[i];
					// Only Graphic cues are matched, by suffix of texture_name. The first match in
					// list order is removed, so a short suffix can hit a different graphic than
					// intended.
					if (current.type == CueType.Graphic)
					{
						Graphic g = (Graphic) current;
						if (g.texture_name.EndsWith(graphic_name))
						{
							cs.currently_displayed.Remove(g);
							removed_graphic = true;
							// Returning right after Remove keeps the loop from running on over the
							// shifted list.
							return;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Colors the screen a particular color.
	/// </summary>
	public class AColor : Cue
	{
		Color color;
		Texture2D white_dot;

		/// <summary>
		/// Constructor. Sets up stuff.
		/// </summary>
		public AColor(ulong fire_at, ulong remove_at, Color color) : base(fire_at, remove_at, CueType.CharWrapper, draw_order: 0)
		{
			this.color = color;
			white_dot = Globals.tm.find_texture("white_dot");
		}

		public override void Update(long milliseconds)
		{
			;
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			// Stretching the white texture over the viewport and tinting it gives a solid fill of
			// color, alpha included.
			spriteBatch.Draw(white_dot, Globals.viewport_rect, color);
		}
	}

	/// <summary>
	/// BUGGED. Don't use this.
	/// </summary>
	public class StartFadeOut : Cue
	{
		float fade_amount;

		/// <summary>
		/// Constructor, first way.
		/// </summary>
		/// <param name="fire_at">How long from the start of the CS we are.</param>
		public StartFadeOut(ulong fire_at) : this(fire_at, 0.03f) { }

		bool started = false;

		/// <summary>
		/// Constructor, second way
		/// </summary>
		/// <param name="fire_at">How long from the start of the CS we are.</param>
		/// <param name="fade_amount">How fast we fade to 30%.</param>
		public StartFadeOut(ulong fire_at, float fade_amount) : base(fire_at, fire_at + 2000, CueType.StartFadeOut, draw_order: 0)
		{
			this.fade_amount = fade_amount;
		}

		public override void Update(long milliseconds)
		{
			// Update runs every frame while the cue is live, so the flag makes FadeOut start only
			// once.
			if (!started) { started = true; FadeManager.FadeOut(fade_amount); }
		}
	}

	public class StartFadeIn : Cue
	{
		float fade_amount;

		/// <summary>
		/// Constructor, first way.
		/// </summary>
		/// <param name="fire_at">How long from the start of the CS we are.</param>
		public StartFadeIn(ulong fire_at) : this(fire_at, 0.03f) { }

		bool started = false;

		/// <summary>
		/// Constructor, second way
		/// </summary>
		/// <param name="fire_at">How long from the start of the CS we are.</param>
		/// <param name="fade_amount">How fast we go to 100% (per second)</param>
		public StartFadeIn(ulong fire_at, float fade_amount) : base(fire_at, fire_at + 2000, CueType.StartFadeOut, draw_order: 0)
		{
			this.fade_amount = fade_amount;
		}

		public override void Update(long milliseconds)
		{
			// Same one-shot guard as StartFadeOut.
			if (!started) { started = true; FadeManager.FadeIn(fade_amount); }
		}
	}

	/// <summary>
	/// Stores the stuff needed to play a sound.
	/// </summary>
	public class Sound : Cue
	{
		/// <summary>
		/// name of sound
		/// </summary>
		public string name;

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public Sound () : base() {; }

		/// <summary>
		/// For use within the code
		/// </summary>
		/// <param name="fire_at">when we want this cue to play.</param>
		/// <param name="name">name of sound</param>
		public Sound(ulong fire_at, string name) : base(fire_at, 0, CueType.Sound)
		{
			this.name = name;
		}
	}

	/// <summary>
	/// Calls for a change in the viewport.
	/// </summary>
	public class ViewPanel : Cue
	{
		/// <summary>
		/// Where to set the viewport - the draw region of the game
		/// by default is 1280x720.
		/// </summary>
		public Rectangle panel_region; // This corresponds to the source rectangle of the SpriteBatch class

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public ViewPanel () : base() { ; }

		/// <summary>
		/// Constructor. Constructs the cue to load the viewport at the time fire_at using the specified region.
		/// </summary>
		/// <param name="fire_at">Time in milliseconds</param>
		/// <param name="remove_at">Time in milliseconds</param>
		/// <param name="panel_region">Rectangle, indicating what to set the viewport to.</param>
		public ViewPanel(ulong fire_at, ulong remove_at, Rectangle panel_region) : base(fire_at, remove_at, CueType.ViewPanel)
		{
			this.panel_region = panel_region;
		}
	}

	/// <summary>
	/// Corresponds to the end of the cutscene.
	/// </summary>
	public class EndCue : Cue
	{
		/// <summary>
		/// Used exclusively in xml serialization. Don't use this otherwise.
		/// </summary>
		public EndCue() : base() { ; }

		/// <summary>
		/// Constructor.
		/// </summary>
		public EndCue(ulong fire_at) : base(fire_at, 0, CueType.End) { ; }
	}

	/// <summary>
	/// Gives a caption for comic strules
	/// </summary>
	public class Comic : Cue
	{
		/// <summary>
		/// Texture2D of the comic
		/// </summary>
		public Texture2D texture;
		/// <summary>
		/// x-val, used for setting how much we've scrolled.
		/// </summary>
		public int x; // The x we will set the comic to. This variable will keep
		              // track of how much it has shifted from the left, in pixels

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public Comic() : base() { ; }

		/// <summary>
		/// Constructor, takes fire_at, remove_at and the texture name.
		/// </summary>
		public Comic(ulong fire_at, ulong remove_at, string name) : base(fire_at, remove_at, CueType.Comic)
		{
			texture = Globals.tm.find_texture(name);
		}
	}

	/// <summary>
	/// Wrapper for the draw function of the Characters 
	/// </summary>
	public class CharWrapper : Cue
	{
		/// <summary>
		/// The character
		/// </summary>
		public Character character;

		/// <summary>
		/// Constructor functions of CHAR WRAPPER
		/// </summary>
		/// <param name="fire_at">When this character cue is enabled.</param>
		/// <param name="remove_at">When this character cue is removed.</param>
		/// <param name="character">The character we're going to draw.</param>
		public CharWrapper (ulong fire_at, ulong remove_at, Character character) : base(fire_at, remove_at, CueType.CharWrapper, draw_order: (int) character.draw_order)
		{
			this.character = character;
		}
		/// <summary>
		/// Draws the character
		/// </summary>
		/// <param name="spriteBatch"></param>
		public override void Draw(SpriteBatch spriteBatch)
		{
			character.Draw(spriteBatch);
		}

		public override void Update(long milliseconds)
		{
			character.Update();
		}
	}

	/// <summary>
	/// A character wrapper with which we can pan characters from one area to another
	/// </summary>
	public class MovingCharWrapper : CharWrapper
	{
		Vector2 from;
		Vector2 to;

		/// <summary>
		/// Constructor for a cue object which contains a character to be panned on the screen.
		/// </summary>
		/// <param name="fire_at">When this character cue is enabled.</param>
		/// <param name="remove_at">When this character cue is removed from the list of things to be drawn.</param>
		/// <param name="character">The character we're going to draw.</param>
		/// <param name="from">Initial position of character in instructions.</param>
		/// <param name="to">Final position of the character in instructions.</param>
		public MovingCharWrapper (ulong fire_at, ulong remove_at, Character character, Vector2 from, Vector2 to) : base (fire_at, remove_at, character)
		{
			this.from = from;
			this.to = to;

			// Places the character at from right away, so it is not drawn at its old spot before
			// the first Update.
			character.set_position(from);
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			character.Draw(spriteBatch);
		}

		public override void Update(long milliseconds)
		{
			// Progress is 0 at fire_at and 1 at remove_at. For example, with fire_at 1000,
			// remove_at 3000 and time 2000, the character is halfway, so (0,0)→(200,100) gives
			// (100,50). MathHelper.Lerp does not clamp, and remove_at must exceed fire_at or the
			// division is by zero.
			float fromCurrPos = milliseconds - (long)fire_at; // This gives positon relative to fire_at:remove_at
			float fullTimeSpan = remove_at - fire_at; // This gives us a percentage to be applied to the character's lerp from point to point

			float percentComplete = fromCurrPos / fullTimeSpan;

			Vector2 newPos = new Vector2();
			newPos.X = (int) MathHelper.Lerp(from.X, to.X, percentComplete);
			newPos.Y = (int) MathHelper.Lerp(from.Y, to.Y, percentComplete);

			character.set_position(newPos);
			character.Update();
		}
	}

	/// <summary>
	/// Contains a Texture2D and relevant information about it, including the 
	/// position and dimensions.
	/// </summary>
	public class Graphic : Cue
	{
		/// <summary>
		/// Texture2D of the graphic
		/// </summary>
		public Texture2D texture;

		/// <summary>
		/// Where we position it
		/// </summary>
		public Rectangle position;

		/// <summary>
		/// So uh the bounds of the thing probably.
		/// </summary>
		public Rectangle bound;

		/// <summary>
		/// The name of this graphic
		/// </summary>
		public string texture_name; // graphic name

		public Character character;

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public Graphic () : base() { ; }

		/// <summary>
		/// Constructor, takes fire_at, remove_at, the texture name, draw_order and the position.
		/// </summary>
		public Graphic(ulong fire_at, ulong remove_at, string texture_name, int draw_order, Vector2 position) : base(fire_at, remove_at, CueType.Graphic, draw_order: draw_order)
		{
			// store the name
			this.texture_name = texture_name;

			// so i guess we just load the bits
			texture = Globals.tm.find_texture(texture_name);

			// and then we make the rectangle
			this.position.X = (int)position.X;
			this.position.Y = (int)position.Y;

			// Drawn at the texture's natural size, with bound covering the whole texture.
			this.position.Width = texture.Bounds.Width;
			this.position.Height = texture.Bounds.Height;

			bound = new Rectangle(0, 0, this.position.Width, this.position.Height);
		}

		/// <summary>
		/// Constructor from an existing thing
		/// </summary>
		public Graphic(ulong fire_at, ulong remove_at, GameObject gameobject) : base(fire_at, remove_at, CueType.Graphic, draw_order: (int) gameobject.draw_order)
		{
			texture_name = gameobject.texture_name;
			texture = gameobject.texture;
			position = gameobject.position;
			bound = gameobject.bound;
		}

		/// <summary>
		/// Constructor from an existing room
		/// </summary>
		public Graphic(ulong fire_at, ulong remove_at, Room room) : base(fire_at, remove_at, CueType.Graphic, draw_order: 0)
		{
			texture_name = room.texture_name;
			texture = room.texture;
			// A room graphic is always stretched to the full 1280x720.
			position = new Rectangle(0, 0, 1280, 720);
			bound = room.bound;
		}
	}

	/// <summary>
	/// Contains a moving graphic we will display via a given lerp.
	/// </summary>
	public class MovingGraphic : Cue
    {
		Graphic graphic;
		Vector2 from;
		Vector2 to;

		/// <summary>
		/// Timing and draw order are copied from the graphic once, here. Later changes to the
		/// graphic's times do not carry over.
		/// </summary>
		public MovingGraphic (Graphic graphic, Vector2 from, Vector2 to) : base (graphic.fire_at, graphic.remove_at, CueType.MovingGraphic, draw_order: graphic.draw_order)
		{
			this.from = from;
			this.to = to;

			this.graphic = graphic;
		}

		public override void Update(long milliseconds)
		{
			// Same timing as MovingCharWrapper. This writes into the wrapped Graphic's position,
			// so anything else holding that Graphic sees it move too.
			float fromCurrPos = milliseconds - (long)fire_at; // This gives positon relative to fire_at:remove_at
			float fullTimeSpan = remove_at - fire_at; // This gives us a percentage to be applied to the graphic's lerp from point to point

			float percentComplete = fromCurrPos / fullTimeSpan;

			graphic.position.X = (int) MathHelper.Lerp(from.X, to.X, percentComplete);
			graphic.position.Y = (int) MathHelper.Lerp(from.Y, to.Y, percentComplete);
		}

		/// <summary>
		/// Draws the graphic
		/// </summary>
		/// <param name="spriteBatch"></param>
		public override void Draw(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(graphic.texture, graphic.position, Color.White);
		}
	}

	/// <summary>
	/// Draws all aspects of a room.
	/// </summary>
	public class RoomContents : Cue
	{
		public Room room;

		/// <summary>
		/// Main constructor, takes fire_at, remove_at and the room.
		/// </summary>
		public RoomContents(ulong fire_at, ulong remove_at, Room room) : base(fire_at, remove_at, CueType.RoomContents, draw_order: 100)
		{
			this.room = room;
		}

		/// <summary>
		/// Constructor used in game
		/// </summary>
		public RoomContents () : base(0, 1000000, CueType.RoomContents, draw_order: 100)
		{
			// Lives from 0 to 1000000 ms and captures whichever room is current at construction.
			this.room = Globals.current_room;
		}
	}

	/// <summary>
	/// Displays text.
	/// </summary>
	public class Text : Cue
	{
		/// <summary>
		/// The text we want displayed.
		/// </summary>
		public string text;

		public List<string> lines;
		public List<Vector2> pos;

		public bool uses_offset = false;

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public Text() : base() { ; }

		/// <summary>
		/// Constructor, takes fire_at, remove_at and the text.
		/// </summary>
		public Text(ulong fire_at, ulong remove_at, string text) : base(fire_at, remove_at, CueType.Text, draw_order: 1000)
		{
			this.text = text;
			this.lines = WrapText(Fonts.SubtitleFont, text);
			this.pos = set_positions(lines, Fonts.SubtitleFont);
		}

		/// <summary>
		/// The offset shifts both ends, so the duration is unchanged.
		/// </summary>
		public Text(ulong fire_at, ulong remove_at, string text, ulong offset) : this(fire_at + offset, remove_at + offset, text) { ; }

		/// <summary>
		/// Constructor used by Dialog.
		/// </summary>
		public Text (ulong fire_at, ulong remove_at, string text, bool uses_offset) : this(fire_at, remove_at, text)
		{
			this.uses_offset = uses_offset;
		}

		public static List<Vector2> set_positions (List<string> lines, SpriteFont font)
		{
			List<Vector2> result = new List<Vector2>(lines.Count);

			for (int i = 0; i < lines.Count; i++)
			{
				Vector2 vec = new Vector2();
				vec.X = (1280 - font.MeasureString(lines[i]).X) / 2;
				// Lines are centred in 1280 px and stacked upward so the last line ends at 648.
				// For example, 3 lines 30 px high land at Y 558, 588 and 618.
				vec.Y = 648 - (font.MeasureString(lines[i]).Y * (lines.Count - i)); // 648 makes it one line above the bottom
				result.Add(vec);
			}

			return result;
		}

		/// <summary>
		/// Just a function that wraps text into a list of strings. Best to go with it.
		/// </summary>
		public static List<string> WrapText(SpriteFont font, string text)
		{

			List<string> lines = new List<string>();

			// Split the string into an array of words
			var words = text.Split(' ');

			// current line accumulation
			string currLine = "";

			// The screen space we have to draw on. We will wrap what's written according to this.
			int max_screen_width = 1210 - 146;

			foreach (var word in words)
			{
				if (font.MeasureString(currLine + " " + word).X > max_screen_width) // if the total width of the line is greater than the space we have to work with...
				{
					lines.Add(currLine); // add the current line to our final list
					currLine = word; // and start a new line with this word
				} 
				else
				{
					currLine = currLine + " " + word; // otherwise put it out in da line
				}
			}

			if (!string.IsNullOrEmpty(currLine))
				lines.Add(currLine);

			return lines;
		}
	}

	/// <summary>
	/// Text used in the credits.
	/// </summary>
	public class CreditText : Cue
	{
		public List<string> text;
		public List<Vector2> positions;

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public CreditText () : base() { ; }

		public CreditText(ulong fire_at, ulong remove_at, List<string> text) : base(fire_at, remove_at, CueType.CreditText, draw_order: 1000)
		{
			int count = text.Count;
			this.text = new List<string>(count);
			positions = new List<Vector2>(count);

			// The strings are copied into a new list, so later changes to the caller's list do not
			// affect this cue.
			foreach (string s in text) { this.text.Add(s);  }

			// Calculate stuff.
			// Center y = 360
			int height_of_all_text = (int) (Fonts.MenuFont.MeasureString(text[0]).Y * count);

			// top of our text is 360 - height_of_all_text / 2.
			int top = (720 - height_of_all_text) / 2;
			int next_line = top;

			for (int i = 0; i < count; i++)
			{
				string curr = text[i];
				int curr_x;

				curr_x = (int) ((1280 - Fonts.MenuFont.MeasureString(curr).X) / 2);
				positions.Add(new Vector2(curr_x, next_line));
				next_line += (int) Fonts.MenuFont.MeasureString(curr).Y;
			}
		}
	}

	/// <summary>
	/// All sorts of fade stuff.
	/// </summary>
	public class Fade : Cue
	{
		ulong halfway_point;
		/// <summary>
		/// A value between 0.0f and 1.0f
		/// </summary>
		public float alpha_val = 0.0f;

		/// <summary>
		/// Default constructor, ONLY needed for xml deserialization. Don't use this otherwise
		/// </summary>
		public Fade () : base() { ; }

        /// <summary>
        /// Constructor, takes fire_at and remove_at.
        /// </summary>
        public Fade(ulong fire_at, ulong remove_at) : base(fire_at, remove_at, CueType.Fade, draw_order: 2000)
        {
			// Integer division rounds down, so 0..999 gives a midpoint of 499.
			halfway_point = (fire_at + remove_at) / 2;
        }

		/// <summary>
		/// Calculates the value and sets it to alpha.
		/// </summary>
		/// <param name="time"></param>
		public void Update (double time)
		{
			// first half - fade out. second half - fade in.
			// both half times include the start time and the end time.
			if (time < halfway_point)
			{
				// The first half rises from 0 to 1 and the second half falls back to 0. For
				// example, with fire_at 0 and remove_at 1000, the midpoint is 500 and alpha is 0.5
				// at both 250 and 750.
				alpha_val = MathHelper.Lerp(0.0f, 1.0f, ((float) time - fire_at) / (halfway_point - fire_at));
			}
			else
			{
				alpha_val = MathHelper.Lerp(1.0f, 0.0f, ((float) time - halfway_point) / (remove_at - halfway_point));
			}
		}
	}

	public class SoundAndText : Cue
	{
		Sound sound;

		/// <summary>
		/// A wrapper class that calls for text and a sound, hence SoundText
		/// </summary>
		public SoundAndText () : this(0) { ; }

		List<Text> text_cues = new List<Text> (10);
		List<Graphic> graphic_cues = new List<Graphic> (10);
		List<CharWrapper> character_cues = new List<CharWrapper> (10);

		public SoundAndText(ulong fire_at) : base(fire_at, 0, CueType.SoundAndText, draw_order: 50)
		{
		}

		public void add_character (CharWrapper c)
		{
			// Child times are given relative to this cue and are shifted by fire_at when added.
			// Adding the same cue twice shifts it twice.
			c.fire_at += fire_at;
			c.remove_at += fire_at;
			character_cues.Add(c);
		}

		public void add_graphic (Graphic g)
		{
			g.fire_at += fire_at;
			g.remove_at += fire_at;
			graphic_cues.Add(g);
		}

		/// <summary>
		/// add_sound moves this cue's own fire_at to the sound's absolute time, so cues added after
		/// it are offset from the sound's start while cues added before it were offset from the old
		/// fire_at. For example, with fire_at 1000 and a sound at 500, the sound and this cue both
		/// move to 1500, and a text added next at 0 starts at 1500.
		/// </summary>
		public void add_sound (Sound sound)
		{
			sound.fire_at += fire_at;
			this.fire_at = sound.fire_at;
			this.sound = sound;
		}

		public void add_text (Text text)
		{
			text.fire_at += fire_at;
			text.remove_at += fire_at;
			text_cues.Add(text);
		}

		public void Clear ()
		{
			sound = null;
			text_cues.Clear();
			graphic_cues.Clear();
			character_cues.Clear();
		}

		public void fill (List<Cue> currently_displayed, List<Cue> still_to_come)
		{
			// Cues at time 0 go straight into currently_displayed and all others into still_to_come.
			// add_sound must have run since construction or the last Clear, because Clear sets sound
			// to null.
			if (sound.fire_at == 0) currently_displayed.Add(sound); else still_to_come.Add(sound);

			foreach (Text t in text_cues)
			{
				if (t.fire_at == 0) currently_displayed.Add(t); else still_to_come.Add(t);
			}

			foreach (Graphic g in graphic_cues)
			{
				if (g.fire_at == 0) currently_displayed.Add(g); else still_to_come.Add(g);
			}

			foreach (CharWrapper c in character_cues)
			{
				if (c.fire_at == 0) currently_displayed.Add(c); else still_to_come.Add(c);
			}
		}
	}

	public class FaceAnimation : Cue
	{
		/// <summary>
		/// Where we want it to go.
		/// </summary>
		Vector2 position;
		/// <summary>
		/// How fast you go.
		/// </summary>
		float frames_per_second;

		/// <summary>
		/// Timeline of all frames.
		/// </summary>
		List<Graphic> timeline = new List<Graphic> (100);
		/// <summary>
		/// The texture names themselves
		/// </summary>
		List<string> frames = new List<string>(15);
		/// <summary>
		/// Time at which the next frame added to the timeline starts.
		/// </summary>
		ulong offset = 0;

		/// <summary>
		/// Default constructor, only needed for serialization.
		/// </summary>
		public FaceAnimation() : base() { ; }

		/// <summary>
		/// Constructor, first way
		/// </summary>
		public FaceAnimation(ulong fire_at, ulong remove_at, int draw_order, Vector2 position) : this(fire_at, remove_at,
			draw_order, position, 24)
		{
			this.position = position;
		}

		/// <summary>
		/// Constructor, second way
		/// </summary>
		public FaceAnimation(ulong fire_at, ulong remove_at, int draw_order, Vector2 position, float frames_per_second) : base(fire_at, remove_at, CueType.FaceAnimation, draw_order)
		{
			this.position = position;
			this.frames_per_second = frames_per_second;
		}

		/// <summary>
		/// Adds a frame to the end of the timeline.
		/// </summary>
		/// <param name="num">Number of the frame, starting at 1.</param>
		/// <param name="remove_at">How long the frame is shown, in milliseconds.</param>
		public void add_graphic(int num, ulong remove_at)
		{
			// num is 1-based into frames, so add_frame must have supplied at least num textures.
			// Frames are laid end to end. For example, add_graphic(1, 100) then add_graphic(2, 50)
			// gives [0,100) and [100,150).
			Graphic g = new Graphic(offset, offset + remove_at, frames[num - 1], draw_order, position);
			timeline.Add(g);
			offset += remove_at; // increment by the amount of time spent on this frame
		}

		public void add_graphic_frames(int num, int frame_count)
		{
			// At 24 fps one frame is 1000/24 ≈ 41.67 ms, so a hold of 3 frames is 125 ms. The cast
			// to ulong truncates, so long timelines run up to 1 ms per entry short. A hold that
			// truncates to 0 would never advance the loops that call this.
			float time = 1000 / frames_per_second; // time in milliseconds between frames
			float total_frame_time = frame_count * time; // time spent on this frame
			add_graphic(num, (ulong)total_frame_time);
		}

		/// <summary>
		/// Add a blank
		/// </summary>
		public void add_blank(ulong remove_at)
		{
			add_graphic(1, remove_at);
		}

		/// <summary>
		/// Add a blank lasting from fire_at to remove_at.
		/// </summary>
		public void add_blank(ulong fire_at, ulong remove_at)
		{
			// Frame 1 doubles as the blank face.
			add_blank(remove_at - fire_at);
		}

		public void create_r_angel_mouth(ulong fire_at, ulong remove_at)
		{
			ulong time = fire_at;
			// This replaces the shared Globals.random with a fresh clock-seeded instance on every
			// call.
			Globals.random = new Random();
			while (time < remove_at)
			{
				// c is the hold length in frames, weighted out of 290: 2 frames 200 times, 3
				// frames 50 times, and 1, 4, 5 and 6 frames 10 times each. d is the mouth frame
				// and is uniform, so frames must hold at least 8 textures here, 9 for the doorman
				// and 12 for the random shapes.
				int count = Globals.random.Next(290);
				int c;
				if (count < 10) c = 1;
				else if (count < 210) c = 2;
				else if (count < 260) c = 3;
				else if (count < 270) c = 4;
				else if (count < 280) c = 5;
				else c = 6;

				count = Globals.random.Next(80);
				int d;
				if (count < 10) d = 1;
				else if (count < 20) d = 2;
				else if (count < 30) d = 3;
				else if (count < 40) d = 4;
				else if (count < 50) d = 5;
				else if (count < 60) d = 6;
				else if (count < 70) d = 7;
				else d = 8;

				add_graphic_frames(d, c);
				// The loop stops once the last frame ends at or after remove_at, so the mouth can
				// run past remove_at by up to one hold. Timeline ends are counted from offset, not
				// from the fire_at passed in.
				time = timeline[timeline.Count - 1].remove_at;
			}
		}

		public void create_random_doorman_mouth(ulong fire_at, ulong remove_at)
		{
			ulong time = fire_at;
			Globals.random = new Random();
			while (time < remove_at)
			{
				int count = Globals.random.Next(290);
				int c;
				if (count < 10) c = 1;
				else if (count < 210) c = 2;
				else if (count < 260) c = 3;
				else if (count < 270) c = 4;
				else if (count < 280) c = 5;
				else c = 6;

				count = Globals.random.Next(90);
				int d;
				if (count < 10) d = 1;
				else if (count < 20) d = 2;
				else if (count < 30) d = 3;
				else if (count < 40) d = 4;
				else if (count < 50) d = 5;
				else if (count < 60) d = 6;
				else if (count < 70) d = 7;
				else if (count < 80) d = 8;
				else d = 9;

				add_graphic_frames(d, c);
				time = timeline[timeline.Count - 1].remove_at;
			}
		}

		public void create_random_mouth_shapes(ulong fire_at, ulong remove_at)
		{
			ulong time = fire_at;
			Globals.random = new Random();
			while (time < remove_at)
			{
				int count = Globals.random.Next(290);
				int c;
				if (count < 10) c = 1;
				else if (count < 210) c = 2;
				else if (count < 260) c = 3;
				else if (count < 270) c = 4;
				else if (count < 280) c = 5;
				else c = 6;

				count = Globals.random.Next(120);
				int d;
				if (count < 10) d = 1;
				else if (count < 20) d = 2;
				else if (count < 30) d = 3;
				else if (count < 40) d = 4;
				else if (count < 50) d = 5;
				else if (count < 60) d = 6;
				else if (count < 70) d = 7;
				else if (count < 80) d = 8;
				else if (count < 90) d = 9;
				else if (count < 100) d = 10;
				else if (count < 110) d = 11;
				else d = 12;

				add_graphic_frames(d, c);
				time = timeline[timeline.Count - 1].remove_at;
			}
		}

		public List<string> get_syllables (string word)
		{
			List<string> l = new List<string>(3);

			bool last_syllable = false;

			word = word.ToLower();

			int i = 0;
			foreach (char c in word)
			{
				i++;
				if (c == 'a' || c == 'e' || c == 'i' || c == 'o' || c == 'u' || c == 'y')
				{
					if (last_syllable) continue;
					if (c == 'e' && i == word.Length) continue;
					last_syllable = true;
					l.Add(c.ToString());
				}
				else last_syllable = false;
			}

			return l;
		}

		/// <summary>
		/// Adds a frame to the animation frames list
		/// </summary>
		public void add_frame(int num, string texture_name)
		{
			// A frame's number is its place in the add order, starting at 1, which is what
			// add_graphic's num indexes.
			frames.Add(texture_name);
		}

		/// <summary>
		/// Shifts through frames.
		/// </summary>
		/// <param name="milliseconds"></param>
		public override void Update(long milliseconds)
		{
			// Timeline times are relative to fire_at. Frames whose end has passed are dropped from
			// the front, and Draw always shows timeline[0]. The last remaining frame is never
			// dropped, so it stays on screen until the cue itself is removed.
			milliseconds -= (long)fire_at;
			if (timeline.Count == 1) return;
			for (int i = 0; i < timeline.Count - 1; i++)
			{
				Graphic g = timeline[i];
				if (milliseconds <= (long)g.remove_at) return; else timeline.RemoveAt(i--);
			}
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			if (timeline.Count > 0) spriteBatch.Draw(timeline[0].texture, position, Color.White);
		}
	}

	/// <summary>
	/// Animation cue.
	/// </summary>
	public class Animation : Cue
	{
		public AnimatedGameObject animated_go;

		public Animation () : base()
		{ ; }

		public Animation(ulong fire_at, ulong remove_at, AnimatedGameObject animated_go) : base(fire_at, remove_at, CueType.Animation, (int)animated_go.draw_order)
		{
			this.animated_go = animated_go;
		}
		
		public override void Update(long milliseconds)
		{
			animated_go.Update();
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			animated_go.Draw(spriteBatch);
		}
	}

	/// <summary>
	/// Clocked animation cue.
	/// </summary>
	public class AnimationSheet : Cue
	{
		Rectangle bound;
		Rectangle current_bound;
		int frame_rate;
		int frame_num = 1;

		Rectangle position;
		string sheetname;

		Texture2D sheet;

		int column_count;

		public AnimationSheet(ulong fire_at, ulong remove_at, Rectangle bound, int frame_rate, Point position, string sheetname, int draw_order) : base(fire_at, remove_at, CueType.AnimationSheet, draw_order: draw_order)
		{
			this.bound = bound;
			current_bound = bound;
			this.frame_rate = frame_rate;
			this.sheetname = sheetname;

			this.position = new Rectangle(position.X, position.Y, bound.Width, bound.Height);
		}

		public override void Update(long milliseconds)
		{
			milliseconds -= (long)fire_at;

			float sec = milliseconds / 1000f;
			// Frame = elapsed seconds × frame_rate, clamped to 1..975. For example, 2500 ms after
			// fire_at at rate 24 gives frame 60, drawn from the sheet name followed by "0060".
			frame_num = (int)(sec * frame_rate);

			if (frame_num < 1)
			{
				frame_num = 1;
			}
			else if (frame_num > 975)
			{
				frame_num = 975;
			}
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(Globals.tm.find_texture(sheetname + frame_num.ToString("0000")), position, Color.White);
		}
	}

	#endregion
}
