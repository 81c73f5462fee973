/*
 * Holds the preview's light colours and three float settings, and round-trips them through a small
 * XML file: each colour as an element with R, G and B attributes, each float as element text.
 * Reading and writing use the invariant culture, so a file written under one locale parses under
 * another.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace SpriteLampBackend
{
	/// <summary>
	/// The default lighting of the preview, kept as XML in a file of its own. The defaults are the
	/// preview's own starting values.
	/// </summary>
	public class LightingSettings
	{
		/// <summary>
		/// The editor's opening light swatch shows this 200, 200, 200 value, as EditorTests checks.
		/// </summary>
		Color lightColour = Color.FromArgb(200, 200, 200);
		Color upperAmbientColour = Color.FromArgb(55, 55, 55);
		Color lowerAmbientColour = Color.FromArgb(25, 25, 25);
		Color backgroundColour = Color.Black;

		public float wrapAroundLighting = 0.0f;
		public float lightZPos = 1.0f;
		public float attentuationStrength = 0.0f;

		public LightingSettings()
		{
		}

		/// <summary>
		/// Reads the file written by WriteToXML. Without the file the defaults are kept.
		/// </summary>
		public LightingSettings(string filename)
		{
			if (!File.Exists(filename))
			{
				return;
			}
			// A file that exists must carry every element: a missing one makes the reads below
			// throw instead of keeping that default.
			XElement root = XDocument.Load(filename).Root;
			lightColour = ReadColour(root, "LightColour");
			upperAmbientColour = ReadColour(root, "UpperAmbientColour");
			lowerAmbientColour = ReadColour(root, "LowerAmbientColour");
			backgroundColour = ReadColour(root, "BackgroundColour");
			wrapAroundLighting = float.Parse(root.Element("WrapAroundLighting").Value, CultureInfo.InvariantCulture);
			lightZPos = float.Parse(root.Element("LightZPos").Value, CultureInfo.InvariantCulture);
			attentuationStrength = float.Parse(root.Element("AttenuationStrength").Value, CultureInfo.InvariantCulture);
		}

		public void WriteToXML(string filename)
		{
			// The float field is written under the element name AttenuationStrength, the name the
			// reading constructor looks up.
			XElement root = new XElement("LightingSettings",
				WriteColour("LightColour", lightColour),
				WriteColour("UpperAmbientColour", upperAmbientColour),
				WriteColour("LowerAmbientColour", lowerAmbientColour),
				WriteColour("BackgroundColour", backgroundColour),
				new XElement("WrapAroundLighting", wrapAroundLighting.ToString(CultureInfo.InvariantCulture)),
				new XElement("LightZPos", lightZPos.ToString(CultureInfo.InvariantCulture)),
				new XElement("AttenuationStrength", attentuationStrength.ToString(CultureInfo.InvariantCulture)));
			new XDocument(root).Save(filename);
		}

		static XElement WriteColour(string name, Color colour)
		{
			// Alpha is not written, so a colour read back by ReadColour comes out fully opaque,
			// since FromArgb with three values sets alpha to 255.
			return new XElement(name, new XAttribute("R", colour.R), new XAttribute("G", colour.G), new XAttribute("B", colour.B));
		}

		static Color ReadColour(XElement root, string name)
		{
			XElement element = root.Element(name);
			// The int casts read the attribute text as integers, and FromArgb throws if a value
			// lies outside 0 to 255.
			return Color.FromArgb((int)element.Attribute("R"), (int)element.Attribute("G"), (int)element.Attribute("B"));
		}

		public Color GetLightColour() { return lightColour; }
		public void SetLightColour(Color colour) { lightColour = colour; }
		public Color GetUpperAmbientColour() { return upperAmbientColour; }
		public void SetUpperAmbientColour(Color colour) { upperAmbientColour = colour; }
		public Color GetLowerAmbientColour() { return lowerAmbientColour; }
		public void SetLowerAmbientColour(Color colour) { lowerAmbientColour = colour; }
		public Color GetBackgroundColour() { return backgroundColour; }
		public void SetBackgroundColour(Color colour) { backgroundColour = colour; }
	}
}
