namespace SpriteLampBackend
{
    public class SuffixSet
    {
        /// <summary>
        /// Static, so every instance shares one table; the constructor fills it again each time it
        /// runs.
        /// </summary>
        static string[] suffixes = new string[18];
        public SuffixSet() {
            suffixes[0] = "_Top";
            suffixes[1] = "_Bottom";
            suffixes[2] = "_Left";
            suffixes[3] = "_Right";
            suffixes[4] = "_Front";
            suffixes[5] = "_Diffuse";
            suffixes[6] = "_Specular";
            suffixes[11] = "_Normal";
            suffixes[12] = "_Depth";
            suffixes[13] = "_NormalDepth";
            suffixes[14] = "_NormalOpacity";
            suffixes[7] = "_Emissive";
            suffixes[15] = "_AO";
            suffixes[8] = "_Silhouette";
            suffixes[9] = "_Flow";
            suffixes[16] = "_Aniso";
            suffixes[10] = "_Palette";
            suffixes[17] = "_Index";

        }
        public string GetSuffix(ImageType suffixType) {
            // The index is the ImageType value, so each slot must match its enum member; a value
            // outside 0 to 17 throws, and a slot never set returns null.
            return suffixes[(int)suffixType];
        }
    }
}
