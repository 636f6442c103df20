/*
 * Serves as the base sprite. It loads its texture by name through Globals.tm at construction,
 * keeps a source rectangle (bound) and a destination rectangle (position), and draws the bound
 * region of the texture into position. CompareTo orders objects by draw_order so that lists of
 * them can be sorted. Update does nothing unless a subclass overrides it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace SOLRETIA
{
    public class GameObject : IComparable
    {
        public Rectangle bound;
        public Rectangle position;
        public float draw_order;
        public Texture2D texture;
        public String texture_name;
        public GameObject( String texture_name, Rectangle bound, Point position, float draw_order )
        {
            this.texture_name = texture_name;
            this.draw_order = draw_order;
            texture = Globals.tm.find_texture(texture_name);

            this.position = new Rectangle();
            this.position.X = position.X;
            this.position.Y = position.Y;
            
            // An empty bound means the whole texture is used: the source rectangle stays at X=0,
            // Y=0 with the texture's size, and the destination gets the same size. Otherwise the
            // destination copies the bound's width and height, so the sprite is drawn unscaled
            // either way.
            if( bound == Rectangle.Empty )
            {
                this.bound.Width = texture.Width;
                this.bound.Height = texture.Height;
                this.position.Width = texture.Width;
                this.position.Height = texture.Height;
            }        
            else
            {
                this.bound = bound;
                this.position.Width = bound.Width;
                this.position.Height = bound.Height;
            }
        }

        #region IComparable Members

        /// <summary>
        /// Lower draw_order sorts first. The cast throws for any object that is not a GameObject.
        /// </summary>
        public int CompareTo(object obj)
        {
            GameObject o = (GameObject)obj;
            if (draw_order == o.draw_order)
                return 0;
            else if (o.draw_order > draw_order)
                return -1;
            return 1;
        }

        #endregion

        public virtual void Update()
        {

        }
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, bound, Color.White);
        }

        /// <summary>
        /// The texture is fetched again only after it has been disposed, and texture_name is kept
        /// so it can be looked up once more.
        /// </summary>
        public void reload_texture()
        {
            if (texture.IsDisposed)
            {
                texture = Globals.tm.find_texture(texture_name);
            }
        }
    }
}
