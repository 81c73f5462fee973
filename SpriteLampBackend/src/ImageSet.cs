namespace SpriteLampBackend
{
	/// <summary>
	/// Names the files of one image set: a base name such as "dir/Hero" and an extension such as
	/// ".png", from which every map's filename is built with its suffix ("dir/Hero_Normal.png").
	/// </summary>
	public class ImageSet
	{
		public string baseName;
		public string fileExtension;
		/// <summary>
		/// False when the chosen filename carries none of the suffixes of the SuffixSet.
		/// </summary>
		public bool wellFormed;

		public ImageSet(string filename, SuffixSet suffixes)
		{
			fileExtension = System.IO.Path.GetExtension(filename);
			string withoutExtension = filename.Substring(0, filename.Length - fileExtension.Length);
			baseName = withoutExtension;
			wellFormed = false;
			for (int i = 0; i < (int)ImageType.Map_Count; i++)
			{
				string suffix = suffixes.GetSuffix((ImageType)i);
				if (withoutExtension.EndsWith(suffix, System.StringComparison.Ordinal))
				{
					baseName = withoutExtension.Substring(0, withoutExtension.Length - suffix.Length);
					wellFormed = true;
					return;
				}
			}
		}

		public ImageSet(string baseName, string fileExtension)
		{
			this.baseName = baseName;
			this.fileExtension = fileExtension;
			wellFormed = true;
		}

		public string GetFilenameOfType(ImageType type, SuffixSet suffixes)
		{
			return baseName + suffixes.GetSuffix(type) + fileExtension;
		}

		public string GetCustomSuffix(string suffix, string extension)
		{
			return baseName + suffix + "." + extension;
		}
	}
}
