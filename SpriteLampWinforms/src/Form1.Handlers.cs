/*
 * Turns control events on the main form into calls on the shared spriteLampCore object, which
 * holds the image sets, runs the generation steps and drives the preview. Load and save buttons do
 * not name a file type in the dialog call. Instead they first write the intended ImageType to
 * lastLoadClick or lastSaveClick, then open the shared open dialog, save dialog or right-click
 * image menu. The menu handlers here read lastLoadClick back. Generation buttons use
 * processAllCheck to choose between the current set and every set. Lighting controls keep the
 * colour swatches, colour dialogs and sliders in step with the values the core holds. The copy
 * buttons put argument strings describing the current settings on the clipboard.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


using SpriteLampBackend;

namespace SpriteLampWinforms
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The confirmation only appears when the core reports depth edits, and declining returns
        /// before anything changes. On continue, depth editing is switched off in both the core and
        /// the form. The open dialog is then shown with the load type set to ImageSet.
        /// </summary>
        private void loadSetButton_Click(object sender, EventArgs e)
        {
            if (spriteLampCore.HasDepthBeenEdited() && !ShowMessageBoxYesNo("Loading a new image set with different dimensions will erase any depth editing you have undertaken. Do you wish to continue?", "Erase depth editing work"))
            {
                return;
            }
            // The core flag and the form's own display are cleared together so the two never
            // disagree about whether editing is active.
            spriteLampCore.SetDepthEditingState(false);
            SetDepthEditingStatus(false);
            lastLoadClick = ImageType.ImageSet;
            openDialogue.ShowDialog();
        }

        private void resetCameraButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.ResetCamera();
        }

        private void celShadingCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The level selector is usable only while cel shading is on, and it follows the
            // checkbox on every change.
            celShadingLevels.Enabled = celShadingCheck.Checked;
            spriteLampCore.SetCelShading(celShadingCheck.Checked);
        }

        /// <summary>
        /// processAllCheck picks between all sets and the current set, and CheckDepthTime is asked
        /// for an estimate over the same scope. Only an estimate above the fixed threshold asks the
        /// user; an estimate equal to or below it starts generation at once. Answering No returns
        /// before any generation starts.
        /// </summary>
        private void generateDepth_Click(object sender, EventArgs e)
        {
            if (processAllCheck.Checked)
            {
                if (spriteLampCore.CheckDepthTime(true) > 100000000)
                {
                    if (!ShowMessageBoxYesNo("This process is estimated to take some time (more than ten seconds). This is affected by the size and number of images and the number of depth iterations selected. Are you sure you want to proceed?", "Long process warning"))
                    {
                        return;
                    }
                }
                // Reached either with a small estimate or after the user agreed to the long run.
                spriteLampCore.AttemptDepthGenerationAll();
            }
            else
            {
                if (spriteLampCore.CheckDepthTime(false) > 100000000)
                {
                    if (!ShowMessageBoxYesNo("This process is estimated to take some time (more than ten seconds). This is affected by the size and number of images and the number of depth iterations selected. Are you sure you want to proceed?", "Long process warning"))
                    {
                        return;
                    }
                }
                spriteLampCore.AttemptDepthGeneration();
            }
        }

        /// <summary>
        /// The save type is recorded before the dialog opens, and the suggested name comes from the
        /// core's default for depth maps. The filter is left as the dialog already has it.
        /// </summary>
        private void saveDepthButton_Click(object sender, EventArgs e)
        {
            lastSaveClick = ImageType.DepthMap;
            saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.DepthMap);
            saveFileDialogue.ShowDialog();
        }
        
        /// <summary>
        /// The right-click menu opens at the cursor. Its items (open, clear, preview) act on
        /// whatever lastLoadClick holds, so the type must be set before the menu is shown.
        /// </summary>
        private void specPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.SpecMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void emissivePreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.EmissiveMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        /// <summary>
        /// Same confirm-then-generate pattern as depth generation, but with CheckAOTime and a lower
        /// threshold than the depth check.
        /// </summary>
        private void generateAO_Click(object sender, EventArgs e)
        {
            if (processAllCheck.Checked)
            {
                if (spriteLampCore.CheckAOTime(true) > 30000000)
                {
                    if (!ShowMessageBoxYesNo("This process is estimated to take some time (more than ten seconds). This is affected by the size and number of images and the ratio of box size to step size. Are you sure you want to proceed?", "Long process warning"))
                    {
                        return;
                    }
                }
                spriteLampCore.AttemptAOGenerationAll();
            }
            else
            {
                if (spriteLampCore.CheckAOTime(false) > 30000000)
                {
                    if (!ShowMessageBoxYesNo("This process is estimated to take some time (more than ten seconds). This is affected by the size and number of images and the ratio of box size to step size. Are you sure you want to proceed?", "Long process warning"))
                    {
                        return;
                    }
                }
                spriteLampCore.AttemptAOGeneration();
            }
        }

        /// <summary>
        /// Records AOMap as the save type and suggests the core's default AO file name.
        /// </summary>
        private void saveAOButton_Click(object sender, EventArgs e)
        {
            lastSaveClick = ImageType.AOMap;
            saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.AOMap);
            saveFileDialogue.ShowDialog();
        }

        /// <summary>
        /// Needs an OpenGL context current on this thread and throws
        /// GraphicsContextMissingException otherwise. It reads the whole framebuffer of glWindow
        /// into a new 24-bit bitmap and returns it to the caller.
        /// </summary>
        public Bitmap GrabScreenshot()
        {
            if (OpenTK.Graphics.GraphicsContext.CurrentContext == null)
                throw new OpenTK.Graphics.GraphicsContextMissingException();

            Bitmap bmp = new Bitmap(glWindow.Width, glWindow.Height);
            // The bitmap is locked for writing in 24bpp format so ReadPixels can write straight
            // into its memory at Scan0. Bgr is requested because GDI+ stores Format24bppRgb pixels
            // in blue, green, red byte order.
            BitmapData data = bmp.LockBits(glWindow.ClientRectangle, ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            OpenTK.Graphics.OpenGL.GL.ReadPixels(0, 0, glWindow.Width, glWindow.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, data.Scan0);
            bmp.UnlockBits(data);

            // Rotate180FlipX amounts to a vertical flip. OpenGL returns the bottom row first,
            // while a bitmap stores the top row first, so without this the image would be upside
            // down.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);

            return bmp;
        }

        private void outputGifButton_Click(object sender, EventArgs e)
        {
            lastSaveClick = ImageType.GifPreview;
            // The filter is narrowed to gifs for this dialog only and put back once it closes,
            // saved or cancelled, since the depth, AO and similar save buttons don't set it.
            saveFileDialogue.Filter = "Animated gifs|*.GIF; *.gif";
            // The suggested name is built by the core from the given suffix and extension, not
            // from the per-type default.
            saveFileDialogue.FileName = spriteLampCore.GetCustomFilename("_Preview","gif");
            saveFileDialogue.ShowDialog();
            saveFileDialogue.Filter = "Image Files|*.BMP;*.JPG;*.GIF;*.EXIF;*.PNG;*.TIFF;*.bmp;*.jpg;*.gif;*.exif;*.png;*.tiff";
        }

        /// <summary>
        /// Sets the general image filter explicitly, so this dialog does not depend on what the
        /// previous save left behind. The suggested name is a PNG with a render suffix.
        /// </summary>
        private void screenshotButton_Click(object sender, EventArgs e)
        {
            lastSaveClick = ImageType.LightRender;
            saveFileDialogue.Filter = "Image Files|*.BMP;*.JPG;*.GIF;*.EXIF;*.PNG;*.TIFF;*.bmp;*.jpg;*.gif;*.exif;*.png;*.tiff";
            saveFileDialogue.FileName = spriteLampCore.GetCustomFilename("_Render", "png");
            saveFileDialogue.ShowDialog();
        }

        private void saveSetButton_Click(object sender, EventArgs e)
        {
            // Asks with a plain Yes/No box; any answer other than Yes saves nothing.
            DialogResult result = MessageBox.Show("This will save all the outputs that you've generated, with their default names. It will overwrite existing files with the same if there are any. Are you sure this is what you want?", "Save image set output?", MessageBoxButtons.YesNo);
            if(result == DialogResult.Yes)
            {
                if(saveAllImagesCheck.Checked)
                {
                    //we save the normalmaps to all the set- save the current set selection first
                    int currentlySelectedIndex = imageSetList.SelectedIndex;
                    // Each set is selected in the core and then saved; the list control's own
                    // selection is left unchanged, so it raises no change event at the end and the
                    // core is sent back to its set here.
                    for(int i = 0; i < imageSetList.Items.Count; i++)
                    {
                        //select set number i
                        spriteLampCore.SelectImageSet(i);
                        // SaveImageSet writes whatever set the core has selected, which is why the
                        // core's selection is moved here rather than the list's. Each call also
                        // relabels the button and restarts the timer, so the label changes once
                        // per set.
                        SaveImageSet();
                    }
                    //return the selection to the set we were on
                    imageSetList.SelectedIndex = currentlySelectedIndex;
                    spriteLampCore.SelectImageSet(currentlySelectedIndex);
                }
                else
                {
                    //save the current normalmap settings
                    SaveImageSet();
                }
            }
        }

        /// <summary>
        /// A subroutine of saveSetButton_Click.
        /// Saves the output image set for the imageset the user has selected in imagesList.
        /// </summary>
        private void SaveImageSet()
        {
            //save each of the images the user has selected for saving
            if(saveNormalsCheck.Checked)
            {
                // Each checkbox gates one output type on its own, in this fixed order. With none
                // checked, nothing is written but the button still shows the saved state.
                spriteLampCore.SaveCurrentImageByType(ImageType.NormalMap);
            }
            if(saveDepthCheck.Checked)
            {
                spriteLampCore.SaveCurrentImageByType(ImageType.DepthMap);
            }
            if (saveAOCheck.Checked)
            {
                spriteLampCore.SaveCurrentImageByType(ImageType.AOMap);
            }
            if(savePaletteCheck.Checked)
            {
                spriteLampCore.SaveCurrentImageByType(ImageType.PaletteMap);
            }
            if(saveIndexMapCheck.Checked)
            {
                spriteLampCore.SaveCurrentImageByType(ImageType.IndexMap);
            }
            if(saveAnisotropyCheck.Checked)
            {
                spriteLampCore.SaveCurrentImageByType(ImageType.AnisotropyMap);
            }
            if(saveNormalOpacityCheck.Checked)
            {
                spriteLampCore.SaveCurrentImageByType(ImageType.NormalOpacityMap);
            }
            if(saveNormalDepthCheck.Checked)
            {
                spriteLampCore.SaveCurrentImageByType(ImageType.NormalDepthMap);
            }
            // The button stays disabled with the saved label until savedTextTimer ticks, which
            // keeps it from being pressed again while the label is showing.
            saveSetButton.Text = "Saved!";
            saveSetButton.Enabled = false;
            savedTextTimer.Start();
        }

        private void savedTextTimer_Tick(object sender, EventArgs e)
        {
            // Restores the normal label and re-enables the button. Stopping the timer makes it
            // fire only once per save.
            saveSetButton.Text = "Save output set";
            saveSetButton.Enabled = true;
            savedTextTimer.Stop();
        }

        private void lowFrequencySlider_Scroll(object sender, EventArgs e)
        {
            // Each slider step is 0.1, so a value of 7 sets 0.7. copyDepthSettingsButton_Click
            // exports the same scaled value.
            spriteLampCore.depthMipMultiplier = lowFrequencySlider.Value * 0.1f;
        }

        private void lightWrap_Scroll(object sender, EventArgs e)
        {
            // The raw integer slider value is passed on; any scaling is left to the core.
            spriteLampCore.SetLightWrapValue(lightWrap.Value);
        }

        private void depthAmplification_Scroll(object sender, EventArgs e)
        {
            // Passes the slider's integer value unchanged.
            spriteLampCore.SetDepthMultiplier(depthAmplification.Value);
        }

        private void tileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetTilePreview(tileCheckBox.Checked);
        }

        private void celShadingLevels_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value from the numeric control is truncated to an int.
            spriteLampCore.SetCelShadingLevel((int)celShadingLevels.Value);
        }

        private void shadowCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetShadowing(shadowCheck.Checked);
        }

        private void silhouetteHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This is a greyscale image that you create, whose hard edges represent desired discontinuities in the depth map (such as the edge of a foreground object).", "Silhouette map", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The sign depends on the animation mode. In mode 2 the bar means a Y position and is sent
        /// positive; otherwise it is negated. For example, a value of 5 gives 0.5 in mode 2 and
        /// -0.5 in the other modes. lightAnimationSelector_SelectedIndexChanged applies the same
        /// rule, so the two places must change together.
        /// </summary>
        private void lightDepthAdjuster_Scroll(object sender, EventArgs e)
        {
            //set the light's depth pos to the value of the lightdepthadjuster
            if(lightAnimationSelector.SelectedIndex == 2)
            {
                spriteLampCore.SetLightZPosition(lightDepthAdjuster.Value * 0.1f);
            }
            else
            {
                spriteLampCore.SetLightZPosition(lightDepthAdjuster.Value * -0.1f);
            }
        }

        private void directLightColourSwatch_Click(object sender, EventArgs e)
        {
            // Only OK applies the colour. Cancel leaves both the core and the swatch as they were.
            if(directLightColourDialogue.ShowDialog() == DialogResult.OK)
            {
                spriteLampCore.SetDirectLightColour(directLightColourDialogue.Color);
                directLightColourSwatch.BackColor = directLightColourDialogue.Color;
            }
        }

        private void upperAmbientColourSwatch_Click(object sender, EventArgs e)
        {
            if(ambientLightColourDialogue.ShowDialog() == DialogResult.OK)
            {
                // While the lock is on, the lower ambient colour in the core follows this colour.
                // The lower swatch and its own dialog are not touched, so they keep the last
                // colour chosen for the lower ambient.
                spriteLampCore.SetUpperAmbientColour(ambientLightColourDialogue.Color);
                upperAmbientColourSwatch.BackColor = ambientLightColourDialogue.Color;
                if(lockAmbientCheck.Checked == true)
                {
                    spriteLampCore.SetLowerAmbientColour(ambientLightColourDialogue.Color);
                }
            }
        }

        private void lockAmbientCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Locking copies the upper ambient colour, held by ambientLightColourDialogue, into
            // the core's lower ambient. Unlocking sends back the colour still shown on the lower
            // swatch, which is the last one picked independently. The lower controls are disabled
            // while the lock is on.
            if(lockAmbientCheck.Checked == true)
            {
                spriteLampCore.SetLowerAmbientColour(ambientLightColourDialogue.Color);
            }
            else
            {
                spriteLampCore.SetLowerAmbientColour(lowerAmbientColourSwatch.BackColor);
            }
            lowerAmbientLabel.Enabled = !(lockAmbientCheck.Checked);
            lowerAmbientColourSwatch.Enabled = !(lockAmbientCheck.Checked);
        }

        /// <summary>
        /// Builds a new LightingSettings and pushes its colours to the core and to every dialog and
        /// swatch. Updating the dialogs as well means the next colour dialog opens on the current
        /// colour.
        /// </summary>
        private void SetDefaultLightSettings()
        {
            LightingSettings newSettings = new LightingSettings("LightingSettings");

            System.Drawing.Color lightColour = newSettings.GetLightColour(); 
            System.Drawing.Color upperAmbient = newSettings.GetUpperAmbientColour();
            System.Drawing.Color lowerAmbient = newSettings.GetLowerAmbientColour();
            System.Drawing.Color backColour = newSettings.GetBackgroundColour();
                        
            spriteLampCore.SetDirectLightColour(lightColour);
            spriteLampCore.SetUpperAmbientColour(upperAmbient);
            spriteLampCore.SetLowerAmbientColour(lowerAmbient);
            spriteLampCore.SetBackgroundColour(backColour);

            directLightColourDialogue.Color = lightColour;
            directLightColourSwatch.BackColor = lightColour;
            ambientLightColourDialogue.Color = upperAmbient;
            upperAmbientColourSwatch.BackColor = upperAmbient;
            secondAmbientColourDialogue.Color = lowerAmbient;
            lowerAmbientColourSwatch.BackColor = lowerAmbient;
            backgroundColourDialogue.Color = backColour;
            backgroundColourSwatch.BackColor = backColour;
            // If the lock was on, unchecking it raises lockAmbientCheck_CheckedChanged, which
            // sends the lower swatch colour to the core. The swatch was set just above, so the
            // default lower colour is what gets sent.
            lockAmbientCheck.Checked = false;

            // Each slider position is the inverse of the scaling its handler uses. Attenuation
            // divides by 0.003 to match attentuationAdjuster_Scroll, so 0.03 becomes 10. The light
            // Z position is multiplied by -10 to match the negated 0.1 step. A resulting value
            // outside a slider's Minimum to Maximum makes the TrackBar throw.
            attentuationAdjuster.Value = (int)Math.Round(newSettings.attentuationStrength / 0.003f);
            lightWrap.Value = (int)newSettings.wrapAroundLighting;
            lightDepthAdjuster.Value = (int)(newSettings.lightZPos * -10.0f);

            // Setting a TrackBar's Value from code does not raise Scroll, so the core is given the
            // values here directly. It gets the settings' exact values, not the rounded slider
            // positions.
            spriteLampCore.SetAttenuationStrength(newSettings.attentuationStrength);
            spriteLampCore.SetLightWrapValue(newSettings.wrapAroundLighting);
            spriteLampCore.SetLightZPosition(newSettings.lightZPos);
        }

        private void resetLightsButton_Click(object sender, EventArgs e)
        {
            // Restores every lighting value from a fresh default settings object.
            SetDefaultLightSettings();
        }

        private void lowerAmbientColourSwatch_Click(object sender, EventArgs e)
        {
            // While the lock is on, clicks on the lower swatch are ignored because the lower
            // colour follows the upper one.
            if(lockAmbientCheck.Checked == true)
            {
                return;
            }
            if(secondAmbientColourDialogue.ShowDialog() == DialogResult.OK)
            {
                spriteLampCore.SetLowerAmbientColour(secondAmbientColourDialogue.Color);
                lowerAmbientColourSwatch.BackColor = secondAmbientColourDialogue.Color;
            }
        }

        private void backgroundColourSwatch_Click(object sender, EventArgs e)
        {
            if(backgroundColourDialogue.ShowDialog() == DialogResult.OK)
            {
                // Applies the background colour only when the dialog closes with OK.
                spriteLampCore.SetBackgroundColour(backgroundColourDialogue.Color);
                backgroundColourSwatch.BackColor = backgroundColourDialogue.Color;
            }
        }

        private void aoSlider_Scroll(object sender, EventArgs e)
        {
            // Sends the intensity as a fraction of the slider's maximum; for example, 25 on a
            // slider with maximum 100 gives 0.25. The float cast comes before the division,
            // otherwise integer division would give 0 for every value below the maximum.
            spriteLampCore.SetAOIntensity((float)aoSlider.Value / aoSlider.Maximum);
        }

        private void drawAsMeshCheck_CheckedChanged(object sender, EventArgs e)
        {
            // In mesh mode the same rotation slider turns the preview about Y instead of Z, so
            // only the label changes here.
            spriteLampCore.SetDrawingAsMesh(drawAsMeshCheck.Checked);
            if (drawAsMeshCheck.Checked)
            {
                rotationLabel.Text = "Rotation about Y";
            }
            else
            {
                rotationLabel.Text = "Rotation about Z";
            }
        }

        private void yRotationSlider_Scroll(object sender, EventArgs e)
        {
            spriteLampCore.SetPreviewRotation(yRotationSlider.Value);
        }

        private void recentreButton_Click(object sender, EventArgs e)
        {
            // Setting the slider from code raises no Scroll, so the core is recentred with its own
            // call.
            yRotationSlider.Value = 0;
            spriteLampCore.RecentrePreviewRotation();
        }

        private void flipYCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetNormalsFlippedYStatus(flipYCheck.Checked);
        }

        private void attentuationAdjuster_Scroll(object sender, EventArgs e)
        {
            // Each attenuation step is 0.003; SetDefaultLightSettings divides by the same factor
            // to place the slider.
            spriteLampCore.SetAttenuationStrength(attentuationAdjuster.Value * 0.003f);
        }

        /// <summary>
        /// Both normal-map previews lead to the same NormalMap menu state.
        /// </summary>
        private void normalMapPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.NormalMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void normalPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.NormalMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void silhouettePreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.SilhouetteMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        /// <summary>
        /// Both depth previews set DepthMap, so either one opens the same menu target.
        /// </summary>
        private void depthMapPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.DepthMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void depthPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.DepthMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void aoPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.AOMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void generateAnisotropyButton_Click(object sender, EventArgs e)
        {
            // Unlike depth and AO, anisotropy generation runs without a time estimate or
            // confirmation.
            if (processAllCheck.Checked)
            {
                spriteLampCore.AttemptAnisotropyGenerationAll();
            }
            else
            {
                spriteLampCore.AttemptAnisotropyGeneration();
            }
        }

        private void saveAnisotropyButton_Click(object sender, EventArgs e)
        {
            // Records AnisotropyMap as the save type and suggests the core's default anisotropy
            // file name.
            lastSaveClick = ImageType.AnisotropyMap;
            saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.AnisotropyMap);
            saveFileDialogue.ShowDialog();
        }

        private void anisotropyPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.AnisotropyMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void reloadShaderButton_Click(object sender, EventArgs e)
        {
            // After the reload, the selected shader is chosen again by casting the selector index
            // to ShaderEnum. The selector's item order therefore has to match the enum's values.
            spriteLampCore.ReloadShaders();
            spriteLampCore.SelectShader((ShaderEnum)shaderSelector.SelectedIndex);
        } 

        private void flowPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.FlowMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void openMap_Click(object sender, EventArgs e)
        {
            // The confirmation is skipped for spec and emissive loads. For every other type it
            // appears only when depth has been edited, and declining returns before anything
            // changes.
            if (lastLoadClick != ImageType.SpecMap && lastLoadClick != ImageType.SpecMap &&
                lastLoadClick != ImageType.EmissiveMap && spriteLampCore.HasDepthBeenEdited() && !ShowMessageBoxYesNo("Loading a new image of this type with different dimensions can destroy depth editing you have undertaken. Do you wish to continue?", "Erase depth editing work"))
            {
                return;
            }
            // Depth editing is switched off before the dialog opens, so it stays off even if the
            // user then cancels the dialog.
            spriteLampCore.SetDepthEditingState(false);
            SetDepthEditingStatus(false);
            openDialogue.ShowDialog();
        }

        private void clearMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Replaces the image of the type last clicked with the core's default image for that
            // type.
            spriteLampCore.LoadDefaultImageOfType(lastLoadClick);
        }

        private void previewMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each choice opens a separate non-modal window holding the core's current bitmap for
            // the clicked type.
            InspectionWindow newWindow = new InspectionWindow();
            newWindow.SetPreviewImage(spriteLampCore.GetCurrentBitmapByType(lastLoadClick));
            newWindow.Show();
        }

        private void lightAnimationSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode 2 relabels the depth bar and its ends. It also reapplies the bar's current
            // value with the sign that mode uses, so the light moves without the bar being
            // touched.
            if (lightAnimationSelector.SelectedIndex == 2)
            {
                lightDepthLabel.Text = "Light Y position:";

                //invert the meaning of the Z position bar
                backgroundLightLabel.Text = "Higher";
                foregroundLightLabel.Text = "Lower";
                //invert the projected light's Z position
                spriteLampCore.SetLightZPosition(lightDepthAdjuster.Value * 0.1f);

            }
            else
            {
                lightDepthLabel.Text = "Light Z position:";

                backgroundLightLabel.Text = "Background";
                foregroundLightLabel.Text = "Foreground";
                // Other modes send the bar value negated, matching lightDepthAdjuster_Scroll.
                spriteLampCore.SetLightZPosition(lightDepthAdjuster.Value * -0.1f);
            }

            switch (lightAnimationSelector.SelectedIndex)
            {
                case 0:
                    spriteLampCore.SetLightAnimation(AnimationType.FollowCursor);
                    break;
                case 1:
                    spriteLampCore.SetLightAnimation(AnimationType.VerticalOrbit);
                    break;
                case 2:
                    spriteLampCore.SetLightAnimation(AnimationType.HorizontalOrbit);
                    break;
                // Any index other than the three known ones falls back to following the cursor.
                default:
                    spriteLampCore.SetLightAnimation(AnimationType.FollowCursor);
                    break;
            }
        }

        private void shaderSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Casts the selector index directly to ShaderEnum, so the item order must match the
            // enum.
            spriteLampCore.SelectShader((ShaderEnum)shaderSelector.SelectedIndex);
        }

        private void palettePreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.PaletteMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void indexPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.IndexMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void indexSaveButton_Click(object sender, EventArgs e)
        {
            // Records IndexMap as the save type and suggests the core's default index-map file
            // name.
            lastSaveClick = ImageType.IndexMap;
            saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.IndexMap);
            saveFileDialogue.ShowDialog();
        }

        private void generatePaletteButton_Click(object sender, EventArgs e)
        {
            // Palette generation, like index generation below, runs without a time check.
            if (processAllCheck.Checked)
            {
                spriteLampCore.AttemptPaletteGenerationAll();
            }
            else
            {
                spriteLampCore.AttemptPaletteGeneration();
            }
        }

        private void generateIndexButton_Click(object sender, EventArgs e)
        {
            if (processAllCheck.Checked)
            {
                spriteLampCore.AttemptIndexGenerationAll();
            }
            else
            {
                spriteLampCore.AttemptIndexGeneration();
            }
        }

        private void undoButton_Click(object sender, EventArgs e)
        {
            // Undo and redo are left entirely to the core's depth command history.
            spriteLampCore.UndoDepthCommand();
        }

        private void redoButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.RedoDepthCommand();
        }

        private void expandSelectionButton_Click(object sender, EventArgs e)
        {
            // The decimal chooser value is converted to float for the core.
            spriteLampCore.ExpandSelection((float)expansionDegradeChooser.Value);
        }

        private void depthForwardButton_Click(object sender, EventArgs e)
        {
            // Each slider step shifts the selection by 0.1, so a value of 3 moves it 0.3. The back
            // button uses the same amount.
            spriteLampCore.ShiftSelectionForward(0.1f * depthModifyAmountSlider.Value);
        }

        private void depthBackButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.ShiftSelectionBack(0.1f * depthModifyAmountSlider.Value);
        }
        
        private void clearSelectionButton_Click(object sender, EventArgs e)
        {
            // Clears the current depth selection in the core.
            spriteLampCore.ClearSelection();
        }

        private void glossFromMapCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetGlossFromSpecAlpha(glossFromMapCheck.Checked);
        }

        private void copyNormalSettingsButton_Click(object sender, EventArgs e)
        {
            string result = "";
            // Each flag is appended with a leading space, and only settings that differ from their
            // defaults are exported. The rotation angle goes out only together with a non-zero
            // rotation amount.
            if((float)rotateAmount.Value != 0.0f)
            {
                result = result + " -nRotAmount " + (float)rotateAmount.Value;
                result = result + " -nRotAngle " + (float)rotateDirection.Value;
            }
            if((float)normalZMultiplier.Value != 1.0f)
            {
                result = result + " -nBend " + (float)normalZMultiplier.Value;
            }
            if(correctNormalsCheck.Checked == true)
            {
                result = result + " -nFlatFix";
            }
            if(flipYCheck.Checked == true)
            {
                result = result + " -nFlipY";
            }
            // A save flag is always appended, with -nSave also used when nothing is selected
            // (index -1). The result is therefore never empty, which Clipboard.SetText requires.
            switch(normalMapSaveSelection.SelectedIndex)
            {
                case 0:
                    result = result + " -nSave";
                    break;
                case 1:
                    result = result + " -noSave";
                    break;
                case 2:
                    result = result + " -ndSave";
                    break;
                default:
                    result = result + " -nSave";
                    break;
            }
            Clipboard.SetText(result);
        }

        private void copyDepthSettingsButton_Click(object sender, EventArgs e)
        {
            string result = "";
            // The low-frequency value is always exported, scaled by 0.1 like the slider handler.
            // Refine steps are exported only when they differ from 50. For example, a slider at 7
            // with 50 steps gives " -dLowFreq 0.7 -dSave".
            result = result + " -dLowFreq " + (lowFrequencySlider.Value * 0.1f);
            if((float)refineDepthStepsSelector.Value != 50.0f)
            {
                result = result + " -dRefSteps " + (float)refineDepthStepsSelector.Value;
            }
            result = result + " -dSave";
            Clipboard.SetText(result);
        }

        private void copyAOSettingsButton_Click(object sender, EventArgs e)
        {
            string result = "";
            // Cone gradient and box size are always written, and the step size only when it is not
            // 1. Light flatness uses the slider value times 0.1.
            result = result + " -aoConeGrad " + (float)coneGradientAdjustment.Value;
            result = result + " -aoBoxSize " + (int)boxSizeAdjustment.Value;
            if((int)stepSizeAdjustment.Value != 1)
            {
                result = result + " -aoStepSize " + (int)stepSizeAdjustment.Value;
            }
            result = result + " -aoLightFlatness " + (ambientFlatnessSlider.Value * 0.1f);
            result = result + " -aoSave";
            Clipboard.SetText(result);
        }

        private void copyAnisoSettingsButton_Click(object sender, EventArgs e)
        {
            string result = "";
            result = result + " -anisoExpandCount " + (int)anisoExpansionSelector.Value;
            result = result + " -anisoType ";
            // The output type name follows the selector index, with vector used for any other
            // index.
            switch (anisotropyOutputSelector.SelectedIndex)
            {
                case 0:
                    result = result + "vector";
                    break;
                case 1:
                    result = result + "doubleVector";
                    break;
                case 2:
                    result = result + "angle";
                    break;
                default:
                    result = result + "vector";
                    break;
            }
            result = result + " -aSave";
            Clipboard.SetText(result);
        }

        private void copyPaletteSettingsButton_Click(object sender, EventArgs e)
        {
            string result = "";
            // Palette height is always written, and lighting sampling only when its box is
            // checked. Both the palette and index save flags are always appended.
            result = result + " -pHeight " + (int)paletteHeightSelector.Value;
            if (samplePaletteCheck.Checked)
            {
                result = result + " -pSampleLighting";
            }
            result = result + " -pSave";
            result = result + " -iSave";
            Clipboard.SetText(result);
        }

        private void normalRotationButton_Click(object sender, EventArgs e)
        {
            // The clicked flag drives dragging in MouseMove. WinForms raises MouseDown, then
            // Click, then MouseUp, so MouseUp clears the flag after this sets it.
            normalRotationButton.clicked = true;
        }

        private void normalRotationButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (normalRotationButton.clicked)
            {
                // The cursor offset is taken from the button's centre, and y is negated because
                // screen y grows downward. Atan2 gives radians from -π to π, which become degrees
                // shifted into 0 to 360. On a 40x40 button, (30,20) gives 0 and (20,10) gives 90.
                // rotateDirection's range must cover this, or setting Value throws.
                int x = (e.X - (normalRotationButton.Width / 2));
                int y = (e.Y - (normalRotationButton.Height / 2));
                normalRotationButton.orientation = (float)Math.Atan2(-y, x);
                float degrees = (float)((normalRotationButton.orientation * 180.0f) / Math.PI);
                if (degrees < 0.0f)
                {
                    degrees += 360.0f;
                }
                rotateDirection.Value = (decimal)degrees;
                // Invalidate makes the button repaint with the new orientation.
                normalRotationButton.Invalidate();
            }
        }

        private void normalRotationButton_MouseUp(object sender, MouseEventArgs e)
        {            
            // Releasing the mouse ends the drag.
            normalRotationButton.clicked = false;
        }
        private void normalRotationButton_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the button also ends the drag, so MouseMove stops tracking even if the
            // release happens outside.
            normalRotationButton.clicked = false;
        }

        private void normalRotationButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Repeats MouseMove's angle calculation, so a single press sets the direction without
            // any dragging.
            normalRotationButton.clicked = true;
            int x = (e.X - (normalRotationButton.Width / 2));
            int y = (e.Y - (normalRotationButton.Height / 2));
            normalRotationButton.orientation = (float)Math.Atan2(-y, x);
            float degrees = (float)((normalRotationButton.orientation * 180.0f) / Math.PI);
            if (degrees < 0.0f)
            {
                degrees += 360.0f;
            }
            rotateDirection.Value = (decimal)degrees;
            normalRotationButton.Invalidate();
        }

        private void savePaletteButton_Click(object sender, EventArgs e)
        {
            // Records PaletteMap as the save type and suggests the core's default palette file
            // name.
            lastSaveClick = ImageType.PaletteMap;
            saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.PaletteMap);
            saveFileDialogue.ShowDialog();
        }

        private void imageSetList_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void imageSetList_DragOver(object sender, DragEventArgs e)
        {
        }

        private void imageSetList_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void imageSetList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that case is ignored rather than
            // passed to the core.
            if (imageSetList.SelectedIndex < 0)
            {
                return;
            }
            spriteLampCore.SelectImageSet(imageSetList.SelectedIndex);
        }

        private void animateCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Starts or stops the preview animation to match the checkbox.
            if(animateCheck.Checked == true)
            {
                spriteLampCore.StartAnimation();
            }
            else
            {
                spriteLampCore.StopAnimation();
            }
        }

        private void frameTimeSelection_ValueChanged(object sender, EventArgs e)
        {            
            // The rate is found by integer division, for example 40 ms gives 25 fps.
            int frameTime = (int)frameTimeSelection.Value;
            int timeInFramesPerSec = 1000 / frameTime;
            // Setting the other control's Value raises its ValueChanged, which leaves this frame
            // time as it is when it already gives that rate (36 ms -> 27 fps keeps 36 ms).
            frameRateSelector.Value = timeInFramesPerSec;
            spriteLampCore.SetAnimationFrameTime(frameTime);
        }

        private void frameRateSelector_ValueChanged(object sender, EventArgs e)
        {
            int frameTime = (int)frameRateSelector.Value;
            // Changing frameTimeSelection here raises its handler, which sets a rate that already
            // matches. For example, 27 fps becomes 37 ms, and 1000/37 gives 27 again.
            // NumericUpDown raises no event for an unchanged value, so the back-and-forth stops
            // there.
            int timeInMsec = 1000 / frameTime;
            // A frame time that already gives this rate is kept, so the truncating round trip
            // doesn't rewrite what was typed there (36 ms -> 27 fps would give 37 ms).
            if (1000 / (int)frameTimeSelection.Value != frameTime)
            {
                frameTimeSelection.Value = timeInMsec;
                spriteLampCore.SetAnimationFrameTime(timeInMsec);
            }
        }

        private void imagesTabHelpButton_Click(object sender, EventArgs e)
        {
            // Each help button opens a new non-modal window on the manual at its own section
            // anchor.
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "imagesTab");
            helpWindow.Show();
        }

        private void normalMapsHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "normalMapParams");
            helpWindow.Show();
        }

        private void depthMapHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "depthMapParams");
            helpWindow.Show();
        }

        private void aoMapHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "aoMapParams");
            helpWindow.Show();
        }

        private void paletteTabHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "paletteTab");
            helpWindow.Show();
        }

        private void spineHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "spineTab");
            helpWindow.Show();
        }

        private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help key opens the manual with an empty anchor rather than at a particular
            // section.
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "");
            helpWindow.Show();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            //show a help window at startup (this is set to false in the settings after, so this does not happen
            //in future except when accessed via the relevant button
            //we do this here, rather than in the constructor, so that sprite lamp opens before sending
            //the user a notice that this is happening
            if (Properties.Settings.Default.ShowHelpAtStartup)
            {
                HelpWindow helpWindow = new HelpWindow();
                helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "");
                helpWindow.Show();
                // The message box is modal and appears after the non-modal manual window has
                // already been shown.
                MessageBox.Show("Since this is your first time running Sprite Lamp, I've opened the manual in a separate window. In the future, clicking on any button labeled with a question mark will open the manual to the relevant section.", "Welcome to Sprite Lamp!", MessageBoxButtons.OK);
                Properties.Settings.Default.ShowHelpAtStartup = false;
                Properties.Settings.Default.Save();
            }
        }

        private void diffusePreviewPaletteTab_Click(object sender, EventArgs e)
        {
            // The palette tab's diffuse preview sets DiffuseMap as the type for the right-click
            // menu.
            lastLoadClick = ImageType.DiffuseMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void loadPaletteButton_Click(object sender, EventArgs e)
        {
            // Opens the dialog directly, without the depth-editing check or reset that
            // openMap_Click performs.
            lastLoadClick = ImageType.PaletteMap;
            openDialogue.ShowDialog();
        }

        private void selectPaletteShaderButton_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises shaderSelector_SelectedIndexChanged, which selects the
            // shader by index; the call below selects the same shader again, so index 1 must stay
            // CelWithPalette.
            shaderSelector.SelectedIndex = 1;
            spriteLampCore.SelectShader(ShaderEnum.CelWithPalette);
        }

        private void selectAnisotropicShaderButton_Click(object sender, EventArgs e)
        {
            // Index 2 must stay PhongWard for the same reason.
            shaderSelector.SelectedIndex = 2;
            spriteLampCore.SelectShader(ShaderEnum.PhongWard);
        }

        private void lightSettingsHelpButton_Click(object sender, EventArgs e)
        {
            // Opens the manual at the lighting parameters section.
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "lightingParameters");
            helpWindow.Show();
        }
    }
}
