/*
 * Coordinates the tool. It keeps a list of image sets, which handle file naming, and a matching
 * list of ImageProcessors, which hold pixel data and run the generators. currentImageSetIndex
 * chooses which pair most load, save, generate and depth-edit calls act on. UI callbacks come in
 * as public delegates that are set after construction; FinaliseDelegates then pushes
 * showMessageBox into processors made earlier, and SetLog does the same for the log.
 * InitialisePreviewWindow must run before the many methods that forward to lightingPreview. The
 * *All methods sweep the index over every processor and then restore it.
 */
using System.Collections.Generic;

namespace SpriteLampBackend
{
	public class SpriteLampCore
	{
		/// <summary>
		/// Processor i holds the images of set i. The list can hold more processors than there are
		/// sets, because loads reuse existing entries and only TrimImageProcessors shrinks it.
		/// </summary>
		List<ImageProcessor> imageProcessors;
		List<ImageSet> imageSets;
		LightingPreview lightingPreview;
		/// <summary>
		/// -1 means no set is loaded; before the first load it points at the blank processor 0.
		/// Each load moves it onto the set just added, so after ClearImageSets the next load lands
		/// on index 0.
		/// </summary>
		int currentImageSetIndex = -1;

		SuffixSet defaultSet;

		/// <summary>
		/// Normal-generation settings, passed to GenerateNormals by AttemptNormalGeneration and
		/// read afresh on each call.
		/// </summary>
		public float normalZMultiplier;
		public float normalRotationDirection;
        public float normalRotationAmount;
		public bool autoFixNormals;
		/// <summary>
		/// Private, and set through SetNormalsFlippedYStatus. It is passed to every LoadImage call
		/// here and to normal generation, so changing it affects only later loads and runs.
		/// </summary>
		bool flipNormalsY;

		/// <summary>
		/// Depth, ambient occlusion, palette and anisotropy settings are read at each generation
		/// call. CheckDepthTime and CheckAOTime also read them to size their estimates.
		/// </summary>
		public int depthRefinementSteps;
        public bool depthGenRespectsEdges;
		public float depthMipMultiplier;

		public float ambientLightFlatness;
		public float aoConeGradient;
		public int aoBoxSize;
		public int aoStepSize;

		public int paletteHeight;
		public bool useSampleLightingForPalette;

		public int anisotropyExpansionIterations;
		public int anisotropyOutputFormat;

		LogOutput log;

		/// <summary>
		/// Drives the flip-book preview: each Tick calls AdvanceFrame to step to the next set.
		/// </summary>
		System.Windows.Forms.Timer animationTimer;

		public ShowMessageBox showMessageBox;
        public UpdateAllImagePreviews updateAllImagePreviews;
        public UpdateImagePreviewByType updateImagePreviewByType;
        public UpdateImageSetSelector updateImageSetSelector;
		public UpdateSpineSelectors updateSpineSelectors;

		public SpriteLampCore()
		{
			imageSets = new List<ImageSet>();
			imageProcessors = new List<ImageProcessor>();
			// showMessageBox and log are still null at this point, because no delegate or log has
			// been assigned yet. FinaliseDelegates and SetLog later copy the real ones into this
			// processor.
			imageProcessors.Add(new ImageProcessor(showMessageBox));
			// Index 0 with no sets loaded gives the preview and the per-set calls a blank
			// processor to work on before any load.
			currentImageSetIndex = 0;
			imageProcessors[0].log = log;


			defaultSet = new SuffixSet();

			animationTimer = new System.Windows.Forms.Timer();
			// 100 ms per frame, or ten sets a second, until SetAnimationFrameTime changes it.
			animationTimer.Interval = 100;
			animationTimer.Tick += AdvanceFrame;

			normalZMultiplier = 1.0f;
			normalRotationAmount = 0.0f;
			normalRotationDirection = 0.0f;
			autoFixNormals = true;
			depthMipMultiplier = 0.2f;
			depthRefinementSteps = 100;
            depthGenRespectsEdges = false;
			ambientLightFlatness = 0.0f;
			aoConeGradient = 0.01f;
			aoBoxSize = 5;
			aoStepSize = 1;
			paletteHeight = 32;
			useSampleLightingForPalette = false;
			anisotropyExpansionIterations = 3;
			anisotropyOutputFormat = 0;
		}

