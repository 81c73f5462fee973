/*
 * Runs the program as a desktop window when started without arguments, and as a command-line map
 * generator otherwise. In command-line mode it attaches to the calling console, writes a short log
 * beside the executable and checks whether command-line use is enabled. It then loads lighting
 * profiles named from -source into an ImageProcessor. Save flags decide which maps are built, and
 * each flag also switches on the maps its map is computed from. Maps are produced in the order
 * normals, depth, ambient occlusion, anisotropy, palette and palette index, and each one is saved
 * under a given or default filename.
 */
using SpriteLampBackend;
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SpriteLampWinforms {
    static class Program {
        /// <summary>
        /// Passing -1 to AttachConsole attaches to the console of the parent process, so Console
        /// output reaches the shell that launched the program.
        /// </summary>
        const Int32 ATTACH_PARENT_PROCESS = -1;

        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // Any argument at all selects command-line mode; the window is shown only when the
            // argument list is empty.
            if (args.Length == 0) { // no args so do UI
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            } else { // some args so do CLI
                // AttachConsole is a Windows API, so it is called only on Windows NT platforms,
                // and its return value is ignored.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) AttachConsole(ATTACH_PARENT_PROCESS);

                bool cli_is_allowed = false;

                // With the working directory set to the executable's folder, relative names such
                // as LogFile.txt and relative save filenames resolve there rather than in the
                // folder the command was run from.
                System.Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The log records only the first argument and the working directory; WriteAllText
                // replaces any log left by an earlier run.
                string log_text = "Sprite Lamp CLI log";
                log_text += System.Environment.NewLine + System.Environment.NewLine;
                log_text += args[0];
                log_text += System.Environment.NewLine + System.Environment.NewLine;
                log_text += System.Environment.CurrentDirectory;
                System.IO.File.WriteAllText("LogFile.txt", log_text);

				// When command-line use is not enabled, the program prints a notice and returns
				// before it touches any image.
				if (!cli_is_allowed) {
					Console.WriteLine("Sprite Lamp CLI only available in pro version!");
					return;
				} else {
					Console.WriteLine("Sprite Lamp CLI");
				}

				ImageProcessor processor = new ImageProcessor(null);
                ImageSet images;
                SuffixSet sfx = new SuffixSet(); // default suffixes

                CLParameters cliArgs = new CLParameters(args);

                // initialise paths
                string inPath = cliArgs.GetStringArg("-source");
                // Unlike the optional settings below, -source has no fallback, so anything
                // GetStringArg throws here propagates out of Main.
                Console.WriteLine("File input set to \"" + inPath + "\"");

                // This image set answers every filename lookup below, both for loading inputs and
                // for default save names.
                images = new ImageSet(inPath, sfx);

                // load lighting profiles
                for (int i = 0; i < 11; i++) {
                    // Each ImageType from 0 through 10 is loaded from its image-set filename, and
                    // the same false argument is passed for every type.
                    processor.LoadImage((ImageType)i, images.GetFilenameOfType((ImageType)i, sfx), false);
                }

                //Generate maps in order of dependencies, skippping any that aren't called for

                // NORMALS
                bool shouldDoNormals = false;
                // A save flag for a later map also sets the flags of the maps that map is computed
                // from.
                bool shouldDoDepth = false;
                bool shouldDoAO = false;
                bool shouldDoAniso = false;
                bool shouldDoPalette = false;
                bool shouldDoPIndex = false;

                if (cliArgs.HasArgument("-nSave") || cliArgs.HasArgument("-noSave")) {
                    shouldDoNormals = true;
                }

                //DEPTH
                if (cliArgs.HasArgument("-dSave") || cliArgs.HasArgument("-ndSave")) {
                    // Depth is generated from normals, so asking to save depth or normal-depth
                    // also forces normal generation.
                    shouldDoNormals = true;
                    shouldDoDepth = true; 
                }

                // AO MAPS
                if (cliArgs.HasArgument("-aoSave")) {
                    // AO is computed from depth, which in turn needs normals. For example, -aoSave
                    // on its own still runs normals and depth, but it saves only the AO map
                    // because the other save flags are absent.
                    shouldDoNormals = true;
                    shouldDoDepth = true;
                    shouldDoAO = true;
                }

                // ANISO MAPS
                if (cliArgs.HasArgument("-aSave")) {
                    // Anisotropy sets no dependency flags and does not wait on the lighting
                    // profile check below.
                    shouldDoAniso = true;
                }

                // PALETTE
                if (cliArgs.HasArgument("-pSave")) {
                    shouldDoPalette = true;
                }

                if (cliArgs.HasArgument("-iSave")) {
                    // The palette index is built from a palette, so -iSave creates the palette
                    // even without -pSave.
                    shouldDoPalette = true;
                    shouldDoPIndex = true;
                }

                // Normals, depth and AO run only when the processor reports enough lighting
                // profiles and that they match. Otherwise these steps are skipped without a
                // message, while anisotropy and palette work still run.
                if (processor.SufficientLightingProfiles() && processor.DoLightingProfilesMatch()) {

                    if (shouldDoNormals) {

                        float bendness;

                        try {
                            // Each optional numeric setting is read with a minimum and a maximum;
                            // if the lookup throws, the value in the catch block is used instead,
                            // here a bend of 1.0.
                            bendness = cliArgs.GetFloatArg("-nBend", 0.1f, 5.0f);
                        } catch {
                            bendness = 1.0f;
                        }

                        float rotAngle;

                        try {
                            rotAngle = cliArgs.GetFloatArg("-nRotAngle", 0.0f, 360.0f);
                        } catch {
                            rotAngle = 0.0f;
                        }

                        float rotAmount;

                        try {
                            rotAmount = cliArgs.GetFloatArg("-nRotAmount", 0.0f, 90.0f);
                        } catch {
                            rotAmount = 0.0f;
                        }

                        // -nFlatFix and -nFlipY take no value and are true only when they are
                        // present.
                        bool replaceFlat = cliArgs.HasArgument("-nFlatFix");

                        bool flipY = cliArgs.HasArgument("-nFlipY");


                        // Normals are generated once; the normal map and the normal-opacity map
                        // are then saved from that one result, each only if its own flag was
                        // given.
                        processor.GenerateNormals(bendness, rotAngle, rotAmount, replaceFlat, flipY);

                        if (cliArgs.HasArgument("-nSave")) {
                            string filename;

                            // A save flag may carry a filename. If reading it throws, the image
                            // set's default name for this map type is used.
                            try {
                                filename = cliArgs.GetStringArg("-nSave");
                            } catch {
                                filename = images.GetFilenameOfType(ImageType.NormalMap, sfx);
                            }

                            processor.GetBitmapOfType(ImageType.NormalMap).Save(filename);
                        }

                        if (cliArgs.HasArgument("-noSave")) {
                            string filename;

                            try {
                                filename = cliArgs.GetStringArg("-noSave");
                            } catch {
                                filename = images.GetFilenameOfType(ImageType.NormalOpacityMap, sfx);
                            }

                            processor.GetBitmapOfType(ImageType.NormalOpacityMap).Save(filename);
                        }

                        // Depth is nested inside the normals branch, so it always works from the
                        // normals generated in this run.
                        if (shouldDoDepth) {

                            int refinementSteps;

                            try {
                                // Without a usable value, refinement defaults to 50 steps (range 1
                                // to 10000) and low-frequency reduction defaults to 0.5 (range 0
                                // to 2).
                                refinementSteps = cliArgs.GetIntArg("-dRefSteps", 1, 10000);
                            } catch {
                                refinementSteps = 50;
                            }

                            float lowFreqReduction;

                            try {
                                lowFreqReduction = cliArgs.GetFloatArg("-dLowFreq", 0.0f, 2.0f);
                            } catch {
                                lowFreqReduction = 0.5f;
                            }

                            bool useSilhouette = cliArgs.HasArgument("-dUseSil");


                            // The depth save and the normal-depth save both read the result of
                            // this single call.
                            processor.GenerateDepthMapFromNormals(refinementSteps, useSilhouette, lowFreqReduction);

                            if (cliArgs.HasArgument("-dSave")) {
                                string filename;

                                try {
                                    filename = cliArgs.GetStringArg("-dSave");
                                } catch {
                                    filename = images.GetFilenameOfType(ImageType.DepthMap, sfx);
                                }

                                processor.GetBitmapOfType(ImageType.DepthMap).Save(filename);
                            }

                            if (cliArgs.HasArgument("-ndSave")) {
                                string filename;

                                try {
                                    filename = cliArgs.GetStringArg("-ndSave");
                                } catch {
                                    filename = images.GetFilenameOfType(ImageType.NormalDepthMap, sfx);
                                }

                                processor.GetBitmapOfType(ImageType.NormalDepthMap).Save(filename);
                            }

                            // AO is nested inside the depth branch because it reads the depth map
                            // generated just above.
                            if (shouldDoAO) {

                                float aoConeGrad;

                                try {
                                    // The cone gradient accepts negative values, from -0.05 to
                                    // 0.05, and falls back to 0.01.
                                    aoConeGrad = cliArgs.GetFloatArg("-aoConeGrad", -0.05f, 0.05f);
                                } catch {
                                    aoConeGrad = 0.01f;
                                }

                                int aoBoxRadius;

                                try {
                                    // The value read from -aoBoxSize is passed as the box radius,
                                    // ranged 1 to 100 with a fallback of 5.
                                    aoBoxRadius = cliArgs.GetIntArg("-aoBoxSize", 1, 100);
                                } catch {
                                    aoBoxRadius = 5;
                                }

                                int aoStepSize;

                                try {
                                    aoStepSize = cliArgs.GetIntArg("-aoStepSize", 1, 10);
                                } catch {
                                    aoStepSize = 1;
                                }

                                float lightFlatness;

                                try {
                                    lightFlatness = cliArgs.GetFloatArg("-aoLightFlatness", 0.0f, 1.0f);
                                } catch {
                                    lightFlatness = 0.0f;
                                }

                                processor.GenerateAOFromDepth(aoConeGrad, aoBoxRadius, aoStepSize, lightFlatness);

                                if (cliArgs.HasArgument("-aoSave")) {
                                    string filename;

                                    try {
                                        filename = cliArgs.GetStringArg("-aoSave");
                                    } catch {
                                        filename = images.GetFilenameOfType(ImageType.AOMap, sfx);
                                    }

                                    processor.GetBitmapOfType(ImageType.AOMap).Save(filename);
                                }
                            }
                        }
                    }
                }

                if (shouldDoAniso) {
                    int iAnisoExpandCount;

                    try {
                        iAnisoExpandCount = cliArgs.GetIntArg("-anisoExpandCount", 1, 10);
                    } catch {
                        iAnisoExpandCount = 3;
                    }

                    int iAnisoType;

                    // The type string maps to an integer: vector gives 0, doubleVector gives 1 and
                    // angle gives 2. Any other text, or a lookup that throws, gives 0; for
                    // example, -anisoType angle yields 2.
                    try {
                        string iType = cliArgs.GetStringArg("-anisoType");
                        if (iType == "vector") {
                            iAnisoType = 0;
                        } else if (iType == "doubleVector") {
                            iAnisoType = 1;
                        } else if (iType == "angle") {
                            iAnisoType = 2;
                        } else {
                            iAnisoType = 0;
                        }
                    } catch {
                        iAnisoType = 0;
                    }

                    processor.GenerateAnisotropyMap(iAnisoExpandCount, iAnisoType);

                    if (cliArgs.HasArgument("-aSave")) {
                        string filename;

                        try {
                            filename = cliArgs.GetStringArg("-aSave");
                        } catch {
                            filename = images.GetFilenameOfType(ImageType.AnisotropyMap, sfx);
                        }

                        processor.GetBitmapOfType(ImageType.AnisotropyMap).Save(filename);
                    }
                }

                // The palette is built before the palette index below, which depends on it.
                if (shouldDoPalette) {

                    int paletteHeight;

                    try {
                        // Palette height is ranged 4 to 512 and falls back to 32; -pSampleLighting
                        // is a presence-only switch.
                        paletteHeight = cliArgs.GetIntArg("-pHeight", 4, 512);
                    } catch {
                        paletteHeight = 32;
                    }

                    bool sampleLighting = cliArgs.HasArgument("-pSampleLighting");

                    processor.CreatePaletteFromDiffuseMap(paletteHeight, sampleLighting);

                    if (cliArgs.HasArgument("-pSave")) {
                        string filename;

                        try {
                            filename = cliArgs.GetStringArg("-pSave");
                        } catch {
                            filename = images.GetFilenameOfType(ImageType.PaletteMap, sfx);
                        }

                        processor.GetBitmapOfType(ImageType.PaletteMap).Save(filename);
                    }
                }

                // GeneratePaletteIndex takes no settings and runs after the palette step above,
                // which -iSave always switches on.
                if (shouldDoPIndex) {
                    processor.GeneratePaletteIndex();

                    if (cliArgs.HasArgument("-iSave")) {
                        string filename;

                        try {
                            filename = cliArgs.GetStringArg("-iSave");
                        } catch {
                            filename = images.GetFilenameOfType(ImageType.IndexMap, sfx);
                        }

                        processor.GetBitmapOfType(ImageType.IndexMap).Save(filename);
                    }
                }
            }
        }
    }
}
