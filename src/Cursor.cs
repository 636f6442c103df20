/*
 * Tracks the on-screen pointer as a rectangle, a mode and the texture drawn for that mode.
 * Assigning cursor_type resizes position to match that mode's texture and picks the rotation and
 * flip. Draw then switches on the same mode to render it. The constructor looks up the four
 * textures by name once through Globals.tm. Item mode uses the texture of the item field instead,
 * so item must be assigned before the type is set to item.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Xml.Serialization;

namespace SOLRETIA
{
	public class Cursor
	{
        /// <summary>
        /// When XmlSerializer writes this enum as a root element, the element is named CursorType.
        /// </summary>
        [XmlRoot(ElementName = "CursorType")]
        public enum Type
        {
            /// <summary>
            /// grab is the first value (0), so a Cursor whose type was never assigned behaves as
            /// grab.
            /// </summary>
            grab, look, talk, go, go_left, go_right, exit, item
        }
		
		public Item item;
		public Rectangle position;
		public Rectangle previous_position;

        /// <summary>
        /// Angle in radians, read only by the go_left and go_right draw calls.
        /// </summary>
        private float rotation;
        /// <summary>
        /// Flip applied by the go_left, go_right and exit draw calls; the other modes draw without
        /// it.
        /// </summary>
        private SpriteEffects se;
		
		private Cursor.Type _cursor_type;
		public Cursor.Type cursor_type 
		{
			// Each branch copies the width and height of the texture that Draw will use into
			// position. The top-left corner is kept, so changing mode never moves the cursor.
			set {
				_cursor_type = value;
				if (value == Cursor.Type.go) {
					position.Width = go.Width;
					position.Height = go.Height;
                    se = SpriteEffects.None;
                    rotation = 0f;
				}
                else if (value == Cursor.Type.go_left)
                {
                    position.Width = go.Width;
                    position.Height = go.Height;
                    se = SpriteEffects.None;
                    // A quarter turn, opposite in direction to go_right, so a single go texture
                    // serves for both sideways arrows.
                    rotation = -MathHelper.PiOver2;
                }
                else if (value == Cursor.Type.go_right)
                {
                    position.Width = go.Width;
                    position.Height = go.Height;
                    se = SpriteEffects.None;
                    rotation = MathHelper.PiOver2;
                }
				else if (value == Cursor.Type.talk) {
					position.Width = talk.Width;
					position.Height = talk.Height;
                    se = SpriteEffects.None;
                    rotation = 0f;
				}
				else if (value == Cursor.Type.look) {
					position.Width = look.Width;
					position.Height = look.Height;
                    se = SpriteEffects.None;
                    rotation = 0f;
				}
				else if (value == Cursor.Type.grab) {
					position.Width = grab.Width;
					position.Height = grab.Height;
                    se = SpriteEffects.None;
                    rotation = 0f;
				}
                else if (value == Cursor.Type.exit)
                {
					// Exit has no texture of its own; it reuses go at go's size, flipped
					// vertically.
					position.Width = go.Width;
					position.Height = go.Height;
                    se = SpriteEffects.FlipVertically;
				    rotation = 0f;
                }
                else if (value == Cursor.Type.item)
                {
                    // Reads item.texture, so a null item throws here; the size follows whatever
                    // texture the held item has.
                    position.Width = item.texture.Bounds.Width;
                    position.Height = item.texture.Bounds.Height;
                    se = SpriteEffects.None;
                    rotation = 0f;
                }
	
			}
			get { return this._cursor_type;	}
		}

        public Texture2D go;
        public Texture2D look;
        public Texture2D grab;
        public Texture2D talk;
		
		public Cursor()
        {
			TextureManager tm = Globals.tm;
			this.go = tm.find_texture("go");
			this.look = tm.find_texture("look");
			this.grab = tm.find_texture("grab");
			this.talk = tm.find_texture("talk");
			
			// Starts at grab size (the default type), top-left at the screen centre (640, 360).
			this.position.Width = this.grab.Width;
			this.position.Height = this.grab.Height;
            this.position.X = 1280 / 2;
            this.position.Y = 720 / 2;
		}
		
		public void Draw(SpriteBatch spriteBatch) {
			// Go, look, grab, talk and item stretch their texture into position with no rotation.
			// Only go_left, go_right and exit use the longer overload.
			switch (cursor_type) {
				case Cursor.Type.go:
					spriteBatch.Draw(go, position, Color.White);
					break;

                case Cursor.Type.go_left:
					// With a destination rectangle, the origin is given in source-texture pixels
					// and placed at position's top-left. Because the origin is the texture's
					// centre, the arrow spins about its middle and is drawn centred on position.X,
					// position.Y rather than hanging below and to the right of it.
					spriteBatch.Draw(go, position, go.Bounds, Color.White, 
                                     rotation, 
                                     new Vector2(go.Bounds.Center.X, go.Bounds.Center.Y), 
                                     se, 0f);
					break;
                case Cursor.Type.go_right:
					spriteBatch.Draw(go, position, go.Bounds, Color.White, 
                                     rotation, 
                                     new Vector2(go.Bounds.Center.X, go.Bounds.Center.Y), 
                                     se, 0f);
					break;

				case Cursor.Type.look:
					spriteBatch.Draw(look, this.position, Color.White);
					break;
				case Cursor.Type.grab:
					spriteBatch.Draw(grab, this.position, Color.White);
					break;
				case Cursor.Type.talk:
					spriteBatch.Draw(talk, this.position, Color.White);
					break;
                case Cursor.Type.exit:
					// Rotation 0 and a zero origin keep exit in the same place as go; only the
					// vertical flip differs.
					spriteBatch.Draw(go, this.position, go.Bounds, Color.White, 0f, Vector2.Zero, se, 0f);
					break;
                case Cursor.Type.item:
                    spriteBatch.Draw(item.texture, position, Color.White);
                    break;
			}
		}
	}
}