		public void FinaliseDelegates()
		{
			// Only processors that exist now are updated. Ones added later by the two-argument
			// LoadImageSet receive showMessageBox when they are created.
			foreach (ImageProcessor imgProcessor in imageProcessors)
			{
				imgProcessor.showMessageBox = showMessageBox;
			}
		}

		public void InitialisePreviewWindow(int width, int height, InvalidateWindow invalidateDelegate, BringWindowToFront makeCurrentDelegate)
		{
			// The preview keeps its own reference to the current processor. SelectImageSet
			// repoints it when the index changes.
			lightingPreview = new LightingPreview(imageProcessors[currentImageSetIndex]);
			lightingPreview.invalidateWindow = invalidateDelegate;
			lightingPreview.bringWindowToFront = makeCurrentDelegate;
			lightingPreview.Initialise(width, height);
			lightingPreview.log = log;
		}

		public void ClearImageSets()
		{
			imageSets.Clear();
			// Processors are not removed, so the next load reuses them starting again at index 0.
			currentImageSetIndex = -1;
		}

		public void LoadImageSet(string filename)
		{
			imageSets.Add(new ImageSet(filename, defaultSet));
			// The set is added and the index moved onto it even when it is not well formed, so a
			// rejected file still takes a slot in imageSets.
			currentImageSetIndex = imageSets.Count - 1;

			// Unlike the two-argument overload, this one adds no processor. The set is loaded into
			// whichever processor already sits at the new index, such as processor 0 after
			// ClearImageSets.
			if (imageSets[currentImageSetIndex].wellFormed)
			{
				// Loads each map kind, every ImageType value below Map_Count.
				for (int i = 0; i < (int)ImageType.Map_Count; i++)
				{
					imageProcessors[currentImageSetIndex].LoadImage((ImageType)i, imageSets[currentImageSetIndex].GetFilenameOfType((ImageType)i, defaultSet), flipNormalsY);
				}
				List<string> imageSetFilenames = new List<string>();
				for (int i = 0; i < imageSets.Count; i++)
				{
					string setName = imageSets[i].baseName;
					// Builds the selector's display names by stripping the directory, so dir\hero
					// becomes hero with a backslash separator. A separator at index 0 is kept
					// because of the > 0 test.
					int lastDirSeparator = setName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
					if (lastDirSeparator > 0)
					{
						setName = setName.Remove(0, lastDirSeparator + 1);
					}
					imageSetFilenames.Add(setName);
				}

				updateImageSetSelector(imageSetFilenames);
				updateAllImagePreviews();
			}
			else
			{
				showMessageBox("To load a set of images, select one with a valid suffix in the filename (such as '_Left', '_Front', '_Diffuse', etc) - the rest of the image names will be based on this.", "Couldn't find valid filename suffix");
			}
		}

		public void LoadImageSet(string baseName, string fileExtension)
		{
			imageSets.Add(new ImageSet(baseName, fileExtension));

			currentImageSetIndex = imageSets.Count - 1;

			// A processor is created only when the new index runs past the list. Otherwise the one
			// left from an earlier load is reused and reloaded map by map.
			if (currentImageSetIndex >= imageProcessors.Count)
			{
				imageProcessors.Add(new ImageProcessor(showMessageBox));
				imageProcessors[imageProcessors.Count - 1].log = log;
			}
			for (int i = 0; i < (int)ImageType.Map_Count; i++)
			{
				imageProcessors[currentImageSetIndex].LoadImage((ImageType)i, imageSets[currentImageSetIndex].GetFilenameOfType((ImageType)i, defaultSet), flipNormalsY);
			}

			List<string> imageSetFilenames = new List<string>();
			for (int i = 0; i < imageSets.Count; i++)
			{
				string setName = imageSets[i].baseName;
				int lastDirSeparator = setName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				if (lastDirSeparator > 0)
				{
					setName = setName.Remove(0, lastDirSeparator + 1);
				}
				imageSetFilenames.Add(setName);
			}

			updateImageSetSelector(imageSetFilenames);
			updateAllImagePreviews();
		}

