/*
 * The main window connects a WinForms interface to the SpriteLampCore backend. On load it creates
 * the core and hands it callbacks for message boxes, preview refreshes, set and Spine selectors,
 * and logging. It also sets up the OpenTK preview control, maps every ImageType to the
 * PictureBoxes that show it, loads an example image set and then disables a group of features.
 * Loading and saving share one open dialog and one save dialog; lastLoadClick and lastSaveClick
 * record which image type the pending dialog is for, and the FileOk handlers act on them. Mouse
 * and wheel input on the preview control is passed straight to the core, and painting and resizing
 * wait until the control reports it has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using SpriteLampBackend;

namespace SpriteLampWinforms
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every handler here calls into this backend object; it is created in Form1_Load, so the
        /// field stays null until the form's Load event has run.
        /// </summary>
        SpriteLampCore spriteLampCore;
        /// <summary>
        /// Records which image type the next open-dialog result belongs to. The preview click
        /// handlers set it, and openDialogue_FileOk reads it: ImageSet loads whole sets, and any
        /// other value goes to LoadImageOfType. It starts as Invalid.
        /// </summary>
        ImageType lastLoadClick = ImageType.Invalid;
        /// <summary>
        /// Records which image type the pending save is for. It is set before saveFileDialogue is
        /// shown and read in saveFileDialogue_FileOk, where GifPreview and LightRender have their
        /// own branches and every other value, including the initial Invalid, is passed to
        /// SaveCurrentImageByType.
        /// </summary>
        ImageType lastSaveClick = ImageType.Invalid;
        /// <summary>
        /// Set by previewWindow_Load. The paint and resize handlers return early until it is true,
        /// so the core is not asked to render or resize before the GL control has loaded.
        /// </summary>
        bool isPreviewWindowLoaded = false;
        /// <summary>
        /// Holds one list per ImageType, indexed by the enum cast to int and filled by
        /// LinkPreviewBoxes; one map type can appear in several boxes across different tabs.
        /// </summary>
        List<PictureBox>[] previewBoxes;
        LogWindow logWindow;
        String outputLogText;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The OpenTK control the core renders the lit preview into. Its width and height go to the
        /// core at start-up and on every resize, and its Paint event is attached in code in
        /// Form1_Load.
        /// </summary>
        private OpenTK.GLControl glWindow;
        private System.Windows.Forms.PictureBox topLightPreview;
        private System.Windows.Forms.OpenFileDialog openDialogue;
        private System.Windows.Forms.PictureBox rightLightPreview;
        private System.Windows.Forms.PictureBox bottomLightPreview;
        private System.Windows.Forms.PictureBox frontLightPreview;
        private System.Windows.Forms.PictureBox leftLightPreview;
        private System.Windows.Forms.PictureBox normalMapPreview;
        private System.Windows.Forms.Button generateNormalButton;
        private System.Windows.Forms.Button saveNormalButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialogue;
        private System.Windows.Forms.Panel lightProfilesPanel;
        private System.Windows.Forms.Button loadSetButton;
        private System.Windows.Forms.PictureBox diffusePreview;
        private System.Windows.Forms.Label diffusePreviewLabel;
        public System.Windows.Forms.ColorDialog directLightColourDialogue;
        private System.Windows.Forms.Button resetCameraButton;
        private System.Windows.Forms.Button outputGifButton;
        public System.Windows.Forms.ColorDialog ambientLightColourDialogue;
        public System.Windows.Forms.ColorDialog backgroundColourDialogue;
        private System.Windows.Forms.CheckBox celShadingCheck;
        private System.Windows.Forms.NumericUpDown celShadingLevels;
        private System.Windows.Forms.PictureBox depthMapPreview;
        private System.Windows.Forms.TrackBar lightDepthAdjuster;
        private System.Windows.Forms.TrackBar lightWrap;
        private System.Windows.Forms.Label lightWrapLabel;
        private System.Windows.Forms.Label bendNormalsLabel;
        private System.Windows.Forms.Label specPreviewLabel;
        private System.Windows.Forms.PictureBox specPreview;
        private System.Windows.Forms.Button generateDepth;
        private System.Windows.Forms.TrackBar depthAmplification;
        private System.Windows.Forms.Label depthAmpLabel;
        private System.Windows.Forms.Button saveDepthButton;
        private System.Windows.Forms.NumericUpDown normalZMultiplier;
        private System.Windows.Forms.Panel additionalImagesPanel;
        private System.Windows.Forms.PictureBox emissivePreview;
        private System.Windows.Forms.Label emissiveLabel;
        private System.Windows.Forms.Button generateAO;
        private System.Windows.Forms.Button saveAOButton;
        private System.Windows.Forms.PictureBox aoPreview;
        private System.Windows.Forms.Label coneGradientLabel;
        private System.Windows.Forms.NumericUpDown coneGradientAdjustment;
        private System.Windows.Forms.Label boxSizeLabel;
        private System.Windows.Forms.NumericUpDown boxSizeAdjustment;
        private System.Windows.Forms.Label stepSizeLabel;
        private System.Windows.Forms.NumericUpDown stepSizeAdjustment;
        private System.Windows.Forms.CheckBox shadowCheck;
        private System.Windows.Forms.NumericUpDown refineDepthStepsSelector;
        private System.Windows.Forms.CheckBox tileCheckBox;
        private System.Windows.Forms.Button saveSetButton;
        private System.Windows.Forms.Timer savedTextTimer;
        public System.Windows.Forms.ColorDialog secondAmbientColourDialogue;
        private System.Windows.Forms.TrackBar lowFrequencySlider;
        private System.Windows.Forms.Label depthFrequencySlider;
        private System.Windows.Forms.PictureBox silhouettePreview;
        private System.Windows.Forms.TabControl mapTabs;
        private System.Windows.Forms.Label depthIterationsLabel;
        private System.Windows.Forms.Label silhouetteLabel;
        private System.Windows.Forms.PictureBox normalPreview2;
        private System.Windows.Forms.Label normalLabel2;
        private System.Windows.Forms.PictureBox depthPreview2;
        private System.Windows.Forms.Label depthLabel2;
        private System.Windows.Forms.CheckBox lockAmbientCheck;
        private System.Windows.Forms.Label lowerAmbientLabel;
        private System.Windows.Forms.Label upperAmbientLabel;
        private System.Windows.Forms.Label directLightLabel;
        private System.Windows.Forms.Panel backgroundColourSwatch;
        private System.Windows.Forms.Label backgroundColourLabel;
        private System.Windows.Forms.Panel lowerAmbientColourSwatch;
        private System.Windows.Forms.Panel upperAmbientColourSwatch;
        private System.Windows.Forms.Panel directLightColourSwatch;
        private System.Windows.Forms.Button resetLightsButton;
        private System.Windows.Forms.TrackBar aoSlider;
        private System.Windows.Forms.Label aoLabel;
        private System.Windows.Forms.Label lightDepthLabel;
        private System.Windows.Forms.TrackBar yRotationSlider;
        private System.Windows.Forms.CheckBox drawAsMeshCheck;
        private System.Windows.Forms.Button recentreButton;
        private System.Windows.Forms.Label rotationLabel;
        private System.Windows.Forms.CheckBox flipYCheck;
        private System.Windows.Forms.TrackBar attentuationAdjuster;
        private System.Windows.Forms.Label attenuationLabel;
        private System.Windows.Forms.TabPage anisotropyTab;
        private System.Windows.Forms.Button generateAnisotropyButton;
        private System.Windows.Forms.PictureBox anisotropyPreview;
        private System.Windows.Forms.PictureBox flowPreview;
        private System.Windows.Forms.Button saveAnisotropyButton;
        private System.Windows.Forms.Button reloadShaderButton;
        private System.Windows.Forms.NumericUpDown anisoExpansionSelector;
        private System.Windows.Forms.ContextMenuStrip imageRightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem openMap;
        private System.Windows.Forms.ToolStripMenuItem clearMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewMapToolStripMenuItem;
        private System.Windows.Forms.Label anisoPreviewLabel;
        private System.Windows.Forms.Label flowPreviewLabel;
        private System.Windows.Forms.ComboBox lightAnimationSelector;
        private System.Windows.Forms.ComboBox shaderSelector;
        private System.Windows.Forms.TabPage paletteTab;
        private System.Windows.Forms.PictureBox palettePreview;
        private System.Windows.Forms.PictureBox indexPreview;
        private System.Windows.Forms.Button saveIndexButton;
        private System.Windows.Forms.Button generateIndexButton;
        private System.Windows.Forms.Label paletteLabel;
        private System.Windows.Forms.Label resLabel;
        private System.Windows.Forms.NumericUpDown rotateAmount;
        private System.Windows.Forms.NumericUpDown rotateDirection;
        private System.Windows.Forms.CheckBox correctNormalsCheck;
        private System.Windows.Forms.Label rotateAmountLabel;
        private System.Windows.Forms.Label rotateDirectionLabel;
        private System.Windows.Forms.Label anisotropyIterationsLabel;
        private System.Windows.Forms.ComboBox anisotropyOutputSelector;
        private System.Windows.Forms.Panel selectionEditingPanel;
        private System.Windows.Forms.Button redoButton;
        private System.Windows.Forms.Button undoButton;
        private System.Windows.Forms.TrackBar ambientFlatnessSlider;
        private System.Windows.Forms.Label ambientLightFlatnessLabel;
        private System.Windows.Forms.NumericUpDown expansionDegradeChooser;
        private System.Windows.Forms.Button expandSelectionButton;
        private System.Windows.Forms.Button depthBackButton;
        private System.Windows.Forms.Button depthForwardButton;
        private System.Windows.Forms.Button clearSelectionButton;
        private System.Windows.Forms.CheckBox glossFromMapCheck;
        private System.Windows.Forms.Button screenshotButton;
        private System.Windows.Forms.Button copyNormalSettingsButton;
        private System.Windows.Forms.Button copyDepthSettingsButton;
        private System.Windows.Forms.Button copyAOSettingsButton;
        private System.Windows.Forms.Button copyAnisoSettingsButton;
        private System.Windows.Forms.Button copyPaletteSettingsButton;
        private RotationSelector normalRotationButton;
        private System.Windows.Forms.Button savePaletteButton;
        private System.Windows.Forms.Label paletteHeightLabel;
        private System.Windows.Forms.NumericUpDown paletteHeightSelector;
        private System.Windows.Forms.ListBox imageSetList;
        private System.Windows.Forms.CheckBox processAllCheck;
        private System.Windows.Forms.CheckBox animateCheck;
        private System.Windows.Forms.CheckBox saveAllImagesCheck;
        private System.Windows.Forms.CheckBox samplePaletteCheck;
        private System.Windows.Forms.TabPage imagesTab;
        private System.Windows.Forms.TabPage generationTab;
        private System.Windows.Forms.TabPage depthEditingTab;
        private System.Windows.Forms.TabPage previewTab;
        private System.Windows.Forms.Panel aoOptionsPanel;
        private System.Windows.Forms.Label aoOptionsLabel;
        private System.Windows.Forms.Panel depthOptionsPanel;
        private System.Windows.Forms.Label depthOptionsLabel;
        private System.Windows.Forms.Panel normalOptionsPanel;
        private System.Windows.Forms.Label normalOptionsLabel;
        private System.Windows.Forms.Label fpsLabel;
        private System.Windows.Forms.Label mpfLabel;
        private System.Windows.Forms.NumericUpDown frameRateSelector;
        private System.Windows.Forms.NumericUpDown frameTimeSelection;
        private System.Windows.Forms.CheckBox saveAnisotropyCheck;
        private System.Windows.Forms.CheckBox saveIndexMapCheck;
        private System.Windows.Forms.CheckBox savePaletteCheck;
        private System.Windows.Forms.CheckBox saveAOCheck;
        private System.Windows.Forms.CheckBox saveNormalDepthCheck;
        private System.Windows.Forms.CheckBox saveDepthCheck;
        private System.Windows.Forms.CheckBox saveNormalsCheck;
        private System.Windows.Forms.Panel lightSettingsPanel;
        private System.Windows.Forms.Label lightAnimationLabel;
        private System.Windows.Forms.Label selectShaderLabel;
        private System.Windows.Forms.Label lightSettingsLabel;
        private System.Windows.Forms.Button imagesTabHelpButton;
        private System.Windows.Forms.Button aoMapHelpButton;
        private System.Windows.Forms.Button depthMapHelpButton;
        private System.Windows.Forms.Button normalMapsHelpButton;
        private System.Windows.Forms.Button generatePaletteButton;
        private System.Windows.Forms.PictureBox diffusePreviewPaletteTab;
        private System.Windows.Forms.Button loadPaletteButton;
        private System.Windows.Forms.Button selectPaletteShaderButton;
        private System.Windows.Forms.Button selectAnisotropicShaderButton;
        private System.Windows.Forms.Button geometrySettingsHelpButton;
        private System.Windows.Forms.Button paletteTabHelpButton;
        private System.Windows.Forms.Button saveDefaultLighting;
        private System.Windows.Forms.PictureBox leftArrow1;
        private System.Windows.Forms.PictureBox downLeftArrow3;
        private System.Windows.Forms.PictureBox downLeftArrow2;
        private System.Windows.Forms.PictureBox downLeftArrow4;
        private System.Windows.Forms.PictureBox leftDownArrow1;
        private System.Windows.Forms.PictureBox rightArrow2;
        private System.Windows.Forms.PictureBox downLeftArrow1;
        private System.Windows.Forms.PictureBox rightArrow1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel shaderSettingsPanel;
        private System.Windows.Forms.Panel multipleImageSetsPanel;
        private System.Windows.Forms.Label multipleSetsLabel;
        private System.Windows.Forms.Label geometrySettings;
        private System.Windows.Forms.Label shaderSettingsLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label aoPreviewLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label depthPreviewLabel;
        private System.Windows.Forms.Panel normalPreviewBackPanel;
        private System.Windows.Forms.Label normalPreviewLabel;
        private System.Windows.Forms.PictureBox frontPreview2;
        private System.Windows.Forms.PictureBox bottomPreview2;
        private System.Windows.Forms.PictureBox topPreview2;
        private System.Windows.Forms.PictureBox rightPreview2;
        private System.Windows.Forms.PictureBox leftPreview2;
        private System.Windows.Forms.Label anisoMapPreview2;
        private System.Windows.Forms.Label flowMapPreview2;
        private System.Windows.Forms.Label indexMapPreviewLabel2;
        private System.Windows.Forms.Label paletteMapPreviewLabel2;
        private System.Windows.Forms.Label aoPreviewLabel2;
        private System.Windows.Forms.PictureBox aoPreview2;
        private System.Windows.Forms.PictureBox anisoPreview2;
        private System.Windows.Forms.PictureBox flowPreview2;
        private System.Windows.Forms.PictureBox indexPreview2;
        private System.Windows.Forms.PictureBox palettePreview2;
        private System.Windows.Forms.Label frontLightPreviewLabel2;
        private System.Windows.Forms.Label rightLightPreviewLabel2;
        private System.Windows.Forms.Label leftLightPreviewLabel2;
        private System.Windows.Forms.Label bottomLightPreviewLabel2;
        private System.Windows.Forms.Label topPreviewLabel2;
        private System.Windows.Forms.Button shaderSettingsHelpButton;
        private System.Windows.Forms.Button lightSettingsHelpButton;
        private System.Windows.Forms.Label foregroundLightLabel;
        private System.Windows.Forms.Label backgroundLightLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Panel paletteParametersPanel;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Panel anisotropySettingsPanel;
        private System.Windows.Forms.Label anisotropyFormatLabel;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Button anisotropyHelpButton;
        private System.Windows.Forms.Button depthEditingHelpButton;
        private System.Windows.Forms.Button spineHelpButton;
        private System.Windows.Forms.Button loadSpineFileButton;
        private System.Windows.Forms.Label spineAnimationLabel;
        private System.Windows.Forms.ComboBox spineAnimationSelector;
        private System.Windows.Forms.OpenFileDialog openSpineDialogue;
        private System.Windows.Forms.TabPage spineTab;
        private System.Windows.Forms.TrackBar spinePlaybackSpeedSlider;
        private System.Windows.Forms.Label spineSkinLabel;
        private System.Windows.Forms.ComboBox spineSkinSelector;
        private System.Windows.Forms.Label spinePlaybackSpeedLabel;
        private System.Windows.Forms.CheckBox rewindAnimationCheck;
        private System.Windows.Forms.Button clearSpineFileButton;
        private System.Windows.Forms.Label sensitivityLabel;
        private System.Windows.Forms.TrackBar normalEdgesSensitivity;
        private System.Windows.Forms.TrackBar silhouetteSensitivity;
        private System.Windows.Forms.TrackBar diffuseColourEdgeSensitivity;
        private System.Windows.Forms.Button removeSpecksButton;
        private System.Windows.Forms.CheckBox edgesFromSelectionCheck;
        private System.Windows.Forms.Button clearEdgesButton;
        private System.Windows.Forms.Label selectionDropoffRadiusLabel;
        private System.Windows.Forms.Label solidSelectionRadiusLabel;
        private System.Windows.Forms.NumericUpDown selectionDropoffSelector;
        private System.Windows.Forms.NumericUpDown solidSelectionRadiusSelector;
        private System.Windows.Forms.Label selectionLevelLabel;
        private System.Windows.Forms.NumericUpDown selectionLevelSelector;
        private System.Windows.Forms.CheckBox paintEdgesCheck;
        private System.Windows.Forms.CheckBox removeEdgesCheck;
        private System.Windows.Forms.PictureBox depthEditorDepthPreview;
        private System.Windows.Forms.TrackBar depthModifyAmountSlider;
        private System.Windows.Forms.CheckBox falloffByDepthCheck;
        private System.Windows.Forms.TrackBar falloffByHeightSlider;
        private System.Windows.Forms.Button detectDiffuseAlphaEdgesButton;
        private System.Windows.Forms.Button detectEdgesFromNormalButton;
        private System.Windows.Forms.Button detectSilhouetteEdgesButton;
        private System.Windows.Forms.Button detectDiffuseColourEdgesButton;
        private System.Windows.Forms.CheckBox showContoursCheck;
        private System.Windows.Forms.CheckBox depthEditingCheck;
        private System.Windows.Forms.Panel edgeEditingPanel;
        private System.Windows.Forms.Label selectionEditingLabel;
        private System.Windows.Forms.Label bigDepthShiftLabel;
        private System.Windows.Forms.Label smallDepthShiftLabel;
        private System.Windows.Forms.Label depthMapLabel3;
        private System.Windows.Forms.Label editEdgesLabel;
        private System.Windows.Forms.Label detectionTypeLabel;
        private System.Windows.Forms.Label expansionDecayLabel;
        private System.Windows.Forms.Label wideSelectionBandLabel;
        private System.Windows.Forms.Label narrowSelectionBandLabel;
        private System.Windows.Forms.ComboBox normalMapSaveSelection;
        private System.Windows.Forms.Label normalOutputLabel;
        private System.Windows.Forms.CheckBox saveNormalOpacityCheck;
        private System.Windows.Forms.CheckBox respectEdgesCheck;
        private System.Windows.Forms.TextBox anisoOutputWarning;
        private System.Windows.Forms.Button previewWindowHelpButton;
        private System.Windows.Forms.Button popOutLogButton;
        private System.Windows.Forms.Label silhouetteLabel2;
        private System.Windows.Forms.PictureBox silhouettePreview2;
        private System.Windows.Forms.CheckBox unselectCheck;

        public Form1()
        {
            // Creates every designer control assigned to the fields above; they are null until it
            // returns, and Form1_Load depends on all of them existing.
            InitializeComponent();
        }

        //Initialise variables and OpenGL window
        private void Form1_Load(object sender, EventArgs e)
        {
            spriteLampCore = new SpriteLampCore();
            // All five callbacks into this form are wrapped in their delegate types and assigned
            // before FinaliseDelegates is called, so any new callback belongs above that call.
            spriteLampCore.showMessageBox = new ShowMessageBox(ShowMessageBox);
            spriteLampCore.updateAllImagePreviews = new UpdateAllImagePreviews(UpdateAllImagePreviews);
            spriteLampCore.updateImagePreviewByType = new UpdateImagePreviewByType(UpdateImagePreviewsByType);
            spriteLampCore.updateImageSetSelector = new UpdateImageSetSelector(UpdateImageSetSelector);
            spriteLampCore.updateSpineSelectors = new UpdateSpineSelectors(SetSpineLists);

            spriteLampCore.FinaliseDelegates();
            // Log text from the core is routed through PushStringToLogOutput, the same method
            // DoVersionDisables uses for its welcome line.
            spriteLampCore.SetLog(new LogOutput(new PushOutput(PushStringToLogOutput)));

            // The core receives the control's current client size, for example 800 by 600,
            // together with the InvalidatePreviewWindow and MakePreviewWindowCurrent callbacks
            // from this form.
            spriteLampCore.InitialisePreviewWindow(glWindow.Width, glWindow.Height, InvalidatePreviewWindow, MakePreviewWindowCurrent);

            // Preview boxes are linked before the image sets are cleared and the example set is
            // loaded, so previewBoxes is filled by then.
            LinkPreviewBoxes();
            // Paint is attached here in code, but previewWindow_Paint still draws nothing until
            // previewWindow_Load has set the loaded flag.
            glWindow.Paint += previewWindow_Paint;
            spriteLampCore.ClearImageSets();
            // Builds a relative path from the "Examples" folder, the platform's separator and the
            // file name, giving for example Examples\ExampleHead_Front.png on Windows.
            spriteLampCore.LoadImageSet("Examples" + Path.DirectorySeparatorChar + "ExampleHead_Front.png");
            

            //set up dropdowns
            lightAnimationSelector.SelectedIndex = 0;
            // Each dropdown starts on its first entry; for normalMapSaveSelection this means
            // saveNormalButton_Click takes its NormalMap case until the user picks another entry.
            shaderSelector.SelectedIndex = 0;
            anisotropyOutputSelector.SelectedIndex = 0;
            normalMapSaveSelection.SelectedIndex = 0;

            // Shows text such as "Preview resolution: 800x600"; previewWindow_Resize rewrites it
            // in the same format after each resize.
            resLabel.Text = "Preview resolution: " + glWindow.Width + "x" + glWindow.Height;

            logWindow = null;


            SetDefaultLightSettings();

            // Runs after the dropdowns have been set. Its removal of the third shader entry leaves
            // shaderSelector's selected index of 0 pointing at the same item.
            DoVersionDisables();

            // A LightingSettings object built from the name "LightingSettings" is written straight
            // back to XML under that same name as the last step of loading.
            LightingSettings settings = new LightingSettings("LightingSettings");
            settings.WriteToXML("LightingSettings");
        }

        //To be called when PreviewWindowControl needs to be drawn
        private void previewWindow_Paint(object sender, EventArgs e)
        {
            if (!isPreviewWindowLoaded)
                return;

            // The core draws the scene, and SwapBuffers then presents the finished frame on the
            // control; without the swap the new frame would not appear.
            spriteLampCore.RenderScene();
            glWindow.SwapBuffers();

        }

        //To be called when PreviewWindowControl loads
        private void previewWindow_Load(object sender, EventArgs e)
        {
            // From this point on, paint and resize events are passed to the core.
            isPreviewWindowLoaded = true;
        }

        //Resize preview window to current size
        private void previewWindow_Resize(object sender, EventArgs e)
        {
            //Method can be called before window is rendered, so will cause errors.
            //This fixes that.
            if (!isPreviewWindowLoaded)
                return;

            // The core is told the control's new client size, and the resolution label is updated
            // to match.
            spriteLampCore.ResizePreviewWindow(glWindow.Width, glWindow.Height);

            resLabel.Text = "Preview resolution: " + glWindow.Width + "x" + glWindow.Height;
        }

        private void LinkPreviewBoxes()
        {
            // The array length is Map_Count, so every ImageType below that value gets a slot. Any
            // type that never has a box added below keeps an empty list rather than null.
            previewBoxes = new List<PictureBox>[(int)ImageType.Map_Count];
            //make list for each type of image
            for (int i = 0; i < (int)ImageType.Map_Count; i++)
            {
                previewBoxes[i] = new List<PictureBox>();
            }

            //Light preview
            previewBoxes[(int)ImageType.LeftLight].Add(leftLightPreview);
            previewBoxes[(int)ImageType.RightLight].Add(rightLightPreview);
            previewBoxes[(int)ImageType.TopLight].Add(topLightPreview);
            previewBoxes[(int)ImageType.BottomLight].Add(bottomLightPreview);
            previewBoxes[(int)ImageType.FrontLight].Add(frontLightPreview);

            //Diffuse preview
            previewBoxes[(int)ImageType.DiffuseMap].Add(diffusePreview);
            // The diffuse map is shown on both the images tab and the palette tab, so its list
            // holds two boxes.
            previewBoxes[(int)ImageType.DiffuseMap].Add(diffusePreviewPaletteTab);
            //Spec preview
            previewBoxes[(int)ImageType.SpecMap].Add(specPreview);
            //Emissive preview
            previewBoxes[(int)ImageType.EmissiveMap].Add(emissivePreview);

            //Normal preview
            previewBoxes[(int)ImageType.NormalMap].Add(normalMapPreview);
            previewBoxes[(int)ImageType.NormalMap].Add(normalPreview2);

            //Depth preview
            previewBoxes[(int)ImageType.DepthMap].Add(depthMapPreview);
            // The depth map appears in three places, one of them the depth editor, so its list
            // holds three boxes.
            previewBoxes[(int)ImageType.DepthMap].Add(depthPreview2);
            previewBoxes[(int)ImageType.DepthMap].Add(depthEditorDepthPreview);

            //AO Preview
            previewBoxes[(int)ImageType.AOMap].Add(aoPreview);

            //Silhouette Preview
            previewBoxes[(int)ImageType.SilhouetteMap].Add(silhouettePreview);

            //Flow preview
            previewBoxes[(int)ImageType.FlowMap].Add(flowPreview);

            //Anisotropy preview
            previewBoxes[(int)ImageType.AnisotropyMap].Add(anisotropyPreview);

            //Palette preview
            previewBoxes[(int)ImageType.PaletteMap].Add(palettePreview);

            //Index preview
            previewBoxes[(int)ImageType.IndexMap].Add(indexPreview);



            // The second previews, named with a "2", are added after the primary boxes, so for
            // each of these types the primary box sits at index 0 and its copy at index 1.
            previewBoxes[(int)ImageType.LeftLight].Add(leftPreview2);
            previewBoxes[(int)ImageType.RightLight].Add(rightPreview2);
            previewBoxes[(int)ImageType.TopLight].Add(topPreview2);
            previewBoxes[(int)ImageType.BottomLight].Add(bottomPreview2);
            previewBoxes[(int)ImageType.FrontLight].Add(frontPreview2);
            previewBoxes[(int)ImageType.AOMap].Add(aoPreview2);
            previewBoxes[(int)ImageType.PaletteMap].Add(palettePreview2);
            previewBoxes[(int)ImageType.IndexMap].Add(indexPreview2);
            previewBoxes[(int)ImageType.FlowMap].Add(flowPreview2);
            previewBoxes[(int)ImageType.AnisotropyMap].Add(anisoPreview2);
            previewBoxes[(int)ImageType.SilhouetteMap].Add(silhouettePreview2);

        }

        private void DoVersionDisables()
        {
            // The welcome line goes through the same log path that the core writes to.
            PushStringToLogOutput("Welcome to Sprite Lamp (Free version)" + Environment.NewLine);

            // With the save buttons disabled, handlers such as saveNormalButton_Click cannot be
            // triggered from those buttons; saves that go through other controls are unaffected by
            // these lines.
            previewMapToolStripMenuItem.Enabled = false;
            saveNormalButton.Enabled = false;
            saveDepthButton.Enabled = false;
            saveAOButton.Enabled = false;
            saveAnisotropyButton.Enabled = false;
            saveIndexButton.Enabled = false;
            saveSetButton.Enabled = false;

            // Removing the pages from mapTabs hides their controls, but the fields still reference
            // them, so code that touches those controls keeps working without showing anything.
            mapTabs.TabPages.Remove(anisotropyTab);
            mapTabs.TabPages.Remove(depthEditingTab);

            saveAnisotropyCheck.Visible = false;
            respectEdgesCheck.Visible = false;

            copyNormalSettingsButton.Visible = false;
            copyDepthSettingsButton.Visible = false;
            copyAOSettingsButton.Visible = false;
            copyPaletteSettingsButton.Visible = false;

            multipleImageSetsPanel.Visible = false;
            // Removes the third shader entry and shifts any later entries down one index. RemoveAt
            // throws ArgumentOutOfRangeException if the list holds fewer than three items.
            shaderSelector.Items.RemoveAt(2);
        }

        //finalise load of selected file
        private void openDialogue_FileOk(object sender, CancelEventArgs e)
        {
            // ImageType.ImageSet means the dialog was opened to load whole sets; every other type
            // loads one file as that image type.
            if (lastLoadClick == ImageType.ImageSet)
            {
                // Multi-select is switched off here, so any later use of this dialog accepts a
                // single file unless something turns it back on first.
                openDialogue.Multiselect = false;
                // Existing sets are cleared before anything is loaded, so a new selection replaces
                // the current sets instead of adding to them.
                spriteLampCore.ClearImageSets();
                // Several files are each loaded as a separate set. A single file is loaded and
                // then TrimImageProcessors(1) is called. If no files were chosen, nothing is
                // loaded after the clear.
                if (openDialogue.FileNames.Length > 1)
                    spriteLampCore.LoadMultipleImageSets(new List<string>(openDialogue.FileNames));
                else if (openDialogue.FileNames.Length == 1)
                {
                    spriteLampCore.LoadImageSet(openDialogue.FileName);
                    spriteLampCore.TrimImageProcessors(1);
                }
            }
            else
            {
                // Passes the file together with the type recorded by the preview click handler
                // that opened the menu.
                spriteLampCore.LoadImageOfType(openDialogue.FileName, lastLoadClick);
            }
        }

        //generate normal from texture
        private void generateNormalButton_Click(object sender, EventArgs e)
        {
            // processAllCheck chooses between working on every set, through CheckNormalsTime(true)
            // and AttemptNormalGenerationAll, and working on the current set only.
            if (processAllCheck.Checked)
            {
                // The estimate is compared with 1200000. Above that value the user must confirm
                // the long-process warning, and answering no returns before any generation starts.
                // The other branch uses the same threshold and wording.
                if (spriteLampCore.CheckNormalsTime(true) > 1200000)
                    if (!ShowMessageBoxYesNo("This process is estimated to take some time (more than ten seconds). This is affected by the size and number of images being processed. Are you sure you want to proceed?", "Long process warning") )
                        return;
                spriteLampCore.AttemptNormalGenerationAll();
            }
            else
            {
                if (spriteLampCore.CheckNormalsTime(false) > 1200000)
                    if (!ShowMessageBoxYesNo("This process is estimated to take some time (more than ten seconds). This is affected by the size and number of images being processed. Are you sure you want to proceed?", "Long process warning"))
                        return;
                spriteLampCore.AttemptNormalGeneration();
            }
        }

        private void saveNormalButton_Click(object sender, EventArgs e)
        {
            // The dropdown index picks the normal map flavour: 0 is NormalMap, 1 is
            // NormalOpacityMap, 2 is NormalDepthMap. Any other index, including -1 when nothing is
            // selected, falls back to NormalMap. The choice is saved in lastSaveClick before the
            // dialog opens, because FileOk reads it afterwards.
            switch (normalMapSaveSelection.SelectedIndex)
            {
                case 0:
                    lastSaveClick = ImageType.NormalMap;
                    saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.NormalMap);
                    saveFileDialogue.ShowDialog();
                    break;
                case 1:
                    lastSaveClick = ImageType.NormalOpacityMap;
                    saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.NormalOpacityMap);
                    saveFileDialogue.ShowDialog();
                    break;
                case 2:
                    lastSaveClick = ImageType.NormalDepthMap;
                    saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.NormalDepthMap);
                    saveFileDialogue.ShowDialog();
                    break;
                default:
                    lastSaveClick = ImageType.NormalMap;
                    saveFileDialogue.FileName = spriteLampCore.GetDefaultFilenameByType(ImageType.NormalMap);
                    saveFileDialogue.ShowDialog();
                    break;
            }

        }

        //finalise save of selected image
        private void saveFileDialogue_FileOk(object sender, CancelEventArgs e)
        {
            // GifPreview records an animated GIF, LightRender saves a screenshot of the preview,
            // and every other type saves the matching current image to the chosen file.
            if (lastSaveClick == ImageType.GifPreview)
            {
                spriteLampCore.RecordGif(saveFileDialogue.FileName);
                // After recording, the filter is reset to the list of image file types, so the
                // next save dialog offers image formats again.
                saveFileDialogue.Filter = "Image Files|*.BMP;*.JPG;*.GIF;*.EXIF;*.PNG;*.TIFF;*.bmp;*.jpg;*.gif;*.exif;*.png;*.tiff";
            }

            else if (lastSaveClick == ImageType.LightRender)
            {
                spriteLampCore.TakeScreenshot(saveFileDialogue.FileName);
            }
            else
                spriteLampCore.SaveCurrentImageByType(lastSaveClick, saveFileDialogue.FileName);
        }

        //mouse input on preview window
        private void previewWindow_MouseMove(object sender, MouseEventArgs e)
        {
            // Coordinates are in the GL control's client pixels and are sent to the core on every
            // move, whether or not a button is held.
            spriteLampCore.ReceiveMousePosition(e.X, e.Y);
        }

        private void previewWindow_MouseDown(object sender, MouseEventArgs e)
        {
            // Button index 0 means left and 1 means right; the last argument is false on press.
            // Middle and extra buttons are not passed on.
            if (e.Button == MouseButtons.Left)
            {
                spriteLampCore.ReceiveMouseButton(e.X, e.Y, 0, false);
            }
            else if (e.Button == MouseButtons.Right)
            {
                spriteLampCore.ReceiveMouseButton(e.X, e.Y, 1, false);

            }
        }

        private void previewWindow_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Release uses the same indices as MouseDown with the last argument set to true,
                // so the core can pair each release with its press.
                spriteLampCore.ReceiveMouseButton(e.X, e.Y, 0, true);
            }
            else if (e.Button == MouseButtons.Right)
            {
                spriteLampCore.ReceiveMouseButton(e.X, e.Y, 1, true);

            }
        }

        private void previewWindow_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel delta is passed unscaled; one notch of a standard wheel reports plus or
            // minus 120.
            spriteLampCore.ReceiveMouseWheelMovement(e.Delta);
        }

        private void leftLightPreview_Click(object sender, EventArgs e)
        {
            // Records the clicked image type before showing the context menu at the cursor, so a
            // later open through openDialogue_FileOk loads the file as that type.
            lastLoadClick = ImageType.LeftLight;
            imageRightClickMenu.Show(MousePosition);
        }

        private void topLightPreview_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as the left light, so this type is recorded before the menu
            // appears.
            lastLoadClick = ImageType.TopLight;
            imageRightClickMenu.Show(MousePosition);
        }

        private void frontLightPreview_Click(object sender, EventArgs e)
        {
            lastLoadClick = ImageType.FrontLight;
            imageRightClickMenu.Show(MousePosition);
        }

        private void bottomLightPreview_Click(object sender, EventArgs e)
        {
            // Follows the same pattern for the bottom light image.
            lastLoadClick = ImageType.BottomLight;
            imageRightClickMenu.Show(MousePosition);
        }

        private void rightLightPreview_Click(object sender, EventArgs e)
        {
            // Follows the same pattern for the right light image.
            lastLoadClick = ImageType.RightLight;
            imageRightClickMenu.Show(MousePosition);
        }

        private void diffusePreview_Click(object sender, EventArgs e)
        {
            // Records DiffuseMap, whose loaded image then appears in both boxes linked to that
            // type.
            lastLoadClick = ImageType.DiffuseMap;
            imageRightClickMenu.Show(MousePosition);
        }
    }
}
