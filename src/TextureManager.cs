using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SOLRETIA
{
    /// <summary>
    /// Loads textures by name through its own ContentManager and keeps them. What was loaded
    /// before the first unload (the start-up textures: cursor, fades, menus) is kept for good;
    /// unload_textures drops what each chapter loaded after it.
    /// </summary>
    public class TextureManager
    {
        ContentManager start_up_content;
        ContentManager Content;
        Dictionary<string, Texture2D> start_up_textures = new Dictionary<string, Texture2D>();
        Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

        public TextureManager(ContentManager Content)
        {
            this.Content = new ContentManager(Content.ServiceProvider, Content.RootDirectory);
        }

        /// <summary>
        /// Throws ContentLoadException for a name that is not in the content.
        /// </summary>
        public Texture2D find_texture(string name)
        {
            Texture2D texture;
            if (start_up_textures.TryGetValue(name, out texture) || textures.TryGetValue(name, out texture))
                return texture;
            texture = Content.Load<Texture2D>(name);
            textures.Add(name, texture);
            return texture;
        }

        public void unload_textures()
        {
            if (start_up_content == null)
            {
                start_up_content = Content;
                start_up_textures = textures;
                Content = new ContentManager(Content.ServiceProvider, Content.RootDirectory);
            }
            else
                Content.Unload();
            textures = new Dictionary<string, Texture2D>();
        }
    }
}
