/*
 * Maps each ImageType to a fixed suffix string kept in a static array sized by
 * ImageType.Map_Count.
 */
namespace SpriteLampBackend
{
    public class SuffixSet
    {
        /// <summary>
        /// Shared by all instances and filled by the constructor; each construction writes the same
        /// values again, and until the first instance is created every slot is null.
        /// </summary>
        static string[] suffixes = new string[(int)ImageType.Map_Count];
        public SuffixSet() {
            suffixes[(int)ImageType.TopLight] = "_Top";
            suffixes[(int)ImageType.BottomLight] = "_Bottom";
            suffixes[(int)ImageType.LeftLight] = "_Left";
            suffixes[(int)ImageType.RightLight] = "_Right";
            suffixes[(int)ImageType.FrontLight] = "_Front";
            suffixes[(int)ImageType.DiffuseMap] = "_Diffuse";
            suffixes[(int)ImageType.SpecMap] = "_Specular";
            suffixes[(int)ImageType.NormalMap] = "_Normal";
            suffixes[(int)ImageType.DepthMap] = "_Depth";
            suffixes[(int)ImageType.NormalDepthMap] = "_NormalDepth";
            suffixes[(int)ImageType.NormalOpacityMap] = "_NormalOpacity";
            suffixes[(int)ImageType.EmissiveMap] = "_Emissive";
            suffixes[(int)ImageType.AOMap] = "_AO";
            suffixes[(int)ImageType.SilhouetteMap] = "_Silhouette";
            suffixes[(int)ImageType.FlowMap] = "_Flow";
            suffixes[(int)ImageType.AnisotropyMap] = "_Aniso";
            suffixes[(int)ImageType.PaletteMap] = "_Palette";
            suffixes[(int)ImageType.IndexMap] = "_Index";

        }
        public string GetSuffix(ImageType suffixType) {
            // The index is the ImageType value; a value at or past Map_Count throws, and a slot
            // never set returns null.
            return suffixes[(int)suffixType];
        }
    }
}
