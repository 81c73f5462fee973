/*
 * Connects the form's controls to spriteLampCore and gives the core the callbacks it uses to drive
 * the UI. Most event handlers read a slider, numeric selector or checkbox and pass the value on as
 * a core call or a field assignment, often scaled first. Image preview clicks record the clicked
 * type in lastLoadClick and then open the shared imageRightClickMenu at the cursor. The public
 * callbacks refresh previews, rebuild list controls, show message boxes and feed the log. The log
 * keeps its state in two fields: outputLogText holds the full history, and logWindow is non-null
 * only while a popped-out log window is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.IO;
using SpriteLampBackend;

namespace SpriteLampWinforms
{
    public partial class Form1 : Form
    {
        #region Help buttons
        /// <summary>
        /// Each click creates a new help window and passes the section name as the second argument
        /// of LoadHTML; Show is non-modal, so several help windows can be open at once.
        /// </summary>
        private void shaderSettingsHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "shaderParameters");

            helpWindow.Show();
        }

        private void geometrySettingsHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "geometryParameters");

            helpWindow.Show();
        }

        private void anisotropyHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "anisotropyTab");

            helpWindow.Show();
        }

        private void depthEditingHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "depthEditingTab");

            helpWindow.Show();
        }
        #endregion

        #region Load buttons
        /// <summary>
        /// Every preview handler first stores its image type in lastLoadClick and only then shows
        /// the one shared context menu, because that field is the only thing that records which
        /// slot the menu was opened for.
        /// </summary>
        private void leftPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.LeftLight;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void rightPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.RightLight;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void topPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.TopLight;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void bottomPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.BottomLight;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void frontPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.FrontLight;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void aoPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.AOMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void palettePreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.PaletteMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void indexPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.IndexMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void flowPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.FlowMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void anisoPreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.AnisotropyMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }
        #endregion


        #region Spine settings
        /// <summary>
        /// The filter is set again on every click; the ShowDialog result is ignored because loading
        /// happens in openSpineDialogue_FileOk, which is raised only when a file is confirmed.
        /// </summary>
        private void loadSpineFileButton_Click(object sender, EventArgs e)
        {
            //open atlas file
            openSpineDialogue.Filter = "JSON files|*.json;*.JSON";
            openSpineDialogue.ShowDialog();
        }

        private void openSpineDialogue_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                // Only FileNotFoundException is caught here and reported as a missing atlas; any
                // other exception from LoadSpineFile leaves this handler.
                spriteLampCore.LoadSpineFile(openSpineDialogue.FileName);
            }
            catch(FileNotFoundException)
            {
                ShowMessageBox("Couldn't find appropriately named atlas file. The atlas should have the same name as the .json file.", "Couldn't find atlas");
            }

            // Playback direction and speed are pushed from the current controls after every load
            // attempt, including a failed one, so a newly loaded skeleton starts with the settings
            // shown in the UI.
            spriteLampCore.SetSpinePlayingBackwards(rewindAnimationCheck.Checked);
            // The slider is scaled by 0.001, so a value of 1000 gives speed 1.0 and 250 gives
            // 0.25.
            spriteLampCore.SetSpinePlaybackSpeed(spinePlaybackSpeedSlider.Value * 0.001f);
        }

        private void spineAnimationSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item is cast with "as", so a non-string item becomes null; SetSpineLists sets
            // SelectedIndex to 0 after filling the list, which raises this handler and starts the
            // first animation.
            string selectedAnimation = spineAnimationSelector.Items[spineAnimationSelector.SelectedIndex] as string;

            spriteLampCore.PlaySpineAnimation(selectedAnimation);
        }

        private void spineSkinSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            string skinName = spineSkinSelector.Items[spineSkinSelector.SelectedIndex] as string;

            spriteLampCore.SwitchToSpineSkin(skinName);
        }

        private void spinePlaybackSpeedSlider_Scroll(object sender, EventArgs e)
        {
            // This uses the same 0.001 scaling as the load path, so dragging the slider and
            // loading a file give the same speed for the same slider position.
            spriteLampCore.SetSpinePlaybackSpeed(spinePlaybackSpeedSlider.Value * 0.001f);
        }

        private void rewindAnimationCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetSpinePlayingBackwards(rewindAnimationCheck.Checked);
        }

        private void clearSpineFileButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.ClearSpineObject();
        }
        #endregion

        #region Edge Editor Parameters
        private void removeSpecksButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.RemoveEdgeSpecks();
        }

        private void clearEdgesButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.ClearAllEdges();
        }
        #endregion

        #region Depth Editing Parameters
        private void solidSelectionRadiusSelector_ValueChanged(object sender, EventArgs e)
        {
            // The NumericUpDown value is a decimal; the cast to int drops any fractional part.
            spriteLampCore.SetSolidPaintingRadius((int)solidSelectionRadiusSelector.Value);
        }

        private void selectionDropoffSelector_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetPaintingFalloffDistance((int)selectionDropoffSelector.Value);
        }

        private void selectionLevelSelector_ValueChanged(object sender, EventArgs e)
        {
            // The sign of the intensity carries select versus unselect: a level of 0.5 becomes
            // -0.5 while unselectCheck is ticked. unselectCheck_CheckedChanged uses the same
            // logic, so the core gets the right sign whichever control changes.
            if (unselectCheck.Checked)
            {
                spriteLampCore.SetPaintingIntensity(-(float)selectionLevelSelector.Value);
            }
            else
            {
                spriteLampCore.SetPaintingIntensity((float)selectionLevelSelector.Value);
            }
        }        
        #endregion

        #region Paint depth
        private void paintEdgesCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The mode depends on two checkboxes. With paintEdgesCheck off, the mode is
            // PaintSelection whatever removeEdgesCheck says. With it on, removeEdgesCheck picks
            // RemoveEdges or PaintEdges. removeEdgesCheck is enabled only while edge painting is
            // on.
            if(paintEdgesCheck.Checked)
            {
                if (removeEdgesCheck.Checked)
                {
                    spriteLampCore.SetDepthEditorMode(DepthEditMode.RemoveEdges);
                }
                else
                {
                    spriteLampCore.SetDepthEditorMode(DepthEditMode.PaintEdges);
                }

                removeEdgesCheck.Enabled = true;
            }
            else
            {
                spriteLampCore.SetDepthEditorMode(DepthEditMode.PaintSelection);
                removeEdgesCheck.Enabled = false;
            }
        }

        private void unselectCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (unselectCheck.Checked)
            {
                spriteLampCore.SetPaintingIntensity(-(float)selectionLevelSelector.Value);
            }
            else
            {
                spriteLampCore.SetPaintingIntensity((float)selectionLevelSelector.Value);
            }
        }

        private void removeEdgesCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Only the two edge modes are chosen here, because this checkbox can be used only
            // while paintEdgesCheck has it enabled.
            if(removeEdgesCheck.Checked)
            {
                spriteLampCore.SetDepthEditorMode(DepthEditMode.RemoveEdges);
            }
            else
            {
                spriteLampCore.SetDepthEditorMode(DepthEditMode.PaintEdges);
            }
        }

        private void falloffByDepthCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The slider is enabled only while falloff by depth is on. Its value is scaled by 0.1,
            // so 25 gives a falloff of 2.5.
            falloffByHeightSlider.Enabled = falloffByDepthCheck.Checked;

            if(falloffByDepthCheck.Checked)
            {
                spriteLampCore.SetFalloffByDepth(falloffByHeightSlider.Value * 0.1f);
            }
            else
            {
                spriteLampCore.DisableFalloffByDepth();
            }
        }

        private void falloffByHeightSlider_Scroll(object sender, EventArgs e)
        {
            // Because the slider is disabled while falloff is off, user scrolling reaches the core
            // only while falloff by depth is active.
            spriteLampCore.SetFalloffByDepth(falloffByHeightSlider.Value * 0.1f);
        }


        private void depthEditorDepthPreview_Click(object sender, EventArgs e)
        {
            // The depth map preview uses the same path as the other previews: record the type,
            // then open the shared menu.
            lastLoadClick = ImageType.DepthMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }
        #endregion

        #region Detect and delete edges
        private void detectDiffuseColourEdgesButton_Click(object sender, EventArgs e)
        {
            // Every detect button passes edgesFromSelectionCheck. The colour and silhouette
            // sensitivities are passed unscaled, while the normal sensitivity in the button below
            // is scaled by 0.01, so 30 becomes 0.3.
            spriteLampCore.GetEdgesFromDiffuseColour(diffuseColourEdgeSensitivity.Value, edgesFromSelectionCheck.Checked);
        }

        private void detectDiffuseAlphaEdgesButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.GetEdgesFromDiffuseAlpha(edgesFromSelectionCheck.Checked);
        }

        private void detectSilhouetteEdgesButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.GetEdgesFromSilhouette(silhouetteSensitivity.Value, edgesFromSelectionCheck.Checked);
        }

        private void detectEdgesFromNormalButton_Click(object sender, EventArgs e)
        {
            spriteLampCore.GetEdgesFromNormals(normalEdgesSensitivity.Value * 0.01f, edgesFromSelectionCheck.Checked);
        }

        #endregion

        #region Show Contours
        private void showContoursCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetContourDisplay(showContoursCheck.Checked);
        }
        #endregion

        #region Undo redo
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Z undoes and Ctrl+Y redoes a depth command, but only while the depth editing
            // tab is the selected tab; on other tabs these keys do nothing here.
            if(mapTabs.SelectedTab == depthEditingTab)
            {
                if (e.Control && e.KeyCode == Keys.Z)
                {
                    spriteLampCore.UndoDepthCommand();
                }

                if (e.Control && e.KeyCode == Keys.Y)
                {
                    spriteLampCore.RedoDepthCommand();
                }
            }
        }

        /// <summary>
        /// When depth editing is turned off, both editing panels are disabled and the shader is
        /// chosen again from shaderSelector. The selector's index is cast straight to ShaderEnum,
        /// so the item order must match the enum order.
        /// </summary>
        private void depthEditingCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.SetDepthEditingState(depthEditingCheck.Checked);

            if (depthEditingCheck.Checked)
            {
                selectionEditingPanel.Enabled = true;
                edgeEditingPanel.Enabled = true;
            }
            else
            {
                selectionEditingPanel.Enabled = false;
                edgeEditingPanel.Enabled = false;
                spriteLampCore.SelectShader((ShaderEnum)shaderSelector.SelectedIndex);
            }
        }
        #endregion

        private void previewWindowHelpButton_Click(object sender, EventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.LoadHTML("HTMLHelp\\SpriteLampManual.html", "previewWindow");
            helpWindow.Show();
        }

        #region Advanced geometry functions
        private void rotateAmount_ValueChanged(object sender, EventArgs e)
        {
            // The advanced geometry handlers only assign core fields; nothing is recomputed or
            // redrawn here, so a value takes effect the next time the core reads it.
            spriteLampCore.normalRotationAmount = (float)rotateAmount.Value;
        }

        private void rotateDirection_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.normalRotationDirection = (float)rotateDirection.Value;
            // Degrees are converted to radians for the rotation button, so 90 becomes about 1.571.
            // Invalidate queues a repaint so the button shows the new direction.
            normalRotationButton.orientation = (float)((float)rotateDirection.Value * Math.PI / 180.0);
            normalRotationButton.Invalidate();
        }

        private void normalZMultiplier_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.normalZMultiplier = (float)normalZMultiplier.Value;
        }

        private void correctNormalsCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.autoFixNormals = correctNormalsCheck.Checked;
        }
        #endregion

        #region Callback Implementations
        public bool ShowMessageBoxYesNo(string message, string title)
        {
            // Only Yes returns true; No, or any other result, returns false.
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if(result == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// If status differs from the checkbox, assigning Checked raises
        /// depthEditingCheck_CheckedChanged, which passes the state back to
        /// spriteLampCore.SetDepthEditingState and updates the panels. The block below repeats the
        /// panel update so it still happens when the value did not change.
        /// </summary>
        public void SetDepthEditingStatus(bool status)
        {
            depthEditingCheck.Checked = status;

            if (depthEditingCheck.Checked)
            {
                selectionEditingPanel.Enabled = true;
                edgeEditingPanel.Enabled = true;
            }
            else
            {
                selectionEditingPanel.Enabled = false;
                edgeEditingPanel.Enabled = false;
                spriteLampCore.SelectShader((ShaderEnum)shaderSelector.SelectedIndex);
            }
        }

        public void ShowMessageBox(string message, string title)
        {
            // This is the plain OK-only notice with an exclamation icon, used by the Spine loader
            // and available to the core.
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
        }

        /// <summary>
        /// Refreshes every image type below Map_Count in turn, through the lists of previewBoxes,
        /// which are indexed by the ImageType values cast to int.
        /// </summary>
        public void UpdateAllImagePreviews()
        { 
            //for each list of image previews (essentially, for each image type - diffuse, normal etc.)
            for (int i = 0; i < (int)ImageType.Map_Count; i++)
            {
                //for each preview in that list
                foreach (PictureBox preview in previewBoxes[i])
                {
                    //set the image preview appropriately
                    preview.Image = spriteLampCore.GetCurrentBitmapByType((ImageType)i);
                }
            }
        }

        /// <summary>
        /// Only the previews of one type are refreshed. previewBoxes is indexed by the enum value
        /// cast to int, and the core is asked for the bitmap once per preview box.
        /// </summary>
        public void UpdateImagePreviewsByType(ImageType type)
        {
            //for each preview in that list
            foreach (PictureBox preview in previewBoxes[(int)type])
            {
                //set the image preview appropriately
                preview.Image = spriteLampCore.GetCurrentBitmapByType(type);
            }
        }

        public void UpdateImageSetSelector(List<string> names)
        {
            // The list is cleared first so repeated calls replace the entries instead of adding to
            // them; any previous selection is lost.
            imageSetList.Items.Clear();

            foreach (string name in names)
            {
                imageSetList.Items.Add(name);
            }
        }

        public void InvalidatePreviewWindow()
        {
            // Invalidate only queues a repaint of the GL control; drawing happens later, on the
            // control's paint.
            glWindow.Invalidate();
        }

        public void MakePreviewWindowCurrent()
        {
            // This makes glWindow's OpenGL context current, so the core's following GL calls go to
            // the preview window's context.
            glWindow.MakeCurrent();
        }

        public void SetSpineLists(List<string> animationNames, List<string> skinNames)
        {
            // Both selectors are cleared and refilled. Selecting index 0 afterwards raises their
            // SelectedIndexChanged handlers, which play the first animation and switch to the
            // first skin. An empty list leaves that selector with no selection, so its handler is
            // not raised by this method.
            spineAnimationSelector.Items.Clear();
            spineSkinSelector.Items.Clear();

            foreach(string animationName in animationNames)
            {
                spineAnimationSelector.Items.Add(animationName);
            }

            foreach (string skinName in skinNames)
            {
                spineSkinSelector.Items.Add(skinName);
            }

            if (spineAnimationSelector.Items.Count > 0)
            {
                spineAnimationSelector.SelectedIndex = 0;
            }

            if (spineSkinSelector.Items.Count > 0)
            {
                spineSkinSelector.SelectedIndex = 0;
            }
        }

        public void PushStringToLogOutput(string output)
        {
            // The whole history is kept in outputLogText so a log window opened later can start
            // with everything so far; an open window also gets each piece as it arrives.
            outputLogText += output;
            if(logWindow != null)
            {
                logWindow.AppendText(output);
            }
        }
        #endregion

        private void refineDepthStepsSelector_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.depthRefinementSteps = (int)refineDepthStepsSelector.Value;
        }

        private void respectEdgesCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.depthGenRespectsEdges = respectEdgesCheck.Checked;
        }

        private void ambientFlatnessSlider_Scroll(object sender, EventArgs e)
        {
            // The slider is scaled by 0.1, so a position of 7 gives a flatness of 0.7.
            spriteLampCore.ambientLightFlatness = ambientFlatnessSlider.Value * 0.1f;
        }

        private void coneGradientAdjustment_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.aoConeGradient = (float)coneGradientAdjustment.Value;
        }

        private void boxSizeAdjustment_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.aoBoxSize = (int)boxSizeAdjustment.Value;
        }

        private void stepSizeAdjustment_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.aoStepSize = (int)stepSizeAdjustment.Value;
        }

        private void paletteHeightSelector_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.paletteHeight = (int)paletteHeightSelector.Value;
        }

        private void samplePaletteCheck_CheckedChanged(object sender, EventArgs e)
        {
            spriteLampCore.useSampleLightingForPalette = samplePaletteCheck.Checked;
        }

        private void anisoExpansionSelector_ValueChanged(object sender, EventArgs e)
        {
            spriteLampCore.anisotropyExpansionIterations = (int)anisoExpansionSelector.Value;
        }

        private void anisotropyOutputSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selector index is stored directly, so the order of the selector's items decides
            // which number the core receives for each format.
            spriteLampCore.anisotropyOutputFormat = anisotropyOutputSelector.SelectedIndex;
        }

        private void popOutLogButton_Click(object sender, EventArgs e)
        {
            // At most one log window exists at a time. Clicking again while it is open only brings
            // it to the front. A new window gets a reference to this form and the full text
            // collected so far.
            if(logWindow == null)
            {
                logWindow = new LogWindow();
                logWindow.parentFormLink = this;
                logWindow.SetText(outputLogText);
                logWindow.Show();
            }
            else
            {
                logWindow.BringToFront();
            }
        }

        public void LogWindowClosed()
        {
            // Clearing the reference lets the next pop-out click create a new window and stops
            // PushStringToLogOutput from appending to a closed one.
            logWindow = null;
        }

        private void silhouettePreview2_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.SilhouetteMap;
            imageRightClickMenu.Show(Control.MousePosition);
        }

        private void saveDefaultLighting_Click(object sender, EventArgs e)
        {
            spriteLampCore.SaveLightSettingsAsDefaults();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, when disposing
            // is true; the base Form then releases the window and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
