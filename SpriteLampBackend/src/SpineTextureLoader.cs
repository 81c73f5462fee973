namespace SpriteLampBackend
{
	/// <summary>
	/// Loads a Spine atlas page straight into an OpenTK-side Texture and keeps that as the page's
	/// renderer object.
	/// </summary>
	class SpineTextureLoader : Spine.TextureLoader
	{
		public string imagePath; //since OpenTK and Spine have texture types that clash, stuff loaded through Spine is immediately converted to OpenTK textures - but we must still keep a record of where the Spine textures were loaded from

		public SpineTextureLoader()
		{
		}

		public void Load(Spine.AtlasPage page, string path)
		{
			imagePath = path;
			Texture texture = new Texture(new System.Drawing.Bitmap(path));
			page.rendererObject = texture;
			// The page size is taken from the loaded bitmap rather than from the atlas.
			page.width = texture.textureBitmap.Width;
			page.height = texture.textureBitmap.Height;
		}

		/// <summary>
		/// Does nothing; textures are not released here.
		/// </summary>
		public void Unload(object texture)
		{
		}
	}
}
