/*
 * Holds a sprite's maps, one slot per ImageType, and derives maps from one another on the CPU:
 * normals from directional lighting images, depth from normals, ambient occlusion from depth,
 * anisotropy from a flow map, and palette and index maps from the diffuse map. Each slot stores a
 * Texture plus a flag telling a real map from a blank default. ComputeBestDimensions picks the
 * working width and height from the first real map among normal, left light, right light, depth
 * and AO. Normals and depths live in per-mip 2-D arrays sized by InitialiseArrays, and their
 * generators write results back through SetTexture. Progress goes to the log, and missing inputs
 * are reported through the optional message-box delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace SpriteLampBackend
{
    /// <summary>
    /// One instance owns every map slot. The generators check their inputs in order: depth needs
    /// normal arrays, and ambient occlusion needs depth arrays.
    /// </summary>
    public class ImageProcessor
    {
        /// <summary>
        /// Indexed by (int)ImageType. Only values below Map_Count have a slot, and a slot is null
        /// until something is loaded, defaulted or set.
        /// </summary>
        private Texture[] textures = new Texture[(int)ImageType.Map_Count];
        /// <summary>
        /// True once a slot holds a loaded or generated map, and false for blank defaults and unset
        /// slots. Generators use it to tell real inputs from placeholders.
        /// </summary>
        private bool[] hasNonDefaultTexture = new bool[(int)ImageType.Map_Count];
        /// <summary>
        /// Working size of every per-pixel array, set by ComputeBestDimensions. It is 0×0 when none
        /// of the sizing maps is real.
        /// </summary>
        public int width, height;

        /// <summary>
        /// Number of levels in normalArrays and depthArrays, as counted by ComputeMipCount.
        /// </summary>
        private int mipCount;
        /// <summary>
        /// Indexed as normalArrays[mip][x, y]. Level 0 is full size and each further level halves
        /// both sides.
        /// </summary>
        private Vector3[][,] normalArrays;
        public float lowerDepthMipMultiplier;
        /// <summary>
        /// Same layout as normalArrays. Level 0 holds the working depth; coarser levels serve as
        /// scratch space during depth generation.
        /// </summary>
        public float[][,] depthArrays;
        /// <summary>
        /// One doubled-angle orientation vector per flow-map pixel, built by
        /// PopulateAnisotropyArray and smoothed by ExpandAnisotropyArray.
        /// </summary>
        private Vector2[,] anisotropyArray;
        /// <summary>
        /// Created in the constructor, so every method can log from the start.
        /// </summary>
        public LogOutput log;
        /// <summary>
        /// Null until a depth map is loaded, created or generated. Its edge array can cut depth
        /// links in RefineDepthFromNormal.
        /// </summary>
        public DepthEditor depthEditor;
        /// <summary>
        /// Range of level-0 depth at the last depth-map read or write, used to map raw depths to
        /// 0–255.
        /// </summary>
        public float minGeneratedDepth, maxGeneratedDepth, depthRange;
        /// <summary>
        /// Optional. Every user checks it for null before reporting a missing input.
        /// </summary>
        public ShowMessageBox showMessageBox;
        /// <summary>
        /// Reset to false whenever InitialiseDepthEditor installs a new editor.
        /// </summary>
        public bool hasDepthBeenEdited;

        /// <summary>
        /// type must be below Map_Count, because the flag array has no slot beyond it.
        /// </summary>
        public bool HasNonDefaultImage(ImageType type)
        {
            return hasNonDefaultTexture[(int)type];
        }

        public ImageProcessor(ShowMessageBox showMessageBox)
        {
            // Enum.GetValues also yields Map_Count and anything after it. Those are skipped
            // because they would index past the end of both arrays.
            foreach (ImageType type in Enum.GetValues(typeof(ImageType)))
            {
                if (type >= ImageType.Map_Count)
                {
                    continue;
                }
                textures[(int)type] = null;
                hasNonDefaultTexture[(int)type] = false;
            }
            // Depth starts with a 0–1 range, so depthRange is not 0 before any depth map exists.
            minGeneratedDepth = 0;
            maxGeneratedDepth = 1;
            depthRange = 1;
            this.showMessageBox = showMessageBox;
            hasDepthBeenEdited = false;
            log = new LogOutput();
        }

        /// <summary>
        /// Does nothing while the slot is null, so it can be called for every map type before all
        /// of them are loaded.
        /// </summary>
        public void BindTextureOfType(ImageType type, TextureUnit textureUnit, string variableName, int shader)
        {
            if (textures[(int)type] != null)
            {
                textures[(int)type].BindTexture(textureUnit, variableName, shader);
            }
        }

        /// <summary>
        /// The slot must already hold a texture. For a null slot, the member access throws
        /// NullReferenceException.
        /// </summary>
        public Bitmap GetBitmapOfType(ImageType type)
        {
            return textures[(int)type].textureBitmap;
        }

        /// <summary>
        /// Loads a file into a slot, then refreshes whatever depends on it. Normal and depth maps
        /// are unpacked into the arrays, and a palette gets edge clamping. The working size is
        /// recomputed last so that it sees the new flag.
        /// </summary>
        public void LoadImage(ImageType type, String filename, bool flipY)
        {
            try
            {
                Bitmap bmp = new Bitmap(filename);
                // The copy lets the bitmap outlive the file-backed one, which is then let go of so
                // the file is not held. A failed load falls back to the blank default, with the
                // non-default flag false.
                textures[(int)type] = new Texture(new Bitmap(bmp)); 
                bmp.Dispose();
                hasNonDefaultTexture[(int)type] = true;
            }
            catch
            {
                LoadDefaultImage(type);
            }
            // The flag check skips unpacking when the load failed and a blank default took the
            // slot.
            if (type == ImageType.NormalMap && hasNonDefaultTexture[(int)ImageType.NormalMap] == true)
            {
                PopulateNormalArrayFromMap(flipY);
            }
            if (type == ImageType.DepthMap && hasNonDefaultTexture[(int)ImageType.DepthMap] == true)
            {
                PopulateDepthArrayFromMap();
            }
            if (type == ImageType.PaletteMap)
            {
                // Only a texture uploaded to OpenGL has an id to bind. ClampToEdge stops samples
                // at the palette's borders from wrapping round to the opposite side.
                if (textures[(int)ImageType.PaletteMap].glTexture)
                {
                    GL.BindTexture(TextureTarget.Texture2D, textures[(int)ImageType.PaletteMap].textureID);
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
                }
            }
            ComputeBestDimensions();
        }

        /// <summary>
        /// Fills a slot with a blank image from the BlankTextures folder, resolved against the
        /// current working directory, and marks it as default. Diffuse and AO get white, the normal
        /// map gets flat blue, and every other type, listed or not, gets black.
        /// </summary>
        public void LoadDefaultImage(ImageType type)
        {
            Bitmap bmp;
            switch (type)
            {
                case ImageType.DiffuseMap:
                case ImageType.AOMap:
                    bmp = new Bitmap("BlankTextures/White.png");
                    break;
                case ImageType.NormalMap:
                    bmp = new Bitmap("BlankTextures/NormalBlue.png");
                    break;
                case ImageType.SpecMap:
                case ImageType.EmissiveMap:
                case ImageType.DepthMap:
                case ImageType.TopLight:
                case ImageType.BottomLight:
                case ImageType.LeftLight:
                case ImageType.RightLight:
                case ImageType.FrontLight:
                default:
                    bmp = new Bitmap("BlankTextures/Black.png");
                    break;
            }
            textures[(int)type] = new Texture(bmp);
            hasNonDefaultTexture[(int)type] = false;
        }

        /// <summary>
        /// Gives the depth slot an all-black image at the working size, unless a real depth map is
        /// already there. The black map is flagged as real, so later calls return early. It is then
        /// unpacked into all-zero depths and a depth editor is set up for it.
        /// </summary>
        public void CreateEmptyDepthMapIfNeeded()
        {
            ComputeBestDimensions();
            if (hasNonDefaultTexture[(int)ImageType.DepthMap] == true) { return; }
            Bitmap tempBackMap = new Bitmap(width, height);
            for (int x=0; x<width; x++)
            {
                for (int y=0; y<height; y++)
                {
                    tempBackMap.SetPixel(x, y, Color.Black);
                }
            }
            textures[(int)ImageType.DepthMap] = new Texture(tempBackMap);
            hasNonDefaultTexture[(int)ImageType.DepthMap] = true;
            PopulateDepthArrayFromMap();
            InitialiseDepthEditor();
        }

        /// <summary>
        /// Any texture stored here counts as real, so later steps and ComputeBestDimensions treat
        /// generated maps just like loaded ones.
        /// </summary>
        public void SetTexture(Texture texture, ImageType imageType)
        {
            textures[(int)imageType] = texture;
            hasNonDefaultTexture[(int)imageType] = true;
        }

        /// <summary>
        /// Decodes each pixel's RGB from 0–255 into −1…1: R = 255 gives 1, R = 0 gives −1 and R =
        /// 128 gives about 0.004. With flipY the green axis is negated. InitialiseArrays also
        /// replaces the depth arrays with zeroed ones.
        /// </summary>
        private void PopulateNormalArrayFromMap(bool flipY)
        {
            if (hasNonDefaultTexture[(int)ImageType.NormalMap] == false) { return; }

            log.AppendText("Populating normal array from image..." + Environment.NewLine);
            InitialiseArrays();
            Bitmap tempNorm;
            if (textures[(int)ImageType.NormalMap] != null)
            {
                tempNorm = textures[(int)ImageType.NormalMap].textureBitmap;
            }
            else
            {
                return;
            }
            // The loops use the bitmap's own size. The arrays match it because a real normal map
            // is the first choice in ComputeBestDimensions.
            for (int x=0; x<tempNorm.Width; x++)
            {
                for (int y=0; y<tempNorm.Height; y++)
                {
                    Color normColor = tempNorm.GetPixel(x, y);
                    float nX = normColor.R / 255f * 2 - 1;
                    float nY = normColor.G / 255f * 2 - 1;
                    if (flipY) { nY *= -1; }
                    float nZ = normColor.B / 255f * 2 - 1;
                    normalArrays[0][x, y] = new Vector3(nX, nY, nZ);
                }
            }

            // Level 0 must be complete before the coarser levels are averaged from it.
            CalculateNormalMips();
            log.AppendText("Normal array populated." + Environment.NewLine);
        }

        /// <summary>
        /// Encodes level-0 normals back into 0–255 channels, the inverse of
        /// PopulateNormalArrayFromMap: X = 0 gives (0·0.5 + 0.5)·255 = 127. With flipY, green is
        /// written as 255 minus its value, undoing the negation applied on reading. Both the normal
        /// map and a normal-plus-opacity map are written.
        /// </summary>
        private void PopulateNormalMapFromArray(bool flipY)
        {
            if (normalArrays == null) { return; }
            log.AppendText("Creating normal map from normal array..." + Environment.NewLine);
            // The bitmaps use the working size, which must match level 0 of the array.
            Bitmap newNorm = new Bitmap(width, height);
            Bitmap newNormOpacity = new Bitmap(width, height);
            Bitmap diffuse = null;
            if (HasNonDefaultImage(ImageType.DiffuseMap)) { diffuse = GetBitmapOfType(ImageType.DiffuseMap); }
            for (int x = 0; x < newNorm.Width; x++)
            {
                for (int y = 0; y < newNorm.Height; y++)
                {
                    Vector3 normPixel = normalArrays[0][x, y];
                    int normR = (int)(((normPixel.X * 0.5f) + 0.5f) * 255);
                    int normG, normB;
                    if (flipY)
                    {
                        normG = 255 - (int)(((normPixel.Y * 0.5f) + 0.5f) * 255);
                        normB = (int)(((normPixel.Z * 0.5f) + 0.5f) * 255);
                    }
                    else
                    {
                        normG = (int)(((normPixel.Y * 0.5f) + 0.5f) * 255);
                        normB = (int)(((normPixel.Z * 0.5f) + 0.5f) * 255);
                    }
                    Color normCol = Color.FromArgb(normR, normG, normB);
                    newNorm.SetPixel(x, y, normCol);
                    if (diffuse != null && diffuse.Width == width && diffuse.Height == height)
                    {
                        // The normal+opacity map takes its alpha from the diffuse map when it has
                        // the same size, as in GenerateNormals.
                        newNormOpacity.SetPixel(x, y, Color.FromArgb(diffuse.GetPixel(x, y).A, normCol));
                    }
                    else
                    {
                        newNormOpacity.SetPixel(x, y, normCol);
                    }
                }
            }
            // SetTexture marks both as real, so the new normal map becomes the first choice in
            // ComputeBestDimensions.
            SetTexture(new Texture(newNorm), ImageType.NormalMap);
            SetTexture(new Texture(newNormOpacity), ImageType.NormalOpacityMap);
            log.AppendText("Normal map created." + Environment.NewLine);
        }

        /// <summary>
        /// All five light slots must hold a texture, since each bitmap is fetched up front. The
        /// reference size comes from the left profile, or from the right one when left is blank;
        /// with neither, the result is false. Every real profile must then have exactly that size,
        /// while blank ones are ignored.
        /// </summary>
        public bool DoLightingProfilesMatch()
        {
            Image front = GetBitmapOfType(ImageType.FrontLight);
            Image left = GetBitmapOfType(ImageType.LeftLight);
            Image right = GetBitmapOfType(ImageType.RightLight);
            Image top = GetBitmapOfType(ImageType.TopLight);
            Image bottom = GetBitmapOfType(ImageType.BottomLight);
            bool hasLeft = hasNonDefaultTexture[(int)ImageType.LeftLight];
            bool hasRight = hasNonDefaultTexture[(int)ImageType.RightLight];
            bool hasFront = hasNonDefaultTexture[(int)ImageType.FrontLight];
            bool hasTop = hasNonDefaultTexture[(int)ImageType.TopLight];
            bool hasBottom = hasNonDefaultTexture[(int)ImageType.BottomLight];
            int w, h;
            if (hasLeft) { w = left.Width; h = left.Height; }
            else if (hasRight) { w = right.Width; h = right.Height; }
            else { return false; }

            if (hasFront) { if (front.Width != w) { return false; } if (front.Height != h) { return false; } }
            if (hasLeft) { if (left.Width != w) { return false; } if (left.Height != h) { return false; } }
            if (hasRight) { if (right.Width != w) { return false; } if (right.Height != h) { return false; } }
            if (hasBottom) { if (bottom.Width != w) { return false; } if (bottom.Height != h) { return false; } }
            if (hasTop) { if (top.Width != w) { return false; } if (top.Height != h) { return false; } }

            return true;
        }

        /// <summary>
        /// Normal generation needs at least one horizontal profile (left or right) and one vertical
        /// profile (top or bottom). A front profile is optional.
        /// </summary>
        public bool SufficientLightingProfiles()
        {
            if (!HasNonDefaultImage(ImageType.LeftLight) && !HasNonDefaultImage(ImageType.RightLight)) { return false; }
            if (!HasNonDefaultImage(ImageType.TopLight) && !HasNonDefaultImage(ImageType.BottomLight)) { return false; }
            return true;
        }

        /// <summary>
        /// Builds normals from lighting profiles in two passes over the working size. Pass one
        /// stores each pixel's flat X and Y and finds the longest flat vector among opaque pixels.
        /// Pass two scales, adds Z, rotates and normalises. Pixels with diffuse alpha 0 end as flat
        /// (0, 0, 1). Mips are then averaged, and the normal and normal-opacity maps are written.
        /// </summary>
        public void GenerateNormals(float zMultiplier, float rotationAngle, float rotationAmount, bool autocorrectFlatNormals, bool flipY)
        {
            log.AppendText("Generating normals from lighting profiles..." + Environment.NewLine);
            // Reallocates both sets of arrays at the working size. The profile bitmaps must be at
            // least that large for the GetPixel calls below.
            InitialiseArrays();
            bool hasDiffuse = false;
            // The diffuse alpha is used only when the diffuse size matches exactly; otherwise
            // every pixel counts as opaque.
            Bitmap diffuse = GetBitmapOfType(ImageType.DiffuseMap);
            if (diffuse != null && diffuse.Width == width && diffuse.Height == height)
            {
                hasDiffuse = true;
            }

            Bitmap left = GetBitmapOfType(ImageType.LeftLight);
            Bitmap right = GetBitmapOfType(ImageType.RightLight);
            Bitmap front = GetBitmapOfType(ImageType.FrontLight);
            Bitmap top = GetBitmapOfType(ImageType.TopLight);
            Bitmap bottom = GetBitmapOfType(ImageType.BottomLight);

            bool hasLeft = hasNonDefaultTexture[(int)ImageType.LeftLight];
            bool hasRight = hasNonDefaultTexture[(int)ImageType.RightLight];
            bool hasFront = hasNonDefaultTexture[(int)ImageType.FrontLight];
            bool hasTop = hasNonDefaultTexture[(int)ImageType.TopLight];
            bool hasBottom = hasNonDefaultTexture[(int)ImageType.BottomLight];

            Bitmap normalMap = new Bitmap(width, height);

            float maximumFlatMagnitude = 0;
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    float leftVal, rightVal;
                    // A blank side is taken as the mirror of the real one, so nX becomes 2·value −
                    // 1. For example, a right-profile red of 204 gives right 0.8, left 0.2 and nX
                    // = 0.6. SufficientLightingProfiles checks that at least one side exists.
                    if (!hasLeft)
                    {
                        rightVal = right.GetPixel(x, y).R / 255f;
                        leftVal = 1 - rightVal;
                    }
                    else if (!hasRight)
                    {
                        leftVal = left.GetPixel(x, y).R / 255f;
                        rightVal = 1 - leftVal;
                    }
                    else
                    {
                        rightVal = right.GetPixel(x, y).R / 255f;
                        leftVal = left.GetPixel(x, y).R / 255f;
                    }

                    // The vertical pair is mirrored the same way, giving nY = up − down.
                    float upVal, downVal;
                    if (!hasTop)
                    {
                        downVal = bottom.GetPixel(x, y).R / 255f;
                        upVal = 1 - downVal;
                    }
                    else if (!hasBottom)
                    {
                        upVal = top.GetPixel(x, y).R / 255f;
                        downVal = 1 - upVal;
                    }
                    else
                    {
                        upVal = top.GetPixel(x, y).R / 255f;
                        downVal = bottom.GetPixel(x, y).R / 255f;
                    }

                    // Each component lies in −1…1, so the flat length can reach about 1.41 on a
                    // diagonal.
                    float nX = rightVal - leftVal;
                    float nY = upVal - downVal;

                    normalArrays[0][x, y].X = nX;
                    normalArrays[0][x, y].Y = nY;
                    // Transparent pixels still keep their raw values, but they are left out of the
                    // maximum. The scale below therefore comes from opaque pixels only.
                    if (hasDiffuse)
                    {
                        Color dColour = diffuse.GetPixel(x, y);
                        if (dColour.A == 0)
                        {
                            continue;
                        }
                    }

                    float nMag = (float)Math.Sqrt(nX * nX + nY * nY);
                    if (nMag > maximumFlatMagnitude)
                    {
                        maximumFlatMagnitude = nMag;
                    }
                }
            }
            // This scales the strongest opaque flat vector to a length of 0.9, which leaves room
            // for a non-zero Z. If no opaque pixel has any slope, the maximum is 0 and there is
            // nothing to scale, so the factor stays 1.
            float magMultiplier = maximumFlatMagnitude > 0 ? 0.9f / maximumFlatMagnitude : 1;
            log.AppendText("Maximum flat magnitude is " + maximumFlatMagnitude + Environment.NewLine);
            log.AppendText("Multiplying flat magnitude by " + magMultiplier + Environment.NewLine);

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    if (hasDiffuse)
                    {
                        Color dColour = diffuse.GetPixel(x, y);
                        if (dColour.A == 0)
                        {
                            normalArrays[0][x, y] = new Vector3(0, 0, 1);
                            continue;
                        }
                    }
                    float xVal = normalArrays[0][x, y].X;
                    float yVal = normalArrays[0][x, y].Y;
                    float zVal;

                    // Without a front profile, Z is derived from the flat length, so flat vectors
                    // may first be shrunk toward the 0.9 scale.
                    if (!hasFront)
                    {
                        if (autocorrectFlatNormals)
                        {
                            // downProportion is the smaller flat component divided by the larger:
                            // 0 on an axis, 1 on a diagonal or when both are 0. It is then
                            // remapped to about 0.67…1. magFactor blends 1 with magMultiplier by
                            // that weight, so diagonals shrink most. With magMultiplier 0.75, an
                            // axis-aligned vector gets about 0.83 and a diagonal about 0.75.
                            float downProportion;
                            float aX = Math.Abs(xVal);
                            float aY = Math.Abs(yVal);
                            if (aX < aY)
                            {
                                downProportion = aX / aY;
                            }
                            else
                            {
                                downProportion = aY / aX;
                            }
                            if (aY == 0 && aX == 0)
                            {
                                downProportion = 1;
                            }
                            downProportion += 2;
                            downProportion *= 0.333f;
                            float magFactor = 1 * (1 - downProportion) + magMultiplier * downProportion;
                            xVal *= magFactor;
                            yVal *= magFactor;
                            if (float.IsNaN(magFactor))
                            {
                                log.AppendText("Magnitude factor is " + magFactor);
                            }
                        }
                    }

                    // A front profile gives Z directly from its red channel. Otherwise Z completes
                    // a unit vector. Flat lengths under 0.01 count as straight up and lengths over
                    // 0.99 as fully sideways, so the square root never gets a negative argument.
                    if (hasFront)
                    {
                        zVal = front.GetPixel(x, y).R / 255f;
                    }
                    else
                    {
                        Vector2 furthest = new Vector2(xVal, yVal);
                        if (furthest.Length < 0.01f)
                        {
                            zVal = 1;
                        }
                        else if (furthest.Length > 0.99f)
                        {
                            zVal = 0;
                        }
                        else
                        {
                            zVal = (float)Math.Sqrt(1 - (xVal * xVal) - (yVal * yVal));
                        }
                    }

                    // After normalisation, a larger Z gives a flatter normal. The extra 0.6 factor
                    // applies only to a derived Z.
                    zVal *= zMultiplier;
                    if (!hasFront) { zVal *= 0.6f; }

                    // The rotation axis lies in the XY plane at rotationAngle − 90 degrees, and
                    // the normal turns about it by rotationAmount degrees. For example,
                    // rotationAngle 90 gives the X axis, so the normal tilts within the YZ plane.
                    // A rotationAmount of 0 leaves it unchanged.
                    float radAngle = (rotationAngle - 90) * (float)Math.PI / 180;
                    float radAmount = rotationAmount * (float)Math.PI / 180;
                    Matrix4 rotMatrix = Matrix4.CreateFromAxisAngle(new Vector3()
                    {
                        Z = 0,
                        Y = (float)Math.Sin(radAngle),
                        X = (float)Math.Cos(radAngle)
                    }, radAmount);
                    Vector4 transformedNormal = new Vector4(xVal, yVal, zVal, 1);
                    transformedNormal = Vector4.Transform(transformedNormal, rotMatrix);
                    Vector3 tempNormal = new Vector3(transformedNormal.X, transformedNormal.Y, transformedNormal.Z);
                    // A near-zero result, such as zero flat X and Y with a zMultiplier of 0, falls
                    // back to straight up instead of normalising a tiny vector.
                    if (tempNormal.LengthFast < 0.01)
                    {
                        tempNormal = new Vector3(0, 0, 1);
                    }
                    else
                    {
                        tempNormal.Normalize();
                    }
                    normalArrays[0][x, y] = tempNormal;
                }
            }

            // Every mip level is filled here because depth generation later reads all levels,
            // while the map write below reads only level 0.
            CalculateNormalMips();
            PopulateNormalMapFromArray(flipY);
            log.AppendText("Normal map calculations completed." + Environment.NewLine);
        }

        /// <summary>
        /// Level i is the working size halved i times with integer division. ComputeMipCount only
        /// counts halvings of even sides, so each level is exactly half its parent and the 2×2
        /// reads in the mip code stay in range.
        /// </summary>
        private void InitialiseArrays()
        {
            ComputeBestDimensions();
            ComputeMipCount();
            normalArrays = new Vector3[mipCount][,];
            depthArrays = new float[mipCount][,];
            int tempY = height;
            int tempX = width;
            for (int i=0; i<mipCount; i++)
            {
                normalArrays[i] = new Vector3[tempX, tempY];
                depthArrays[i] = new float[tempX, tempY];
                tempX /= 2;
                tempY /= 2;
            }
        }

        /// <summary>
        /// Counts how many times both sides can be halved while both are even, plus one for the
        /// full size. For example, 256×192 halves to 128×96, 64×48, 32×24, 16×12, 8×6 and 4×3, then
        /// stops because 3 is odd, giving 7 levels. An odd side at the start gives 1 level.
        /// </summary>
        private void ComputeMipCount()
        {
            if (height == 0 || width == 0) { mipCount = 0; }
            int mipWidth = width;
            int mipHeight = height;
            mipCount = 1;
            while ((mipWidth % 2 == 0) && (mipHeight % 2 == 0))
            {
                mipWidth /= 2;
                mipHeight /= 2;
                mipCount += 1;
            }
        }

        /// <summary>
        /// Takes the size from the first real map in the order normal, left light, right light,
        /// depth, AO. Diffuse, front, top, bottom and the other maps never set the size, and when
        /// none of the five is real the size is 0×0.
        /// </summary>
        private void ComputeBestDimensions()
        {
            Bitmap baseMap;
            if (hasNonDefaultTexture[(int)ImageType.NormalMap]) { baseMap = GetBitmapOfType(ImageType.NormalMap); }
            else if (hasNonDefaultTexture[(int)ImageType.LeftLight]) { baseMap = GetBitmapOfType(ImageType.LeftLight); }
            else if (hasNonDefaultTexture[(int)ImageType.RightLight]) { baseMap = GetBitmapOfType(ImageType.RightLight); }
            else if (hasNonDefaultTexture[(int)ImageType.DepthMap]) { baseMap = GetBitmapOfType(ImageType.DepthMap); }
            else if (hasNonDefaultTexture[(int)ImageType.AOMap]) { baseMap = GetBitmapOfType(ImageType.AOMap); }
            else
            {
                height = 0;
                width = 0;
                return;
            }

            height = baseMap.Height;
            width = baseMap.Width;
        }

        /// <summary>
        /// Each coarser normal is the normalised sum of the 2×2 block under it in the level above.
        /// A sum shorter than 0.04, for example from opposite normals cancelling, becomes straight
        /// up. Level 0 must be filled first.
        /// </summary>
        private void CalculateNormalMips()
        {
            log.AppendText("Calculating normal mips for resolution: " + width + "x" + height + Environment.NewLine);
            // With a single level there is nothing to average.
            if (mipCount <= 1) { return; }
            int tempX = width / 2;
            int tempY = height / 2;
            for (int i=1; i<mipCount; i++)
            {
                for(int x=0; x<tempX; x++)
                {
                    for (int y=0; y<tempY; y++)
                    {
                        Vector3 pixel1 = normalArrays[i - 1][x * 2, y * 2];
                        Vector3 pixel2 = normalArrays[i - 1][x * 2 + 1, y * 2];
                        Vector3 pixel3 = normalArrays[i - 1][x * 2, y * 2 + 1];
                        Vector3 pixel4 = normalArrays[i - 1][x * 2 + 1, y * 2 + 1];
                        Vector3 endPixel = pixel1 + pixel2 + pixel3 + pixel4;
                        if (endPixel.LengthFast < 0.04)
                        {
                            endPixel = new Vector3(0, 0, 1);
                        }
                        else
                        {
                            endPixel.Normalize();
                        }
                        normalArrays[i][x, y] = endPixel;
                    }
                }
                tempX /= 2;
                tempY /= 2;
            }
            log.AppendText("Calculated " + (mipCount - 1) + " new mip levels." + Environment.NewLine);
        }

        /// <summary>
        /// Seeds level mipToInflate − 1 by copying each coarse depth, times amountToKeep, into the
        /// 2×2 block it covers, replacing what was there. A multiplier of 1 carries the coarse
        /// shape over whole; 0 starts the finer level from zero. Level 0 has no finer level, so
        /// that call returns after logging.
        /// </summary>
        private void InflateDepthMip(int mipToInflate, float amountToKeep)
        {
            log.AppendText("Expanding depth mip level " + mipToInflate + "...");
            if (mipToInflate == 0) { return; }
            // 2^mip divides the working size exactly for every valid level, so these bounds equal
            // the level's array size.
            int mipDivisor = (int)Math.Pow(2, mipToInflate);
            int loopWidth = width / mipDivisor;
            int loopHeight = height / mipDivisor;
            for (int x = 0; x < loopWidth; x++)
            {
                for (int y = 0; y < loopHeight; y++)
                {
                    float presetValue = depthArrays[mipToInflate][x, y] * amountToKeep;
                    depthArrays[mipToInflate - 1][x * 2, y * 2] = presetValue;
                    depthArrays[mipToInflate - 1][x * 2 + 1, y * 2] = presetValue;
                    depthArrays[mipToInflate - 1][x * 2, y * 2 + 1] = presetValue;
                    depthArrays[mipToInflate - 1][x * 2 + 1, y * 2 + 1] = presetValue;
                }
            }
            log.AppendText(" done." + Environment.NewLine);
        }

        /// <summary>
        /// Maps any index into 0…maxVal − 1 with wrap-around, including negatives and offsets
        /// larger than maxVal. Wrap(−1, 10) gives 10 − 1 = 9, Wrap(−10, 10) gives 10 % 10 = 0 and
        /// Wrap(13, 10) gives 3. maxVal must be positive.
        /// </summary>
        private static int Wrap(int inVal, int maxVal)
        {
            if (inVal < 0)
            {
                inVal *= -1;
                inVal %= maxVal;
                inVal = maxVal - inVal;
            }
            return inVal % maxVal;
        }

        /// <summary>
        /// Estimates occlusion by counting, for each pixel, the samples in a square window whose
        /// depth exceeds a cone-lowered plane through that pixel. Existing depth arrays are
        /// required, but depth is read from the depth-map bitmap itself. The counts are stretched
        /// to 0–255, so more counted samples give a brighter pixel.
        /// </summary>
        public void GenerateAOFromDepth(float coneGradient, int halfBoxSize, int pixelStride, float flatness)
        {
            if (depthArrays == null)
            {
                if (showMessageBox != null)
                {
                    showMessageBox.Invoke("To generate ambient occlusion, you must have generated or loaded a depth map.", 
                        "No depth map");
                }
                return;
            }
            log.AppendText("Generating AO map..." + Environment.NewLine);
            bool hasDiffuse = false;
            Bitmap diffuse = GetBitmapOfType(ImageType.DiffuseMap);
            if (diffuse != null && diffuse.Width == width && diffuse.Height == height)
            {
                hasDiffuse = true;
            }
            Bitmap depthMap = GetBitmapOfType(ImageType.DepthMap);
            float[,] depthAtPixel = new float[width, height];
            float[,] aoAtPixel = new float[width, height];
            float aoMin = 100, aoMax = 0;
            //First, populate the regular depth array from the depth map
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    // Red is inverted, so white (255) gives depth 0 and black gives 1. Transparent
                    // pixels get 100, far above every opaque value, so as samples they exceed an
                    // opaque pixel's threshold unless the tilt term is very large.
                    depthAtPixel[x, y] = 1 - depthMap.GetPixel(x, y).R * (1f / 255f);
                    if (hasDiffuse)
                    {
                        if (diffuse.GetPixel(x, y).A == 0)
                        {
                            depthAtPixel[x, y] = 100;
                        }
                    }
                }
            }
            log.AppendText("Precalculations complete." + Environment.NewLine);

            for (int x = 0; x < width; x++)
            {
                // Logs progress every 50 columns. x · 100 / width is an integer percentage.
                if (x % 50 == 0)
                {
                    log.AppendText((x * 100 / width) + "% finished." + Environment.NewLine);
                }
                for (int y = 0; y < height; y++)
                {
                    float accumulatedDistance = 0;
                    float myDepth = depthAtPixel[x, y];
                    //First, calculate the rise over the pixels to either side and top/bottom.
                    float leftRise = depthAtPixel[Wrap(x + 1, width), y] - myDepth;
                    float rightRise = depthAtPixel[Wrap(x - 1, width), y] - myDepth;
                    float belowRise = depthAtPixel[x, Wrap(y + 1, height)] - myDepth;
                    float aboveRise = depthAtPixel[x, Wrap(y - 1, height)] - myDepth;

                    float xSlope = (leftRise - rightRise) * 0.5f;
                    float ySlope = (belowRise - aboveRise) * 0.5f;

                    // flatness 1 zeroes the slope so the plane is level; 0 keeps the full tilt.
                    float flatFlip = 1 - flatness;
                    xSlope *= flatFlip;
                    ySlope *= flatFlip;

                    float slopeToUse = coneGradient;

                    // Offsets run from −halfBoxSize to halfBoxSize in steps of pixelStride. For
                    // example, halfBoxSize 4 with stride 2 gives offsets −4, −2, 0, 2, 4 and 25
                    // samples. The centre sample never counts, because its depth equals the plane
                    // there. pixelStride must be positive for the loops to end.
                    for (int xSearch = -halfBoxSize; xSearch <= halfBoxSize; xSearch += pixelStride)
                    {
                        for (int ySearch = -halfBoxSize; ySearch <= halfBoxSize; ySearch += pixelStride)
                        {
                            int sampleX = Wrap(x + xSearch, width);
                            int sampleY = Wrap(y + ySearch, height);
                            float checkedValue = depthAtPixel[sampleX, sampleY];
                            // The threshold is the tilted plane lowered by coneGradient per unit
                            // of Manhattan distance, so more distant samples need less height to
                            // be counted.
                            if (checkedValue > myDepth + (xSearch * xSlope) + (ySearch * ySlope) - (slopeToUse * (Math.Abs(xSearch) + Math.Abs(ySearch))))
                            {
                                accumulatedDistance += 1;
                            }
                        }
                    }
                    aoAtPixel[x, y] = accumulatedDistance;
                    if (accumulatedDistance > aoMax)
                    {
                        aoMax = accumulatedDistance;
                    }
                    if (accumulatedDistance < aoMin)
                    {
                        aoMin = accumulatedDistance;
                    }
                }
            }
            Bitmap aoMap = new Bitmap(width, height);
            // The counts are stretched to the full range. If every pixel has the same count,
            // aoRange is 0, no pixel is more occluded than another, and the map is left white.
            float aoRange = aoMax - aoMin;
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    byte aoValue = aoRange > 0 ? (byte)(((aoAtPixel[x, y] - aoMin) / aoRange) * 255) : (byte)255;
                    Color newCol = Color.FromArgb(aoValue, aoValue, aoValue);
                    aoMap.SetPixel(x, y, newCol);
                }
            }
            SetTexture(new Texture(aoMap), ImageType.AOMap);
            log.AppendText("Ambient occlusion map complete." + Environment.NewLine);
        }

        /// <summary>
        /// Builds depth from the normal arrays. All levels start at zero. Each level from the
        /// coarsest down is refined toward the rises implied by its normals, then copied into the
        /// next finer level scaled by mipMultiplier. Level 0 is refined last. Depth-editor edges
        /// cut links only when respectEdges is set. The result is written to the depth map and
        /// combined with the normal map.
        /// </summary>
        public void GenerateDepthMapFromNormals(int refineSteps, bool respectEdges, float mipMultiplier)
        {
            if (normalArrays == null)
            {
                if (showMessageBox != null)
                {
                    showMessageBox.Invoke("To generate a depth map, you must have generated or loaded a normal map.", 
                        "No normal map");
                }
                return;
            }
            log.AppendText("Generating depth map from normals..." + Environment.NewLine);
            // Zeroes every level, and drops the depth editor if its size no longer matches, before
            // the edges are read from it.
            ClearDepthMap();
            EdgeArray edges = null;
            if (depthEditor != null)
            {
                edges = depthEditor.edgeArray;
            }

            // Coarse levels are refined first, so each finer level starts from an inflated
            // estimate instead of from zero.
            for (int i = (mipCount - 1); i > 0; i--)
            {
                RefineDepthFromNormal(refineSteps, i, edges, respectEdges);
                InflateDepthMip(i, mipMultiplier);
            }
            RefineDepthFromNormal(refineSteps, 0, edges, respectEdges);
            // Normalises level 0 into the depth-map texture, which the composite below reads.
            PopulateDepthMapFromArray();
            log.AppendText("Depth map completed." + Environment.NewLine);
            Bitmap newMap = new Bitmap(width, height);
            Bitmap normalBitMap = GetBitmapOfType(ImageType.NormalMap);
            Bitmap depthBitMap = GetBitmapOfType(ImageType.DepthMap);
            for (int x=0; x<width; x++)
            {
                for (int y=0; y<height; y++)
                {
                    Color normalCol = normalBitMap.GetPixel(x, y);
                    Color depthCol = depthBitMap.GetPixel(x, y);
                    // Packs depth into alpha and the normal's RGB into the colour channels, so one
                    // texture carries both.
                    Color outCol = Color.FromArgb(depthCol.R, normalCol.R, normalCol.G, normalCol.B);
                    newMap.SetPixel(x, y, outCol);
                }
            }
            // Stored directly rather than through SetTexture, so HasNonDefaultImage is unchanged
            // for this type.
            textures[(int)ImageType.NormalDepthMap] = new Texture(newMap);
            InitialiseDepthEditor();
        }

        /// <summary>
        /// A link between two neighbouring pixels. desiredIncrease is the target value for the
        /// depth at (x2, y2) minus the depth at (x1, y1).
        /// </summary>
        private struct DepthConnection
        {
            public int x1, y1, x2, y2;
            public float desiredIncrease;
        }

        /// <summary>
        /// Maps level-0 depth into a grey depth map. The range is taken over opaque pixels, seeded
        /// from pixel (0, 0) whether or not that pixel is opaque. For example, min −2 and max 6
        /// give a range of 8, and depth 2 maps to (4/8)·255 = 127. The min, max and range are kept
        /// in the fields.
        /// </summary>
        public void PopulateDepthMapFromArray()
        {
            Bitmap newDepth = new Bitmap(width, height);
            bool hasDiffuse = false;
            Bitmap diffuse = GetBitmapOfType(ImageType.DiffuseMap);
            if (diffuse != null && diffuse.Width == width && diffuse.Height == height)
            {
                hasDiffuse = true;
            }

            minGeneratedDepth = depthArrays[0][0, 0];
            maxGeneratedDepth = depthArrays[0][0, 0];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    if (hasDiffuse)
                    {
                        Color dScalar = diffuse.GetPixel(x, y);
                        if (dScalar.A == 0) { continue; }
                    }

                    if (depthArrays[0][x, y] < minGeneratedDepth)
                    {
                        minGeneratedDepth = depthArrays[0][x, y];
                    }
                    else if (depthArrays[0][x, y] > maxGeneratedDepth)
                    {
                        maxGeneratedDepth = depthArrays[0][x, y];
                    }
                }
            }
            depthRange = maxGeneratedDepth - minGeneratedDepth;
            
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    if (hasDiffuse)
                    {
                        Color dScalar = diffuse.GetPixel(x, y);
                        if (dScalar.A == 0)
                        {
                            // Transparent pixels are written black, whatever their depth.
                            newDepth.SetPixel(x, y, Color.Black);
                            continue;
                        }
                    }
                    // Depth is normalised to 0–255 over the generated range. A constant depth
                    // gives depthRange 0, and is written as the lowest value, 0.
                    byte depthValue = depthRange > 0 ? (byte)(((depthArrays[0][x, y] - minGeneratedDepth) / depthRange) * 255) : (byte)0;
                    Color depthColour = Color.FromArgb(depthValue, depthValue, depthValue);
                    newDepth.SetPixel(x, y, depthColour);
                }
            }
            SetTexture(new Texture(newDepth), ImageType.DepthMap);
            
        }

        /// <summary>
        /// Reads the depth map's red channel into level 0 at 1/100 per step, so 0–255 becomes
        /// 0–2.55, and sets the stored range to match. Only level 0 is filled. The arrays are
        /// reallocated if they are missing, empty or a different size from the bitmap.
        /// </summary>
        public void PopulateDepthArrayFromMap()
        {
            if (depthArrays == null) { InitialiseArrays(); }
            if (depthArrays.Length == 0) { InitialiseArrays(); }
            Bitmap depthBitmap = GetBitmapOfType(ImageType.DepthMap);
            if (depthBitmap == null) { return; }
            if (depthArrays[0].GetLength(0) != depthBitmap.Width ||
                depthArrays[0].GetLength(1) != depthBitmap.Height)
            {
                InitialiseArrays();
            }
            

            // The bitmap is read at the working size, so it must be at least that large.
            for (int x=0; x<width; x++)
            {
                for (int y=0; y<height; y++)
                {
                    depthArrays[0][x, y] = depthBitmap.GetPixel(x, y).R * (1f / 100f);
                }
            }
            minGeneratedDepth = 0;
            maxGeneratedDepth = 2.55f;
            depthRange = 2.55f;
            InitialiseDepthEditor();
        }

        /// <summary>
        /// Zeroes each level, halving the bounds per level as InitialiseArrays does. The depth
        /// arrays must already exist with mipCount levels.
        /// </summary>
        private void ClearDepthMap()
        {
            int tempX = width;
            int tempY = height;
            for (int i = 0; i < mipCount; i++)
            {
                for (int x = 0; x < tempX; x++)
                {
                    for (int y = 0; y < tempY; y++)
                    {
                        depthArrays[i][x, y] = 0;
                    }
                }
                tempX /= 2;
                tempY /= 2;
            }
            ClearDepthEditorIfNecessary();
        }

        /// <summary>
        /// Nudges one level's depths toward the rises from GetRise. Each pixel links to its right
        /// and lower neighbours, wrapping at the edges, and at level 0 editor edges can cut those
        /// links. Each step reads one buffer and writes the other, so every link sees the same old
        /// depths. A link moves a quarter of its error, taking it from one end and adding it to the
        /// other, which keeps the total depth unchanged. Alone, a link with target 1 starting from
        /// 0 and 0 reaches gaps of 0.5, 0.75 and 0.875.
        /// </summary>
        private void RefineDepthFromNormal(int refineSteps, int mipLevel, EdgeArray edgeArray, bool respectEdges)
        {
            log.AppendText("Refining depth mip " + mipLevel + "..." + Environment.NewLine);
            int mipDivisor = (int)Math.Pow(2, mipLevel);
            int loopWidth = width/mipDivisor;
            int loopHeight = height/mipDivisor;
            // Room for two links per pixel; arrayPos counts the links actually made.
            DepthConnection[] depthStructure = new DepthConnection[loopWidth * loopHeight * 2];
            int arrayPos = 0;
            for (int x=0; x<loopWidth;x++)
            {
                for (int y=0; y<loopHeight; y++)
                {
                    Vector2 currentRise = GetRise(x, y, mipLevel);
                    bool canAffectRight = true;
                    bool canAffectBelow = true;
                    if (respectEdges && mipLevel == 0 && edgeArray != null)
                    {
                        if (edgeArray.edgeRight[x, y]) { canAffectRight = false; }
                        if (edgeArray.edgeBelow[x, y]) { canAffectBelow = false; }
                    }
                    if (canAffectRight)
                    {
                        depthStructure[arrayPos].x1 = x;
                        depthStructure[arrayPos].y1 = y;
                        depthStructure[arrayPos].x2 = (x + 1) % loopWidth;
                        depthStructure[arrayPos].y2 = y;
                        depthStructure[arrayPos].desiredIncrease = currentRise.X;
                        arrayPos++;
                    }
                    if (canAffectBelow)
                    {
                        depthStructure[arrayPos].x1 = x;
                        depthStructure[arrayPos].y1 = y;
                        depthStructure[arrayPos].x2 = x;
                        depthStructure[arrayPos].y2 = (y + 1) % loopHeight;
                        depthStructure[arrayPos].desiredIncrease = currentRise.Y;
                        arrayPos++;
                    }
                }
            }
            float[,] startArray = depthArrays[mipLevel];
            float[,] endArray = new float[loopWidth, loopHeight];
            
            for (int i=0; i<refineSteps; i++)
            {
                // endArray starts as a copy, so pixels no link touches keep their old depth. Both
                // arrays have the same shape, so Array.Copy copies element for element.
                Array.Copy(startArray, endArray, depthArrays[mipLevel].Length);
                for (int j=0; j<arrayPos; j++)
                {
                    float currentDelta = (startArray[depthStructure[j].x2, depthStructure[j].y2] - 
                        startArray[depthStructure[j].x1, depthStructure[j].y1]);
                    float desiredIncrease = depthStructure[j].desiredIncrease;
                    float change = (desiredIncrease - currentDelta)*0.25f;
                   
                    endArray[depthStructure[j].x1, depthStructure[j].y1] -= change;
                    endArray[depthStructure[j].x2, depthStructure[j].y2] += change;
                }
                float[,] tempArray = startArray;
                startArray = endArray;
                endArray = tempArray;
                if (i % 50 == 0) { log.AppendText("Finished refine step " + i + " of " + refineSteps + "." + Environment.NewLine); }
            }
            // After the final swap, startArray holds the newest step.
            depthArrays[mipLevel] = startArray;
            log.AppendText("Depth refinement completed." + Environment.NewLine);
        }

        /// <summary>
        /// Converts a normal into target depth steps toward the right and lower neighbours: the X
        /// rise is −nX·|(nX, nZ)| and the Y rise is nY·|(nY, nZ)|. A flat normal (0, 0, 1) gives no
        /// rise, and (0.6, 0, 0.8) gives an X rise of −0.6, since |(0.6, 0.8)| = 1.
        /// </summary>
        private Vector2 GetRise(int x, int y, int mip)
        {
            Vector3 normal = normalArrays[mip][x, y];
            Vector2 justXZ = new Vector2(normal.X, normal.Z);
            Vector2 justYZ = new Vector2(normal.Y, normal.Z);
            return new Vector2(-normal.X * justXZ.Length, normal.Y * justYZ.Length);
        }

        /// <summary>
        /// x and y are fractions from 0 to 1 across the working size and must stay in that range.
        /// They are truncated to a cell, so 0.5 across a width of 101 reads column 50. The result
        /// is level-0 depth scaled by 0.1, or 0 before any depth exists.
        /// </summary>
        public float GetDepthAt(float x, float y)
        {
            if (depthArrays == null) { return 0; }
            int squareX = (int)(x * (width-1));
            int squareY = (int)(y * (height-1));
            return (depthArrays[0][squareX, squareY] * 0.1f);
        }

        /// <summary>
        /// Turns a flow map into an anisotropy map. Orientation vectors are derived per pixel,
        /// smoothed expansionCount times, then written in the encoding chosen by outputType. Both
        /// sides of the flow map must be multiples of 4; otherwise the method returns without a
        /// message. outputType values other than 0, 1 and 2 write no pixels.
        /// </summary>
        public void GenerateAnisotropyMap(int expansionCount, int outputType)
        {
            if (!hasNonDefaultTexture[(int)ImageType.FlowMap])
            {
                if (showMessageBox != null)
                {
                    showMessageBox.Invoke("To generate an anisotropy map, you need to load a flow map.", 
                        "No flow map");
                }
                return;
            }
            log.AppendText("Beginning generation of anisotropy map..." + Environment.NewLine);
            Bitmap flow = GetBitmapOfType(ImageType.FlowMap);
            int bitmapWidth = flow.Width;
            int bitmapHeight = flow.Height;
            if (bitmapWidth % 4 != 0 || bitmapHeight % 4 != 0) { return; }
            int finalWidth = bitmapWidth;
            int finalHeight = bitmapHeight;
            PopulateAnisotropyArray();
            log.AppendText("Anisotropy reduction complete. Expanding values..." + Environment.NewLine);
            for (int i=0; i<expansionCount; i++)
            {
                anisotropyArray = ExpandAnisotropyArray(anisotropyArray);
                log.AppendText("Expansion " + (i+1) + " of " + expansionCount + " completed." + Environment.NewLine);
            }
            Bitmap anisotropyMap = new Bitmap(finalWidth, finalHeight);
            for (int x = 0; x < finalWidth; x++)
            {
                for (int y = 0; y < finalHeight; y++)
                {
                    switch (outputType)
                    {
                        // Case 0 halves the doubled angle back into a direction within −90…90
                        // degrees, so X is never negative, and stores it as RG. For example, a
                        // stored vector (0, 1) is a doubled 90°, which gives 45° and the colour
                        // (217, 217, 0).
                        case 0:
                            float angle = (float)Math.Atan2(anisotropyArray[x, y].Y, anisotropyArray[x, y].X);
                            angle *= 0.5f;
                            Vector2 direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                            anisotropyMap.SetPixel(x, y, Color.FromArgb(
                                (int)((direction.X * 0.5f + 0.5f) * 255f),
                                (int)((direction.Y * 0.5f + 0.5f) * 255f), 0));
                            break;
                        // Case 1 writes the doubled-angle vector itself as RG, normalised in place
                        // in the array when its length is not near zero.
                        case 1:
                            if (anisotropyArray[x, y].Length > 0.001f)
                            {
                                anisotropyArray[x, y].Normalize();
                            }
                            anisotropyMap.SetPixel(x, y, Color.FromArgb(
                                (int)((anisotropyArray[x, y].X * 0.5f + 0.5f) * 255f), 
                                (int)((anisotropyArray[x, y].Y * 0.5f + 0.5f) * 255f),
                                0));
                            break;
                        // Case 2 writes the undoubled angle as grey: 0…360 degrees halved to
                        // 0…180, then divided by 360 degrees, so grey runs from 0 to about 127.
                        // For example, a doubled angle of 180 degrees gives 0.25 and grey 63.
                        case 2:
                            angle = (float)Math.Atan2(anisotropyArray[x, y].Y, anisotropyArray[x, y].X);
                            if (angle < 0) { angle += (float)Math.PI * 2; }
                            angle *= 0.5f;
                            angle /= (float)(Math.PI * 2);
                            anisotropyMap.SetPixel(
                                x, y, Color.FromArgb((int)(angle * 255), (int)(angle * 255), (int)(angle * 255))
                                );
                            break;
                    }
                }
            }
            SetTexture(new Texture(anisotropyMap), ImageType.AnisotropyMap);
            log.AppendText("Anisotropy map completed." + Environment.NewLine);
        }

        /// <summary>
        /// For each pixel, takes the 2×2 block starting there, wrapping at the edges, and forms a
        /// red-channel gradient (right − left, top − bottom). The gradient is turned 90 degrees to
        /// lie along the flow, and its angle is doubled so that opposite directions, which share
        /// one orientation, become the same vector. The length is kept as strength. For example,
        /// 10° and 190° both double to 20°, mod 360°.
        /// </summary>
        private void PopulateAnisotropyArray()
        {
            Bitmap flowBitmap = GetBitmapOfType(ImageType.FlowMap);
            int bitmapWidth = flowBitmap.Width;
            int bitmapHeight = flowBitmap.Height;
            anisotropyArray = new Vector2[bitmapWidth, bitmapHeight];

            for (int x=0; x<bitmapWidth; x++)
            {
                for (int y=0; y<bitmapHeight; y++)
                {
                    float topLeft = flowBitmap.GetPixel(x, y).R / 255f;
                    float topRight = flowBitmap.GetPixel((x+1)%bitmapWidth, y).R / 255f;
                    float bottomLeft = flowBitmap.GetPixel(x, (y+1)%bitmapHeight).R / 255f;
                    float bottomRight = flowBitmap.GetPixel((x + 1) % bitmapWidth, (y + 1) % bitmapHeight).R / 255f;
                    float left = topLeft + bottomLeft;
                    float right = topRight + bottomRight;
                    float top = topRight + topLeft;
                    float bottom = bottomRight + bottomLeft;
                    Vector2 flowVec = new Vector2();
                    flowVec.X = right - left;
                    flowVec.Y = top - bottom;
                    float ratio = flowVec.Length;
                    //rotate
                    float swapper = flowVec.X;
                    flowVec.X = -flowVec.Y;
                    flowVec.Y = swapper;

                    float angle = (float)Math.Atan2(flowVec.Y, flowVec.X);
                    if (angle < 0) { angle += (float)Math.PI * 2; }
                    angle *= 2;

                    anisotropyArray[x, y].X = (float)Math.Cos(angle) * ratio;
                    anisotropyArray[x, y].Y = (float)Math.Sin(angle) * ratio;
                }
            }
            log.AppendText("Initial flow analysis complete." + Environment.NewLine);
        }

        /// <summary>
        /// Applies one 3×3 box average. Only cells at least two away from every edge are written,
        /// so each pass outputs a two-cell border of zeros, and those zeros feed into neighbouring
        /// averages on later passes.
        /// </summary>
        private Vector2[,] ExpandAnisotropyArray(Vector2[,] inputMap)
        {
            int arrayWidth = inputMap.GetLength(0);
            int arrayHeight = inputMap.GetLength(1);
            Vector2[,] outMap = new Vector2[arrayWidth, arrayHeight];
            for (int x=2; x<(arrayWidth-2); x++)
            {
                for (int y=2; y<(arrayHeight-2); y++)
                {
                    Vector2 arrayAverage = new Vector2();
                    for (int offX=-1; offX<=1; offX++)
                    {
                        for (int offY=-1; offY<=1; offY++)
                        {
                            arrayAverage += inputMap[x + offX, y + offY];
                        }
                    }
                    outMap[x, y] = arrayAverage / 9;
                }
            }
            return outMap;
        }

        /// <summary>
        /// A palette entry's colour, and the grey value an index map uses for it.
        /// </summary>
        struct PaletteColour
        {
            public Color colour;
            public int lookup;
        }

        /// <summary>
        /// Writes an index map the size of the diffuse map. Each pixel becomes the grey lookup of
        /// the first palette entry whose colour equals it exactly, alpha included, or black when no
        /// entry does.
        /// </summary>
        public void GeneratePaletteIndex()
        {
            if (!hasNonDefaultTexture[(int)ImageType.PaletteMap] || !hasNonDefaultTexture[(int)ImageType.DiffuseMap])
            {
                if (showMessageBox != null)
                {
                    showMessageBox.Invoke("To generate an index map, you have to have both a palette and a diffuse map loaded.", 
                        "Missing palette or diffuse map");
                }
                return;
            }
            Bitmap palette = GetBitmapOfType(ImageType.PaletteMap);
            Bitmap diffuse = GetBitmapOfType(ImageType.DiffuseMap);
            Bitmap indexMap = new Bitmap(diffuse.Width, diffuse.Height);
            // The lookup colours are read from one row just above the middle, or from the only
            // row of a one-row palette. lookup is a pixel's centre on a 0–255 scale. For example,
            // with 4 colours index 1 gives (1.5/4)·255 = 95.
            int middleRow = Math.Max(0, (palette.Height / 2) - 1);
            // For a palette made by CreatePaletteFromDiffuseMap, this row is one it leaves
            // unshaded, so it holds the plain colours.
            PaletteColour[] arrayPalette = new PaletteColour[palette.Width];
            for (int i=0; i<palette.Width; i++)
            {
                arrayPalette[i].colour = palette.GetPixel(i, middleRow);
                arrayPalette[i].lookup = (int)(((i + 0.5f) / palette.Width) * 255f);
            }

            for (int x=0; x<diffuse.Width; x++)
            {
                for (int y=0; y<diffuse.Height; y++)
                {
                    indexMap.SetPixel(x, y, Color.Black);
                    for (int i=0; i<palette.Width; i++)
                    {
                        // The first match wins, so when the palette repeats a colour, the lower
                        // index is used.
                        if (arrayPalette[i].colour == diffuse.GetPixel(x, y))
                        {
                            indexMap.SetPixel(x, y, Color.FromArgb(
                                    arrayPalette[i].lookup,
                                    arrayPalette[i].lookup,
                                    arrayPalette[i].lookup));
                            break;
                        }
                    }
                }
            }
            SetTexture(new Texture(indexMap), ImageType.IndexMap);
        }

        /// <summary>
        /// Sorting key for palette colours. The hue and saturation terms are multiplied by 0, so
        /// the order depends on brightness alone: brightness 0.5 gives 0.5 · 15 · 255 = 1912.
        /// </summary>
        class OrderedColour : IComparable
        {
            public Color colour;
            int sortValue;

            public OrderedColour(Color colour)
            {
                this.colour = colour;
                sortValue = (int)((colour.GetHue() * 0 + colour.GetSaturation() * 0 + colour.GetBrightness() * 15) * 255);
            }

            public int CompareTo(Object obj)
            {
                OrderedColour otherColour = obj as OrderedColour;
                // Anything that is not an OrderedColour compares as equal.
                if (otherColour == null) { return 0; }
                return CompareTo(otherColour);
            }

            public int CompareTo(OrderedColour otherColour)
            {
                // Subtraction gives the sign for ascending order. Keys stay within about 0–3825,
                // so the subtraction cannot overflow.
                return sortValue - otherColour.sortValue;
            }
        }

        /// <summary>
        /// Creates a palette map based on the colours in the diffuse map.
        /// </summary>
        /// 
        /// <returns>
        /// Returns whether the operation succeeded (i.e. the number of unique colours was
        /// at most 256)
        /// </returns>
        public bool CreatePaletteFromDiffuseMap(int paletteHeight, bool defaultLighting)
        {
            if (!hasNonDefaultTexture[(int)ImageType.DiffuseMap])
            {
                if (showMessageBox != null)
                {
                    showMessageBox.Invoke("You need to load a diffuse map in order to generate a palette map.",
                        "No diffuse map");
                }
                return false;
            }
            Bitmap diffuse = GetBitmapOfType(ImageType.DiffuseMap);
            // Alpha is forced to 255, so colours that differ only in opacity count once.
            var colourList = new HashSet<Color>();
            for (int x=0; x<diffuse.Width; x++)
            {
                for (int y=0; y<diffuse.Height; y++)
                {
                    Color diffCol = diffuse.GetPixel(x, y);
                    colourList.Add(Color.FromArgb(255, diffCol.R, diffCol.G, diffCol.B));
                }
            }
            log.AppendText("Found " + colourList.Count + " unique colours in diffuse map." + Environment.NewLine);
            if (colourList.Count > 256)
            {
                if (showMessageBox != null)
                {
                    showMessageBox.Invoke(colourList.Count +
                        " unique colours were found in this diffuse map. The maximum number of colours in a palette is 256.",
                        "Too many colours");
                }
                else
                {
                    log.AppendText("No palette generated - max palette colour count is 256." + Environment.NewLine);
                }
                return false;
            }
            //Now, we need to compute the minimum size of the palette to hold this.
            int minSize = 1;
            // The palette width is the next power of two at least as large as the colour count: 5
            // colours give 8, and 256 give 256. Columns past the last colour keep the content of a
            // new Bitmap.
            while (minSize < colourList.Count)
            {
                minSize *= 2;
            }

            Bitmap palettePixels = new Bitmap(minSize, paletteHeight);
            List<OrderedColour> newColList = new List<OrderedColour>();
            foreach (Color col in colourList)
            {
                newColList.Add(new OrderedColour(col));
            }

            // Columns run from darkest to brightest.
            newColList.Sort();
            //Now, go through the colours and compute a gradient
            int currentOffset = 0;
            foreach (OrderedColour ordCol in newColList)
            {
                for (int i=0; i<paletteHeight; i++)
                {
                    // With defaultLighting, each column becomes a ramp. Row 0 is white, rows up to
                    // the middle blend toward the colour, the middle rows hold it plain, and lower
                    // rows fade to black at the last row. For height 8, rows 0–2 use white weights
                    // 1, 0.67 and 0.33, rows 3 and 4 are plain, and rows 5–7 keep 0.67, 0.33 and 0
                    // of the colour.
                    if (defaultLighting)
                    {
                        if (i < (paletteHeight / 2)-1)
                        {
                            float proportion = 1 - (i / ((paletteHeight / 2f) - 1f));
                            int paletteLerpR = (int)(((255 - ordCol.colour.R) * proportion) + ordCol.colour.R);
                            int paletteLerpG = (int)(((255 - ordCol.colour.G) * proportion) + ordCol.colour.G);
                            int paletteLerpB = (int)(((255 - ordCol.colour.B) * proportion) + ordCol.colour.B);
                            palettePixels.SetPixel(currentOffset, i, Color.FromArgb(paletteLerpR, paletteLerpG, paletteLerpB));
                        }
                        else if (i > paletteHeight / 2)
                        {
                            int firstHalfBrightness = paletteHeight / 2;
                            int secondHalfBrightness = (paletteHeight-1) - firstHalfBrightness;
                            int deltaB = i - firstHalfBrightness;
                            float proportion = (float)deltaB / secondHalfBrightness;
                            int paletteLerpR = (int)(ordCol.colour.R * (1 - proportion));
                            int paletteLerpG = (int)(ordCol.colour.G * (1 - proportion));
                            int paletteLerpB = (int)(ordCol.colour.B * (1 - proportion));
                            palettePixels.SetPixel(currentOffset, i, Color.FromArgb(paletteLerpR, paletteLerpG, paletteLerpB));
                        }
                        else
                        {
                            palettePixels.SetPixel(currentOffset, i, ordCol.colour);
                        }
                    }
                    else
                    {
                        palettePixels.SetPixel(currentOffset, i, ordCol.colour);
                    }
                }
                currentOffset++;
            }
            SetTexture(new Texture(palettePixels), ImageType.PaletteMap);
            return true;
        }

        /// <summary>
        /// Makes an editor sized to the depth-map bitmap, but keeps the existing editor, with its
        /// edits and edges, when the sizes already match. hasDepthBeenEdited is reset only when an
        /// editor is created or replaced. The depth slot must hold a texture.
        /// </summary>
        private void InitialiseDepthEditor()
        {
            DepthEditor tempEditor = new DepthEditor(textures[(int)ImageType.DepthMap].textureBitmap.Width, 
                textures[(int)ImageType.DepthMap].textureBitmap.Height, this);
            if (depthEditor == null) { depthEditor = tempEditor; hasDepthBeenEdited = false; return; }
            if (tempEditor.width != depthEditor.width || tempEditor.height != depthEditor.height)
            {
                depthEditor = tempEditor;
                hasDepthBeenEdited = false;
            }
        }

        /// <summary>
        /// Drops the editor when the working size has changed, so edges from the old size are not
        /// applied at the new one.
        /// </summary>
        private void ClearDepthEditorIfNecessary()
        {
            if (depthEditor == null) { return; }
            ComputeBestDimensions();
            if (depthEditor.width != width || depthEditor.height != height)
            {
                depthEditor = null;
            }
        }

        public Texture GetSelectionTexture()
        {
            // Returns null when there is no editor, so callers must allow for that.
            if (depthEditor == null) { return null; }
            return depthEditor.selectionTexture;
        }

        public Texture GetEdgeTexture()
        {
            // Either a missing editor or a missing edge array gives null.
            if (depthEditor == null) { return null; }
            if (depthEditor.edgeArray == null) { return null; }
            return depthEditor.edgeArray.edgeMap;
        }
    }
}
