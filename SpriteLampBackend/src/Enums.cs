/*
 * Enumerations for depth-editing modes, image kinds, preview animations and shaders; each has a
 * count member equal to the number of entries before it.
 */
namespace SpriteLampBackend
{
    public enum DepthEditMode
    {
        DoNothing,
        PaintSelection,
        PaintEdges,
        RemoveEdges,
        DepthEditMode_Count
    }

    public enum ImageType
    {
        TopLight,
        BottomLight,
        LeftLight,
        RightLight,
        FrontLight,
        DiffuseMap,
        SpecMap,
        EmissiveMap,
        SilhouetteMap,
        FlowMap,
        PaletteMap,
        NormalMap,
        DepthMap,
        NormalDepthMap,
        NormalOpacityMap,
        AOMap,
        AnisotropyMap,
        IndexMap,
        /// <summary>
        /// Map_Count is 18, counting TopLight through IndexMap; the kinds after it are not counted
        /// among the maps.
        /// </summary>
        Map_Count,
        ImageSet,
        GifPreview,
        LightRender,
        Invalid
    };

    public enum AnimationType
    {
        VerticalOrbit,
        HorizontalOrbit,
        FollowCursor,
        AnimationCount
    }

    public enum ShaderEnum
    {
        StandardPhong,
        CelWithPalette,
        PhongWard,
        DepthEditing,
        PhongSpine,
        ShaderCount
    }
}