		public void LoadMultipleImageSets(List<string> filenames)
		{
			// Files that resolve to the same baseName collapse to one entry, so each set loads
			// once however many of its maps were picked.
			HashSet<string> newNames = new HashSet<string>();
			string defaultExtension = ".png";
			foreach (string name in filenames)
			{
				ImageSet thisSet = new ImageSet(name, defaultSet);
				newNames.Add(thisSet.baseName);
				// Each file overwrites this, so the extension of the last file in the list is used
				// for every set. .png remains only when the list is empty.
				defaultExtension = thisSet.fileExtension;
			}

			int numberOfSetsLoaded = 0;
			foreach (string name in newNames)
			{
				LoadImageSet(name, defaultExtension);
				numberOfSetsLoaded++;
			}

			// Keeps one processor per distinct base name and drops extras left from an earlier,
			// larger batch. Example: 5 processors and 3 new sets remove indices 3 and 4.
			TrimImageProcessors(numberOfSetsLoaded);
		}

		public System.Drawing.Bitmap GetCurrentBitmapByType(ImageType type)
		{
			return imageProcessors[currentImageSetIndex].GetBitmapOfType(type);
		}

		public void SaveCurrentImageByType(ImageType type, string filename)
		{
			// A combined map is written only when both of its source maps hold non-default images.
			// Otherwise the component maps are saved instead through recursive calls.
			if (type == ImageType.NormalOpacityMap)
			{
				if(imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.NormalMap)
				&& imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.DiffuseMap))
				{
					GetCurrentBitmapByType(type).Save(filename);
				}
				else
				{
					SaveCurrentImageByType(ImageType.NormalMap, filename);
				}
			}
			else if (type == ImageType.NormalDepthMap)
			{
				if(imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.NormalMap)
				&& imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.DepthMap))
				{
					GetCurrentBitmapByType(type).Save(filename);
				}
				else
				{
					SaveCurrentImageByType(ImageType.NormalMap, filename);
					SaveCurrentImageByType(ImageType.DepthMap, filename);
				}
			}
			else if (imageProcessors[currentImageSetIndex].HasNonDefaultImage(type))
			{
				GetCurrentBitmapByType(type).Save(filename);
			}
		}

		/// <summary>
		/// Makes the same choices as the overload above, but each map is saved to the filename its
		/// image set derives for that type.
		/// </summary>
		public void SaveCurrentImageByType(ImageType type)
		{
			if (type == ImageType.NormalOpacityMap)
			{
				if(imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.NormalMap)
				&& imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.DiffuseMap))
				{
					GetCurrentBitmapByType(type).Save(GetDefaultFilenameByType(type));
				}
				else
				{
					SaveCurrentImageByType(ImageType.NormalMap);
				}
			}
			else if (type == ImageType.NormalDepthMap)
			{
				if(imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.NormalMap)
				&& imageProcessors[currentImageSetIndex].HasNonDefaultImage(ImageType.DepthMap))
				{
					GetCurrentBitmapByType(type).Save(GetDefaultFilenameByType(type));
				}
				else
				{
					SaveCurrentImageByType(ImageType.NormalMap);
					SaveCurrentImageByType(ImageType.DepthMap);
				}
			}
			else if (imageProcessors[currentImageSetIndex].HasNonDefaultImage(type))
			{
				GetCurrentBitmapByType(type).Save(GetDefaultFilenameByType(type));
			}
		}

		public string GetDefaultFilenameByType (ImageType type)
		{
			return imageSets[currentImageSetIndex].GetFilenameOfType(type, defaultSet);
		}

		public void LoadImageOfType (string filename, ImageType type)
		{
			// Touches only the current processor and refreshes only that one preview.
			imageProcessors[currentImageSetIndex].LoadImage(type, filename, flipNormalsY);
			updateImagePreviewByType(type);
		}
		
		public void LoadDefaultImageOfType(ImageType type)
		{
			imageProcessors[currentImageSetIndex].LoadDefaultImage(type);
			updateImagePreviewByType(type);
		}

		public void AttemptNormalGeneration()
		{
			// The profile checks run in order, and the first failure shows its message and stops
			// before any generation.
			if(!imageProcessors[currentImageSetIndex].SufficientLightingProfiles())
			{
				showMessageBox("To generate normals, you must load a front lighting profile, a left or right lighting profile (or both), and a top or bottom lighting profile (or both).", "Insufficient lighting profiles");
				return;
			}
			if (!imageProcessors[currentImageSetIndex].DoLightingProfilesMatch())
			{
				showMessageBox("To generate a normal map, all of the loaded lighting profile images must be of the same resolution.", "Resolution mismatch");
				return;
			}
			imageProcessors[currentImageSetIndex].GenerateNormals(normalZMultiplier, normalRotationDirection, normalRotationAmount, autoFixNormals, flipNormalsY);
			updateImagePreviewByType(ImageType.NormalMap);
		}

		public void AttemptNormalGenerationAll()
		{
			// Sweeps over processors rather than sets, so processors past the last set are
			// processed too. The index is restored directly, without SelectImageSet, so the
			// preview's processor is unchanged.
			int oldIndex = currentImageSetIndex;
			currentImageSetIndex = 0;
			while (currentImageSetIndex < imageProcessors.Count)
			{
				// A set that fails the checks shows its own message, and the sweep moves on.
				AttemptNormalGeneration();
				currentImageSetIndex++;
			}
			currentImageSetIndex = oldIndex;
		}

		public void AttemptDepthGeneration()
		{
			// Runs without any checks in this class, using the three depth settings above.
			imageProcessors[currentImageSetIndex].GenerateDepthMapFromNormals(depthRefinementSteps, depthGenRespectsEdges, depthMipMultiplier);
			updateImagePreviewByType(ImageType.DepthMap);
		}

		public void AttemptDepthGenerationAll()
		{
			int oldIndex = currentImageSetIndex;
			currentImageSetIndex = 0;
			while (currentImageSetIndex < imageProcessors.Count)
			{
				AttemptDepthGeneration();
				currentImageSetIndex++;
			}
			currentImageSetIndex = oldIndex;
		}

		public void AttemptAOGeneration()
		{
			imageProcessors[currentImageSetIndex].GenerateAOFromDepth(aoConeGradient, aoBoxSize, aoStepSize, ambientLightFlatness);
			updateImagePreviewByType(ImageType.AOMap);
		}

		public void AttemptAOGenerationAll()
		{
			int oldIndex = currentImageSetIndex;
			currentImageSetIndex = 0;
			while (currentImageSetIndex < imageProcessors.Count)
			{
				AttemptAOGeneration();
				currentImageSetIndex++;
			}
			currentImageSetIndex = oldIndex;
		}

		public bool AttemptPaletteGeneration()
		{
			// Returns whether the palette was created, and refreshes the preview only in that
			// case.
			if (imageProcessors[currentImageSetIndex].CreatePaletteFromDiffuseMap(paletteHeight, useSampleLightingForPalette))
			{
				updateImagePreviewByType(ImageType.PaletteMap);
				return true;
			}
			return false;
		}

		public void AttemptPaletteGenerationAll()
		{
			int oldIndex = currentImageSetIndex;
			currentImageSetIndex = 0;
			while (currentImageSetIndex < imageProcessors.Count)
			{
				// Unlike the other sweeps, this one stops at the first set whose palette cannot be
				// created.
				if (!AttemptPaletteGeneration())
				{
					break;
				}
				currentImageSetIndex++;
			}
			currentImageSetIndex = oldIndex;
		}

		public void AttemptIndexGeneration()
		{
			imageProcessors[currentImageSetIndex].GeneratePaletteIndex();
			updateImagePreviewByType(ImageType.IndexMap);
		}

		public void AttemptIndexGenerationAll()
		{
			int oldIndex = currentImageSetIndex;
			currentImageSetIndex = 0;
			while (currentImageSetIndex < imageProcessors.Count)
			{
				AttemptIndexGeneration();
				currentImageSetIndex++;
			}
			currentImageSetIndex = oldIndex;
		}

		public void AttemptAnisotropyGeneration()
		{
			imageProcessors[currentImageSetIndex].GenerateAnisotropyMap(anisotropyExpansionIterations, anisotropyOutputFormat);
			updateImagePreviewByType(ImageType.AnisotropyMap);
		}

		public void AttemptAnisotropyGenerationAll()
		{
			int oldIndex = currentImageSetIndex;
			currentImageSetIndex = 0;
			while (currentImageSetIndex < imageProcessors.Count)
			{
				AttemptAnisotropyGeneration();
				currentImageSetIndex++;
			}
			currentImageSetIndex = oldIndex;
		}

		public string GetFilenameFromCurrentSet(ImageType type)
		{
			// Returns null when no set is loaded, as after ClearImageSets.
			if (currentImageSetIndex != -1 && currentImageSetIndex < imageSets.Count)
			{
				return imageSets[currentImageSetIndex].GetFilenameOfType(type, defaultSet);
			}
			return null;
		}

		public string GetCustomFilename(string suffix, string extention)
		{
			if (currentImageSetIndex != -1 && currentImageSetIndex < imageSets.Count)
			{
				return imageSets[currentImageSetIndex].GetCustomSuffix(suffix, extention);
			}
			// Example with no set loaded: suffix "_Edges" and extension "png" give
			// "Image_Edges.png".
			return "Image" + suffix + "." + extention;
		}

		public void SelectImageSet(int setIndex)
		{
			// Out-of-range requests are ignored, leaving the index, the preview and the image
			// previews as they were.
			if (setIndex < 0)
			{
				return;
			}
			if (setIndex >= imageSets.Count)
			{
				return;
			}
			currentImageSetIndex = setIndex;
			// The preview is repointed before the refresh so that it draws the newly chosen
			// processor.
			lightingPreview.imageProcessor = imageProcessors[currentImageSetIndex];
			updateAllImagePreviews();
		}

		public void SetNormalsFlippedYStatus (bool flipped)
		{
			flipNormalsY = flipped;
			// Can be called before InitialisePreviewWindow; the flag is then only stored for later
			// loads.
			if (lightingPreview != null)
			{
				lightingPreview.flipY = flipped;
			}
		}

		public void AdvanceFrame(System.Object myObject, System.EventArgs myEventArgs)
		{
			// Wraps on the processor count. An index past the last set is rejected by
			// SelectImageSet, so that tick changes nothing.
			int newImageSet = currentImageSetIndex + 1;
			if (newImageSet >= imageProcessors.Count)
			{
				newImageSet = 0;
			}
			SelectImageSet(newImageSet);
		}

		public void StartAnimation()
		{
			if (animationTimer != null)
			{
				animationTimer.Start();
			}
		}

		public void StopAnimation()
		{
			if (animationTimer != null)
			{
				animationTimer.Stop();
			}
		}

		public void SetAnimationFrameTime(int milliseconds)
		{
			animationTimer.Interval = milliseconds;
		}

		public void RenderScene()
		{
			lightingPreview.RenderScene();
		}

		public void ReceiveMousePosition(int x, int y)
		{
			lightingPreview.MoveMouse(x, y);
		}

		public void ReceiveMouseButton(int x, int y, int button, bool isUp) //button: 0 = left, 1 = right
		{
			if(button == 0)
			{
				lightingPreview.leftMouseDown = !isUp;
				if(lightingPreview.depthEditing)
				{
					if(imageProcessors[currentImageSetIndex].depthEditor != null)
					{
						if(!isUp)
						{
							// On a press in depth-editing mode, the screen pixel is turned into a
							// position using the camera and the current rotation, and the set is
							// flagged as edited.
							imageProcessors[currentImageSetIndex].depthEditor.LeftMouseClick(lightingPreview.previewCamera.GetPositionFromPixel(x, y, lightingPreview.rotation));
							imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
						}
						else
						{
							imageProcessors[currentImageSetIndex].depthEditor.LeftMouseRelease();
						}
					}
				}
			}
			else if(button == 1)
			{
				lightingPreview.rightMouseDown = !isUp;
			}
			// The position is forwarded for every button event, so MoveMouse sees the press
			// location as well.
			ReceiveMousePosition(x, y);
		}

		public void ReceiveMouseWheelMovement(int direction) //direction: 1 == away from user, -1 == toward user
		{
			// Direction 1 gives Zoom(-0.01) and direction -1 gives Zoom(0.01).
			lightingPreview.previewCamera.Zoom(-direction * 0.01f);
		}

		public void ResetCamera()
		{
			lightingPreview.previewCamera.Reset();
		}

		public void RecordGif(string filename)
		{
			lightingPreview.StartRecordingGif();
			lightingPreview.gifSaver.saveLocation = filename;
		}

		public void TakeScreenshot(string filename)
		{
			lightingPreview.TakeScreenshot(filename);
		}

		public void ResizePreviewWindow(int width, int height)
		{
			lightingPreview.Resize(width, height);
		}

		public void SetDirectLightColour(System.Drawing.Color colour)
		{
			lightingPreview.directLightColour = colour;
		}

		public void SetUpperAmbientColour(System.Drawing.Color colour)
		{
			lightingPreview.topAmbientColour = colour;
		}

		public void SetLowerAmbientColour(System.Drawing.Color colour)
		{
			lightingPreview.bottomAmbientColour = colour;
		}

		public void SetBackgroundColour(System.Drawing.Color colour)
		{
			lightingPreview.backgroundColour = colour;
		}

		public void SetLightZPosition(float zPos)
		{
			lightingPreview.lightZPos = zPos;
			// Both the stored value and the light vector's Z are set, so the two stay equal.
			lightingPreview.lightPosition.Z = zPos;
		}

		public void SetLightWrapValue(float value)
		{
			lightingPreview.lightWrap = value;
		}

        public void SetAttenuationStrength(float strength)
        {
            lightingPreview.attenuationStrength = strength;
        }

		public void SetLightAnimation (AnimationType type)
		{
			lightingPreview.selectedAnimation = type;
			// FollowCursor stops the preview's own light animation; every other type starts it.
			if(type == AnimationType.FollowCursor)
			{
				lightingPreview.StopAnimation();
			}
			else
			{
				lightingPreview.StartAnimation();
			}
		}

		public void SetAOIntensity(float intensity)
		{
			lightingPreview.ambientOcclusionLevel = intensity;
		}

		public void SetDepthMultiplier(float multiplier)
		{
			lightingPreview.depthAmplification = multiplier;
		}

		public void SetShadowing(bool on)
		{
			lightingPreview.shadowing = on;
		}

		public void SetGlossFromSpecAlpha (bool on)
		{
			lightingPreview.glossFromSpecAlpha = on;
		}

		public void SetCelShading(bool on)
		{
			lightingPreview.celShading = on;
		}

		public void SetCelShadingLevel(int level)
		{
			lightingPreview.celShadingLevel = level;
		}
		
		public void SetContourDisplay(bool on)
		{
			lightingPreview.showContours = on;
		}

		public void SelectShader(ShaderEnum shader)
		{
			lightingPreview.SelectShader(shader);
		}

		public void ReloadShaders()
		{
			lightingPreview.LoadShaders();
		}

		public void SetPreviewRotation(float rotation)
		{
			lightingPreview.rotation = rotation;
		}

		public void SetTilePreview(bool on)
		{
			lightingPreview.tiledPreview = on;
		}

		public void RecentrePreviewRotation()
		{
			lightingPreview.rotation = 0.0f;
		}

		public void SetDrawingAsMesh(bool on)
		{
			lightingPreview.drawAsMesh = on;
		}

		public void LoadSpineFile (string filename)
		{
			// Replaces any Spine object the preview held before.
			lightingPreview.currentSpineData = new SpineData(filename);
			List<string> spineAnimations = lightingPreview.currentSpineData.GetAnimationNames();
			List<string> spineSkins = lightingPreview.currentSpineData.GetSkinNames();
			updateSpineSelectors(spineAnimations, spineSkins);
			// Starts on the first animation and the first skin when those lists are not empty.
			if (spineAnimations.Count > 0)
			{
				PlaySpineAnimation(spineAnimations[0]);
			}
			if (spineSkins.Count > 0)
			{
				SwitchToSpineSkin(spineSkins[0]);
			}

			string spineImagePath = lightingPreview.currentSpineData.GetImagePath();
			// Builds a _Diffuse name so LoadImageSet can parse a set from it: dir/hero.png becomes
			// dir/hero_Diffuse.png. Sets are cleared first so this set lands at index 0. The atlas
			// image itself is then loaded as the diffuse map.
			string defaultPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(spineImagePath), System.IO.Path.GetFileNameWithoutExtension(spineImagePath) + "_Diffuse" + System.IO.Path.GetExtension(spineImagePath));
			ClearImageSets();
			LoadImageSet(defaultPath);
			LoadImageOfType(spineImagePath, ImageType.DiffuseMap);
		}

		public void SwitchToSpineSkin (string skinName)
		{
			if(lightingPreview.currentSpineData != null)
			{
				lightingPreview.currentSpineData.SetSkin(skinName);
			}
		}

		public void PlaySpineAnimation (string animationName)
		{
			if(lightingPreview.currentSpineData != null)
			{
				lightingPreview.currentSpineData.ResetPose();
				// The pose is reset first, so a new animation starts from a reset pose instead of
				// mid-move.
				lightingPreview.currentSpineData.PlayAnimation(animationName);
			}
		}

		public void SetSpinePlayingBackwards(bool backwards)
		{
			if(lightingPreview.currentSpineData != null)
			{
				lightingPreview.currentSpineData.playBackwards = backwards;
			}
		}

		public void SetSpinePlaybackSpeed(float speed)
		{
			if(lightingPreview.currentSpineData != null)
			{
				lightingPreview.currentSpineData.animationSpeed = speed;
			}
		}

		public void ClearSpineObject()
		{
			lightingPreview.currentSpineData = null;
			// Empty lists clear the animation and skin selectors.
			updateSpineSelectors(new List<string>(), new List<string>());
		}

		public bool HasDepthEditor()
		{
			// The guard used by the depth-editor calls below. False means the current processor
			// has no editor.
			return imageProcessors[currentImageSetIndex].depthEditor != null;
		}

		public void SetDepthEditingState(bool enabled)
		{
			if(enabled)
			{
				// The depth map is created if it is missing, before the editing shader is chosen.
				imageProcessors[currentImageSetIndex].CreateEmptyDepthMapIfNeeded();
				lightingPreview.SelectShader(ShaderEnum.DepthEditing);
				lightingPreview.depthEditing = true;
			}
			else
			{
				lightingPreview.depthEditing = false;
			}
		}

		public void GetEdgesFromDiffuseColour(int sensitivity, bool selectionOnly)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.FindDiffuseEdges(imageProcessors[currentImageSetIndex].GetBitmapOfType(ImageType.DiffuseMap), sensitivity, selectionOnly);
				imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
			}
		}

		public void GetEdgesFromSilhouette(int sensitivity, bool selectionOnly)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.FindSilhouetteEdges(imageProcessors[currentImageSetIndex].GetBitmapOfType(ImageType.SilhouetteMap), sensitivity, selectionOnly);
				imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
			}
		}

		public void GetEdgesFromNormals(float sensitivity, bool selectionOnly)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.FindNormalEdges(imageProcessors[currentImageSetIndex].GetBitmapOfType(ImageType.NormalMap), sensitivity, selectionOnly);
				imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
			}
		}

		public void GetEdgesFromDiffuseAlpha(bool selectionOnly)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.FindDiffuseAlphaEdges(imageProcessors[currentImageSetIndex].GetBitmapOfType(ImageType.DiffuseMap), selectionOnly);
				imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
			}
		}

		public void RemoveEdgeSpecks()
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.RemoveSpecks();
			}
		}

		public void ClearAllEdges()
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.ClearAllEdges();
				imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
			}
		}

		public void SetDepthEditorMode(DepthEditMode mode)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.currentMode = mode;
			}
		}

		public void SetSolidPaintingRadius(int radius)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.solidBlobSize = radius;
			}
		}

		public void SetPaintingFalloffDistance(int distance)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.blobFalloffDistance = distance;
			}
		}

		public void SetPaintingIntensity(float intensity)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.selectionLevel = intensity;
			}
		}

		public void SetFalloffByDepth(float range)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.falloffByDepth = range;
			}
		}

		public void DisableFalloffByDepth()
		{
			// Disabling is expressed as a range of -1 passed through the usual setter.
			SetFalloffByDepth(-1.0f);
		}

		public void ExpandSelection(float selectionFalloff)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.ExpandSelection(selectionFalloff);
			}
		}

		public void ClearSelection()
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.ClearSelection();
			}
		}

		public void UndoDepthCommand()
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.Undo();
				updateImagePreviewByType(ImageType.DepthMap);
			}
		}

		public void RedoDepthCommand()
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.Redo();
				updateImagePreviewByType(ImageType.DepthMap);
			}
		}

		public void ShiftSelectionForward(float amount)
		{
			if(HasDepthEditor())
			{
				imageProcessors[currentImageSetIndex].depthEditor.ShiftSelection(amount);
				imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
				updateImagePreviewByType(ImageType.DepthMap);
			}
		}

		public void ShiftSelectionBack(float amount)
		{
			if(HasDepthEditor())
			{
				// Moving back is the same shift with the sign flipped.
				imageProcessors[currentImageSetIndex].depthEditor.ShiftSelection(-amount);
				imageProcessors[currentImageSetIndex].hasDepthBeenEdited = true;
				updateImagePreviewByType(ImageType.DepthMap);
			}
		}

		public void SetLog (LogOutput log)
		{
			this.log = log;
			foreach (ImageProcessor imgProcessor in imageProcessors)
			{
				imgProcessor.log = log;
			}
			if (lightingPreview != null)
			{
				lightingPreview.log = log;
			}
		}

		public bool HasDepthBeenEdited()
		{
			// Set here by depth-editor presses, edge finding, ClearAllEdges and selection shifts,
			// and never cleared in this class.
			return imageProcessors[currentImageSetIndex].hasDepthBeenEdited;
		}

		/// <summary>
		/// These estimates count work in units rather than time. The product is a long, since
		/// several large images quickly pass an int: 1024 × 1024 pixels × 100 steps is already
		/// about 1.05e8.
		/// </summary>
		public long CheckDepthTime (bool countAll)
		{
			int numberOfPixels = 0;
			if (countAll) //if counting all image processors
			{
				for (int i = 0; i < imageProcessors.Count; i++)
				{
					// Sums width × height over every processor, including any past the last set.
					numberOfPixels += imageProcessors[i].width * imageProcessors[i].height;
				}
			}
			else //only count the processed images
			{
				numberOfPixels = imageProcessors[currentImageSetIndex].width * imageProcessors[currentImageSetIndex].height;
			}

			// Example: one 512×512 image with 100 steps gives 26,214,400 units.
			long refinementSteps = (long)numberOfPixels * depthRefinementSteps; //the number of steps in the depth refinement process - we'll say it's the major contributor to the generation time
			return refinementSteps;
		}

		public long CheckAOTime(bool countAll)
		{
			int numberOfPixels = 0;
			if (countAll) //if counting all image processors
			{
				for (int i = 0; i < imageProcessors.Count; i++)
				{
					numberOfPixels += imageProcessors[i].width * imageProcessors[i].height;
				}
			}
			else //only count the processed images
			{
				numberOfPixels = imageProcessors[currentImageSetIndex].width * imageProcessors[currentImageSetIndex].height;
			}

			// Uses integer division: box 5 with step 1 gives 25 per pixel, while box 5 with step 2
			// gives 2 × 2 = 4. aoStepSize must not be 0 here, or the division throws.
			int aoIterations = (aoBoxSize / aoStepSize) * (aoBoxSize / aoStepSize); //the number of iterations involved in the ambient occlusion generation - we'll say this is the major contributor to the generation time
			long totalIterations = (long)numberOfPixels * aoIterations;
			return totalIterations;
		}

		public int CheckNormalsTime(bool countAll)
		{
			int numberOfPixels = 0;
			if (countAll) //if counting all image processors
			{
				for (int i = 0; i < imageProcessors.Count; i++)
				{
					numberOfPixels += imageProcessors[i].width * imageProcessors[i].height;
				}
			}
			else //only count the processed images
			{
				numberOfPixels = imageProcessors[currentImageSetIndex].width * imageProcessors[currentImageSetIndex].height;
			}
			// Normal generation is counted as one unit per pixel.
			return numberOfPixels;
		}

		public void TrimImageProcessors(int numberToKeep)
		{
			// Asking to keep at least as many as exist changes nothing. Otherwise the tail is
			// removed and set 0 is selected, which also repoints the preview.
			if(numberToKeep >= imageProcessors.Count)
			{
				return;
			}
			imageProcessors.RemoveRange(numberToKeep, imageProcessors.Count - numberToKeep);
			SelectImageSet(0);
		}

		public void SaveLightSettingsAsDefaults()
		{
			LightingSettings settings = new LightingSettings();
			settings.SetLightColour (lightingPreview.directLightColour);
			settings.SetUpperAmbientColour (lightingPreview.topAmbientColour);
			settings.SetLowerAmbientColour (lightingPreview.bottomAmbientColour);
			settings.SetBackgroundColour (lightingPreview.backgroundColour);
			settings.wrapAroundLighting = lightingPreview.lightWrap;
			settings.lightZPos = lightingPreview.lightZPos;
			settings.attentuationStrength = lightingPreview.attenuationStrength;
			// Stores only light values, written under the name LightingSettings.
			settings.WriteToXML ("LightingSettings");
		}
	}
}
