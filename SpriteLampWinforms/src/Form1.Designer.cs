using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SpriteLampWinforms
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds all controls; layout suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            glWindow = new OpenTK.GLControl();
            openDialogue = new OpenFileDialog();
            saveNormalButton = new Button();
            generateNormalButton = new Button();
            imageRightClickMenu = new ContextMenuStrip(components);
            openMap = new ToolStripMenuItem();
            clearMapToolStripMenuItem = new ToolStripMenuItem();
            previewMapToolStripMenuItem = new ToolStripMenuItem();
            saveFileDialogue = new SaveFileDialog();
            lightProfilesPanel = new Panel();
            topLightPreview = new PictureBox();
            leftLightPreview = new PictureBox();
            frontLightPreview = new PictureBox();
            rightLightPreview = new PictureBox();
            bottomLightPreview = new PictureBox();
            loadSetButton = new Button();
            diffusePreviewLabel = new Label();
            directLightColourDialogue = new ColorDialog();
            resetCameraButton = new Button();
            outputGifButton = new Button();
            ambientLightColourDialogue = new ColorDialog();
            backgroundColourDialogue = new ColorDialog();
            celShadingCheck = new CheckBox();
            celShadingLevels = new NumericUpDown();
            lightDepthAdjuster = new TrackBar();
            lightWrap = new TrackBar();
            lightWrapLabel = new Label();
            bendNormalsLabel = new Label();
            specPreviewLabel = new Label();
            generateDepth = new Button();
            depthAmplification = new TrackBar();
            depthAmpLabel = new Label();
            saveDepthButton = new Button();
            normalZMultiplier = new NumericUpDown();
            additionalImagesPanel = new Panel();
            silhouetteLabel2 = new Label();
            silhouettePreview2 = new PictureBox();
            anisoMapPreview2 = new Label();
            flowMapPreview2 = new Label();
            indexMapPreviewLabel2 = new Label();
            paletteMapPreviewLabel2 = new Label();
            aoPreviewLabel2 = new Label();
            aoPreview2 = new PictureBox();
            anisoPreview2 = new PictureBox();
            flowPreview2 = new PictureBox();
            indexPreview2 = new PictureBox();
            palettePreview2 = new PictureBox();
            frontLightPreviewLabel2 = new Label();
            rightLightPreviewLabel2 = new Label();
            leftLightPreviewLabel2 = new Label();
            bottomLightPreviewLabel2 = new Label();
            topPreviewLabel2 = new Label();
            frontPreview2 = new PictureBox();
            bottomPreview2 = new PictureBox();
            topPreview2 = new PictureBox();
            rightPreview2 = new PictureBox();
            leftPreview2 = new PictureBox();
            depthPreview2 = new PictureBox();
            normalPreview2 = new PictureBox();
            depthLabel2 = new Label();
            emissivePreview = new PictureBox();
            emissiveLabel = new Label();
            diffusePreview = new PictureBox();
            normalLabel2 = new Label();
            specPreview = new PictureBox();
            generateAO = new Button();
            saveAOButton = new Button();
            coneGradientLabel = new Label();
            coneGradientAdjustment = new NumericUpDown();
            boxSizeLabel = new Label();
            boxSizeAdjustment = new NumericUpDown();
            stepSizeLabel = new Label();
            stepSizeAdjustment = new NumericUpDown();
            shadowCheck = new CheckBox();
            refineDepthStepsSelector = new NumericUpDown();
            tileCheckBox = new CheckBox();
            saveSetButton = new Button();
            savedTextTimer = new Timer(components);
            secondAmbientColourDialogue = new ColorDialog();
            lowFrequencySlider = new TrackBar();
            depthFrequencySlider = new Label();
            mapTabs = new TabControl();
            imagesTab = new TabPage();
            saveNormalOpacityCheck = new CheckBox();
            multipleImageSetsPanel = new Panel();
            multipleSetsLabel = new Label();
            mpfLabel = new Label();
            frameTimeSelection = new NumericUpDown();
            frameRateSelector = new NumericUpDown();
            fpsLabel = new Label();
            processAllCheck = new CheckBox();
            animateCheck = new CheckBox();
            saveAllImagesCheck = new CheckBox();
            imageSetList = new ListBox();
            imagesTabHelpButton = new Button();
            saveAnisotropyCheck = new CheckBox();
            saveIndexMapCheck = new CheckBox();
            savePaletteCheck = new CheckBox();
            saveAOCheck = new CheckBox();
            saveNormalDepthCheck = new CheckBox();
            saveDepthCheck = new CheckBox();
            saveNormalsCheck = new CheckBox();
            generationTab = new TabPage();
            normalOutputLabel = new Label();
            normalMapSaveSelection = new ComboBox();
            panel3 = new Panel();
            aoPreviewLabel = new Label();
            aoPreview = new PictureBox();
            panel1 = new Panel();
            depthPreviewLabel = new Label();
            depthMapPreview = new PictureBox();
            normalPreviewBackPanel = new Panel();
            normalPreviewLabel = new Label();
            normalMapPreview = new PictureBox();
            aoOptionsPanel = new Panel();
            aoMapHelpButton = new Button();
            ambientLightFlatnessLabel = new Label();
            copyAOSettingsButton = new Button();
            ambientFlatnessSlider = new TrackBar();
            aoOptionsLabel = new Label();
            depthOptionsPanel = new Panel();
            respectEdgesCheck = new CheckBox();
            depthMapHelpButton = new Button();
            copyDepthSettingsButton = new Button();
            depthIterationsLabel = new Label();
            depthOptionsLabel = new Label();
            normalOptionsPanel = new Panel();
            normalMapsHelpButton = new Button();
            normalOptionsLabel = new Label();
            copyNormalSettingsButton = new Button();
            normalRotationButton = new RotationSelector();
            correctNormalsCheck = new CheckBox();
            rotateDirectionLabel = new Label();
            rotateDirection = new NumericUpDown();
            flipYCheck = new CheckBox();
            rotateAmountLabel = new Label();
            rotateAmount = new NumericUpDown();
            pictureBox1 = new PictureBox();
            leftArrow1 = new PictureBox();
            downLeftArrow3 = new PictureBox();
            downLeftArrow2 = new PictureBox();
            downLeftArrow4 = new PictureBox();
            leftDownArrow1 = new PictureBox();
            rightArrow2 = new PictureBox();
            downLeftArrow1 = new PictureBox();
            rightArrow1 = new PictureBox();
            previewTab = new TabPage();
            panel2 = new Panel();
            geometrySettings = new Label();
            drawAsMeshCheck = new CheckBox();
            geometrySettingsHelpButton = new Button();
            recentreButton = new Button();
            rotationLabel = new Label();
            yRotationSlider = new TrackBar();
            shaderSettingsPanel = new Panel();
            shaderSettingsHelpButton = new Button();
            shaderSettingsLabel = new Label();
            selectShaderLabel = new Label();
            shaderSelector = new ComboBox();
            reloadShaderButton = new Button();
            glossFromMapCheck = new CheckBox();
            aoLabel = new Label();
            aoSlider = new TrackBar();
            lightSettingsPanel = new Panel();
            foregroundLightLabel = new Label();
            backgroundLightLabel = new Label();
            lightSettingsHelpButton = new Button();
            saveDefaultLighting = new Button();
            lightSettingsLabel = new Label();
            directLightColourSwatch = new Panel();
            directLightLabel = new Label();
            lightAnimationLabel = new Label();
            resetLightsButton = new Button();
            upperAmbientLabel = new Label();
            lowerAmbientLabel = new Label();
            lockAmbientCheck = new CheckBox();
            upperAmbientColourSwatch = new Panel();
            lowerAmbientColourSwatch = new Panel();
            lightAnimationSelector = new ComboBox();
            backgroundColourLabel = new Label();
            backgroundColourSwatch = new Panel();
            attenuationLabel = new Label();
            lightDepthLabel = new Label();
            attentuationAdjuster = new TrackBar();
            paletteTab = new TabPage();
            pictureBox9 = new PictureBox();
            paletteParametersPanel = new Panel();
            paletteHeightLabel = new Label();
            paletteHeightSelector = new NumericUpDown();
            samplePaletteCheck = new CheckBox();
            label2 = new Label();
            label1 = new Label();
            paletteTabHelpButton = new Button();
            selectPaletteShaderButton = new Button();
            loadPaletteButton = new Button();
            generatePaletteButton = new Button();
            savePaletteButton = new Button();
            copyPaletteSettingsButton = new Button();
            saveIndexButton = new Button();
            generateIndexButton = new Button();
            paletteLabel = new Label();
            pictureBox8 = new PictureBox();
            pictureBox7 = new PictureBox();
            pictureBox6 = new PictureBox();
            pictureBox5 = new PictureBox();
            pictureBox4 = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            diffusePreviewPaletteTab = new PictureBox();
            indexPreview = new PictureBox();
            palettePreview = new PictureBox();
            spineTab = new TabPage();
            clearSpineFileButton = new Button();
            rewindAnimationCheck = new CheckBox();
            spinePlaybackSpeedLabel = new Label();
            spinePlaybackSpeedSlider = new TrackBar();
            spineSkinLabel = new Label();
            spineSkinSelector = new ComboBox();
            spineAnimationLabel = new Label();
            loadSpineFileButton = new Button();
            spineAnimationSelector = new ComboBox();
            spineHelpButton = new Button();
            depthEditingTab = new TabPage();
            bigDepthShiftLabel = new Label();
            smallDepthShiftLabel = new Label();
            depthMapLabel3 = new Label();
            edgeEditingPanel = new Panel();
            editEdgesLabel = new Label();
            detectionTypeLabel = new Label();
            detectDiffuseColourEdgesButton = new Button();
            detectSilhouetteEdgesButton = new Button();
            detectEdgesFromNormalButton = new Button();
            removeEdgesCheck = new CheckBox();
            detectDiffuseAlphaEdgesButton = new Button();
            paintEdgesCheck = new CheckBox();
            clearEdgesButton = new Button();
            sensitivityLabel = new Label();
            silhouetteLabel = new Label();
            removeSpecksButton = new Button();
            silhouettePreview = new PictureBox();
            edgesFromSelectionCheck = new CheckBox();
            normalEdgesSensitivity = new TrackBar();
            silhouetteSensitivity = new TrackBar();
            diffuseColourEdgeSensitivity = new TrackBar();
            depthEditingCheck = new CheckBox();
            depthModifyAmountSlider = new TrackBar();
            showContoursCheck = new CheckBox();
            depthEditorDepthPreview = new PictureBox();
            depthEditingHelpButton = new Button();
            selectionEditingPanel = new Panel();
            unselectCheck = new CheckBox();
            expansionDecayLabel = new Label();
            wideSelectionBandLabel = new Label();
            narrowSelectionBandLabel = new Label();
            selectionEditingLabel = new Label();
            falloffByHeightSlider = new TrackBar();
            falloffByDepthCheck = new CheckBox();
            selectionLevelSelector = new NumericUpDown();
            selectionLevelLabel = new Label();
            selectionDropoffRadiusLabel = new Label();
            solidSelectionRadiusLabel = new Label();
            selectionDropoffSelector = new NumericUpDown();
            solidSelectionRadiusSelector = new NumericUpDown();
            clearSelectionButton = new Button();
            expansionDegradeChooser = new NumericUpDown();
            expandSelectionButton = new Button();
            undoButton = new Button();
            redoButton = new Button();
            depthForwardButton = new Button();
            depthBackButton = new Button();
            anisotropyTab = new TabPage();
            anisotropyHelpButton = new Button();
            pictureBox13 = new PictureBox();
            anisotropySettingsPanel = new Panel();
            anisoOutputWarning = new TextBox();
            anisotropyIterationsLabel = new Label();
            anisotropyFormatLabel = new Label();
            anisoExpansionSelector = new NumericUpDown();
            anisotropyOutputSelector = new ComboBox();
            pictureBox12 = new PictureBox();
            pictureBox11 = new PictureBox();
            pictureBox10 = new PictureBox();
            selectAnisotropicShaderButton = new Button();
            copyAnisoSettingsButton = new Button();
            anisoPreviewLabel = new Label();
            flowPreviewLabel = new Label();
            saveAnisotropyButton = new Button();
            generateAnisotropyButton = new Button();
            anisotropyPreview = new PictureBox();
            flowPreview = new PictureBox();
            popOutLogButton = new Button();
            resLabel = new Label();
            screenshotButton = new Button();
            openSpineDialogue = new OpenFileDialog();
            previewWindowHelpButton = new Button();
            imageRightClickMenu.SuspendLayout();
            lightProfilesPanel.SuspendLayout();
            ((ISupportInitialize)(topLightPreview)).BeginInit();
            ((ISupportInitialize)(leftLightPreview)).BeginInit();
            ((ISupportInitialize)(frontLightPreview)).BeginInit();
            ((ISupportInitialize)(rightLightPreview)).BeginInit();
            ((ISupportInitialize)(bottomLightPreview)).BeginInit();
            ((ISupportInitialize)(celShadingLevels)).BeginInit();
            ((ISupportInitialize)(lightDepthAdjuster)).BeginInit();
            ((ISupportInitialize)(lightWrap)).BeginInit();
            ((ISupportInitialize)(depthAmplification)).BeginInit();
            ((ISupportInitialize)(normalZMultiplier)).BeginInit();
            additionalImagesPanel.SuspendLayout();
            ((ISupportInitialize)(silhouettePreview2)).BeginInit();
            ((ISupportInitialize)(aoPreview2)).BeginInit();
            ((ISupportInitialize)(anisoPreview2)).BeginInit();
            ((ISupportInitialize)(flowPreview2)).BeginInit();
            ((ISupportInitialize)(indexPreview2)).BeginInit();
            ((ISupportInitialize)(palettePreview2)).BeginInit();
            ((ISupportInitialize)(frontPreview2)).BeginInit();
            ((ISupportInitialize)(bottomPreview2)).BeginInit();
            ((ISupportInitialize)(topPreview2)).BeginInit();
            ((ISupportInitialize)(rightPreview2)).BeginInit();
            ((ISupportInitialize)(leftPreview2)).BeginInit();
            ((ISupportInitialize)(depthPreview2)).BeginInit();
            ((ISupportInitialize)(normalPreview2)).BeginInit();
            ((ISupportInitialize)(emissivePreview)).BeginInit();
            ((ISupportInitialize)(diffusePreview)).BeginInit();
            ((ISupportInitialize)(specPreview)).BeginInit();
            ((ISupportInitialize)(coneGradientAdjustment)).BeginInit();
            ((ISupportInitialize)(boxSizeAdjustment)).BeginInit();
            ((ISupportInitialize)(stepSizeAdjustment)).BeginInit();
            ((ISupportInitialize)(refineDepthStepsSelector)).BeginInit();
            ((ISupportInitialize)(lowFrequencySlider)).BeginInit();
            mapTabs.SuspendLayout();
            imagesTab.SuspendLayout();
            multipleImageSetsPanel.SuspendLayout();
            ((ISupportInitialize)(frameTimeSelection)).BeginInit();
            ((ISupportInitialize)(frameRateSelector)).BeginInit();
            generationTab.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)(aoPreview)).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)(depthMapPreview)).BeginInit();
            normalPreviewBackPanel.SuspendLayout();
            ((ISupportInitialize)(normalMapPreview)).BeginInit();
            aoOptionsPanel.SuspendLayout();
            ((ISupportInitialize)(ambientFlatnessSlider)).BeginInit();
            depthOptionsPanel.SuspendLayout();
            normalOptionsPanel.SuspendLayout();
            ((ISupportInitialize)(rotateDirection)).BeginInit();
            ((ISupportInitialize)(rotateAmount)).BeginInit();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            ((ISupportInitialize)(leftArrow1)).BeginInit();
            ((ISupportInitialize)(downLeftArrow3)).BeginInit();
            ((ISupportInitialize)(downLeftArrow2)).BeginInit();
            ((ISupportInitialize)(downLeftArrow4)).BeginInit();
            ((ISupportInitialize)(leftDownArrow1)).BeginInit();
            ((ISupportInitialize)(rightArrow2)).BeginInit();
            ((ISupportInitialize)(downLeftArrow1)).BeginInit();
            ((ISupportInitialize)(rightArrow1)).BeginInit();
            previewTab.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)(yRotationSlider)).BeginInit();
            shaderSettingsPanel.SuspendLayout();
            ((ISupportInitialize)(aoSlider)).BeginInit();
            lightSettingsPanel.SuspendLayout();
            ((ISupportInitialize)(attentuationAdjuster)).BeginInit();
            paletteTab.SuspendLayout();
            ((ISupportInitialize)(pictureBox9)).BeginInit();
            paletteParametersPanel.SuspendLayout();
            ((ISupportInitialize)(paletteHeightSelector)).BeginInit();
            ((ISupportInitialize)(pictureBox8)).BeginInit();
            ((ISupportInitialize)(pictureBox7)).BeginInit();
            ((ISupportInitialize)(pictureBox6)).BeginInit();
            ((ISupportInitialize)(pictureBox5)).BeginInit();
            ((ISupportInitialize)(pictureBox4)).BeginInit();
            ((ISupportInitialize)(pictureBox3)).BeginInit();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            ((ISupportInitialize)(diffusePreviewPaletteTab)).BeginInit();
            ((ISupportInitialize)(indexPreview)).BeginInit();
            ((ISupportInitialize)(palettePreview)).BeginInit();
            spineTab.SuspendLayout();
            ((ISupportInitialize)(spinePlaybackSpeedSlider)).BeginInit();
            depthEditingTab.SuspendLayout();
            edgeEditingPanel.SuspendLayout();
            ((ISupportInitialize)(silhouettePreview)).BeginInit();
            ((ISupportInitialize)(normalEdgesSensitivity)).BeginInit();
            ((ISupportInitialize)(silhouetteSensitivity)).BeginInit();
            ((ISupportInitialize)(diffuseColourEdgeSensitivity)).BeginInit();
            ((ISupportInitialize)(depthModifyAmountSlider)).BeginInit();
            ((ISupportInitialize)(depthEditorDepthPreview)).BeginInit();
            selectionEditingPanel.SuspendLayout();
            ((ISupportInitialize)(falloffByHeightSlider)).BeginInit();
            ((ISupportInitialize)(selectionLevelSelector)).BeginInit();
            ((ISupportInitialize)(selectionDropoffSelector)).BeginInit();
            ((ISupportInitialize)(solidSelectionRadiusSelector)).BeginInit();
            ((ISupportInitialize)(expansionDegradeChooser)).BeginInit();
            anisotropyTab.SuspendLayout();
            ((ISupportInitialize)(pictureBox13)).BeginInit();
            anisotropySettingsPanel.SuspendLayout();
            ((ISupportInitialize)(anisoExpansionSelector)).BeginInit();
            ((ISupportInitialize)(pictureBox12)).BeginInit();
            ((ISupportInitialize)(pictureBox11)).BeginInit();
            ((ISupportInitialize)(pictureBox10)).BeginInit();
            ((ISupportInitialize)(anisotropyPreview)).BeginInit();
            ((ISupportInitialize)(flowPreview)).BeginInit();
            SuspendLayout();
            // 
            // glWindow
            // 
            glWindow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            glWindow.BackColor = Color.Black;
            glWindow.Location = new Point(717, 7);
            glWindow.Margin = new Padding(5);
            glWindow.Name = "glWindow";
            glWindow.Size = new Size(857, 796);
            glWindow.TabIndex = 0;
            glWindow.VSync = false;
            glWindow.Load += new EventHandler(previewWindow_Load);
            glWindow.MouseDown += new MouseEventHandler(previewWindow_MouseDown);
            glWindow.MouseMove += new MouseEventHandler(previewWindow_MouseMove);
            glWindow.MouseUp += new MouseEventHandler(previewWindow_MouseUp);
            glWindow.MouseWheel += new MouseEventHandler(previewWindow_MouseWheel);
            glWindow.Resize += new EventHandler(previewWindow_Resize);
            // 
            // openDialogue
            // 
            openDialogue.Filter = "Image Files|*.BMP;*.JPG;*.GIF;*.EXIF;*.PNG;*.TIFF;*.bmp;*.jpg;*.gif;*.exif;*.png;*.tiff";
            openDialogue.FileOk += new CancelEventHandler(openDialogue_FileOk);
            // 
            // saveNormalButton
            // 
            saveNormalButton.Location = new Point(27, 391);
            saveNormalButton.Margin = new Padding(4);
            saveNormalButton.Name = "saveNormalButton";
            saveNormalButton.Size = new Size(113, 58);
            saveNormalButton.TabIndex = 9;
            saveNormalButton.Text = "Save normal map";
            saveNormalButton.UseVisualStyleBackColor = true;
            saveNormalButton.Click += new EventHandler(saveNormalButton_Click);
            // 
            // generateNormalButton
            // 
            generateNormalButton.Location = new Point(4, 178);
            generateNormalButton.Margin = new Padding(4);
            generateNormalButton.Name = "generateNormalButton";
            generateNormalButton.Size = new Size(93, 46);
            generateNormalButton.TabIndex = 8;
            generateNormalButton.Text = "Generate normals";
            generateNormalButton.UseVisualStyleBackColor = true;
            generateNormalButton.Click += new EventHandler(generateNormalButton_Click);
            // 
            // imageRightClickMenu
            // 
            imageRightClickMenu.Items.AddRange(new ToolStripItem[] {
                openMap,
                clearMapToolStripMenuItem,
                previewMapToolStripMenuItem});
            imageRightClickMenu.Name = "imageRightClickMenu";
            imageRightClickMenu.Size = new Size(169, 76);
            // 
            // openMap
            // 
            openMap.Name = "openMap";
            openMap.Size = new Size(168, 24);
            openMap.Text = "Open map";
            openMap.Click += new EventHandler(openMap_Click);
            // 
            // clearMapToolStripMenuItem
            // 
            clearMapToolStripMenuItem.Name = "clearMapToolStripMenuItem";
            clearMapToolStripMenuItem.Size = new Size(168, 24);
            clearMapToolStripMenuItem.Text = "Clear map";
            clearMapToolStripMenuItem.Click += new EventHandler(clearMapToolStripMenuItem_Click);
            // 
            // previewMapToolStripMenuItem
            // 
            previewMapToolStripMenuItem.Name = "previewMapToolStripMenuItem";
            previewMapToolStripMenuItem.Size = new Size(168, 24);
            previewMapToolStripMenuItem.Text = "Examine map";
            previewMapToolStripMenuItem.Click += new EventHandler(previewMapToolStripMenuItem_Click);
            // 
            // saveFileDialogue
            // 
            saveFileDialogue.Filter = "Image Files|*.BMP;*.JPG;*.GIF;*.EXIF;*.PNG;*.TIFF;*.bmp;*.jpg;*.gif;*.exif;*.png;*.tiff";
            saveFileDialogue.FileOk += new CancelEventHandler(saveFileDialogue_FileOk);
            // 
            // lightProfilesPanel
            // 
            lightProfilesPanel.BackColor = Color.Gainsboro;
            lightProfilesPanel.Controls.Add(topLightPreview);
            lightProfilesPanel.Controls.Add(leftLightPreview);
            lightProfilesPanel.Controls.Add(frontLightPreview);
            lightProfilesPanel.Controls.Add(rightLightPreview);
            lightProfilesPanel.Controls.Add(bottomLightPreview);
            lightProfilesPanel.Location = new Point(4, 4);
            lightProfilesPanel.Margin = new Padding(4);
            lightProfilesPanel.Name = "lightProfilesPanel";
            lightProfilesPanel.Size = new Size(227, 226);
            lightProfilesPanel.TabIndex = 10;
            // 
            // topLightPreview
            // 
            topLightPreview.BackColor = SystemColors.ActiveCaption;
            topLightPreview.Location = new Point(77, 4);
            topLightPreview.Margin = new Padding(4);
            topLightPreview.Name = "topLightPreview";
            topLightPreview.Size = new Size(69, 70);
            topLightPreview.SizeMode = PictureBoxSizeMode.Zoom;
            topLightPreview.TabIndex = 3;
            topLightPreview.TabStop = false;
            topLightPreview.Click += new EventHandler(topLightPreview_Click);
            // 
            // leftLightPreview
            // 
            leftLightPreview.BackColor = SystemColors.ActiveCaption;
            leftLightPreview.Location = new Point(4, 78);
            leftLightPreview.Margin = new Padding(4);
            leftLightPreview.Name = "leftLightPreview";
            leftLightPreview.Size = new Size(69, 70);
            leftLightPreview.SizeMode = PictureBoxSizeMode.Zoom;
            leftLightPreview.TabIndex = 7;
            leftLightPreview.TabStop = false;
            leftLightPreview.Click += new EventHandler(leftLightPreview_Click);
            // 
            // frontLightPreview
            // 
            frontLightPreview.BackColor = SystemColors.ActiveCaption;
            frontLightPreview.Location = new Point(77, 78);
            frontLightPreview.Margin = new Padding(4);
            frontLightPreview.Name = "frontLightPreview";
            frontLightPreview.Size = new Size(69, 70);
            frontLightPreview.SizeMode = PictureBoxSizeMode.Zoom;
            frontLightPreview.TabIndex = 6;
            frontLightPreview.TabStop = false;
            frontLightPreview.Click += new EventHandler(frontLightPreview_Click);
            // 
            // rightLightPreview
            // 
            rightLightPreview.BackColor = SystemColors.ActiveCaption;
            rightLightPreview.Location = new Point(152, 78);
            rightLightPreview.Margin = new Padding(4);
            rightLightPreview.Name = "rightLightPreview";
            rightLightPreview.Size = new Size(69, 70);
            rightLightPreview.SizeMode = PictureBoxSizeMode.Zoom;
            rightLightPreview.TabIndex = 8;
            rightLightPreview.TabStop = false;
            rightLightPreview.Click += new EventHandler(rightLightPreview_Click);
            // 
            // bottomLightPreview
            // 
            bottomLightPreview.BackColor = SystemColors.ActiveCaption;
            bottomLightPreview.Location = new Point(77, 153);
            bottomLightPreview.Margin = new Padding(4);
            bottomLightPreview.Name = "bottomLightPreview";
            bottomLightPreview.Size = new Size(69, 70);
            bottomLightPreview.SizeMode = PictureBoxSizeMode.Zoom;
            bottomLightPreview.TabIndex = 4;
            bottomLightPreview.TabStop = false;
            bottomLightPreview.Click += new EventHandler(bottomLightPreview_Click);
            // 
            // loadSetButton
            // 
            loadSetButton.Location = new Point(5, 10);
            loadSetButton.Margin = new Padding(4);
            loadSetButton.Name = "loadSetButton";
            loadSetButton.Size = new Size(145, 100);
            loadSetButton.TabIndex = 12;
            loadSetButton.Text = "Load image set";
            loadSetButton.UseVisualStyleBackColor = true;
            loadSetButton.Click += new EventHandler(loadSetButton_Click);
            // 
            // diffusePreviewLabel
            // 
            diffusePreviewLabel.AutoSize = true;
            diffusePreviewLabel.Location = new Point(15, 14);
            diffusePreviewLabel.Margin = new Padding(4, 0, 4, 0);
            diffusePreviewLabel.Name = "diffusePreviewLabel";
            diffusePreviewLabel.Size = new Size(83, 17);
            diffusePreviewLabel.TabIndex = 15;
            diffusePreviewLabel.Text = "Diffuse map";
            // 
            // directLightColourDialogue
            // 
            directLightColourDialogue.AnyColor = true;
            directLightColourDialogue.Color = Color.FromArgb(200, 200, 200);
            // 
            // resetCameraButton
            // 
            resetCameraButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            resetCameraButton.Location = new Point(717, 807);
            resetCameraButton.Margin = new Padding(4);
            resetCameraButton.Name = "resetCameraButton";
            resetCameraButton.Size = new Size(112, 28);
            resetCameraButton.TabIndex = 18;
            resetCameraButton.Text = "Reset camera";
            resetCameraButton.UseVisualStyleBackColor = true;
            resetCameraButton.Click += new EventHandler(resetCameraButton_Click);
            // 
            // outputGifButton
            // 
            outputGifButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            outputGifButton.Location = new Point(837, 807);
            outputGifButton.Margin = new Padding(4);
            outputGifButton.Name = "outputGifButton";
            outputGifButton.Size = new Size(115, 28);
            outputGifButton.TabIndex = 20;
            outputGifButton.Text = "Save gif";
            outputGifButton.UseVisualStyleBackColor = true;
            outputGifButton.Click += new EventHandler(outputGifButton_Click);
            // 
            // ambientLightColourDialogue
            // 
            ambientLightColourDialogue.AnyColor = true;
            ambientLightColourDialogue.Color = Color.FromArgb(55, 55, 55);
            // 
            // backgroundColourDialogue
            // 
            backgroundColourDialogue.AnyColor = true;
            // 
            // celShadingCheck
            // 
            celShadingCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            celShadingCheck.AutoSize = true;
            celShadingCheck.Location = new Point(407, 46);
            celShadingCheck.Margin = new Padding(4);
            celShadingCheck.Name = "celShadingCheck";
            celShadingCheck.RightToLeft = RightToLeft.Yes;
            celShadingCheck.Size = new Size(104, 21);
            celShadingCheck.TabIndex = 22;
            celShadingCheck.Text = "Cel shading";
            celShadingCheck.UseVisualStyleBackColor = true;
            celShadingCheck.CheckedChanged += new EventHandler(celShadingCheck_CheckedChanged);
            // 
            // celShadingLevels
            // 
            celShadingLevels.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            celShadingLevels.Enabled = false;
            celShadingLevels.Location = new Point(517, 46);
            celShadingLevels.Margin = new Padding(4);
            celShadingLevels.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            celShadingLevels.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            celShadingLevels.Name = "celShadingLevels";
            celShadingLevels.Size = new Size(56, 22);
            celShadingLevels.TabIndex = 23;
            celShadingLevels.Value = new decimal(new int[] { 5, 0, 0, 0 });
            celShadingLevels.ValueChanged += new EventHandler(celShadingLevels_ValueChanged);
            // 
            // lightDepthAdjuster
            // 
            lightDepthAdjuster.BackColor = Color.Gainsboro;
            lightDepthAdjuster.Location = new Point(503, 66);
            lightDepthAdjuster.Margin = new Padding(4);
            lightDepthAdjuster.Maximum = 25;
            lightDepthAdjuster.Minimum = -25;
            lightDepthAdjuster.Name = "lightDepthAdjuster";
            lightDepthAdjuster.Orientation = Orientation.Vertical;
            lightDepthAdjuster.Size = new Size(56, 199);
            lightDepthAdjuster.TabIndex = 26;
            lightDepthAdjuster.TickFrequency = 5;
            lightDepthAdjuster.Value = -10;
            lightDepthAdjuster.Scroll += new EventHandler(lightDepthAdjuster_Scroll);
            // 
            // lightWrap
            // 
            lightWrap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lightWrap.BackColor = Color.Gainsboro;
            lightWrap.Location = new Point(267, 54);
            lightWrap.Margin = new Padding(4);
            lightWrap.Name = "lightWrap";
            lightWrap.Size = new Size(189, 56);
            lightWrap.TabIndex = 30;
            lightWrap.Scroll += new EventHandler(lightWrap_Scroll);
            // 
            // lightWrapLabel
            // 
            lightWrapLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lightWrapLabel.AutoSize = true;
            lightWrapLabel.Location = new Point(293, 89);
            lightWrapLabel.Margin = new Padding(4, 0, 4, 0);
            lightWrapLabel.Name = "lightWrapLabel";
            lightWrapLabel.Size = new Size(141, 17);
            lightWrapLabel.TabIndex = 31;
            lightWrapLabel.Text = "Wrap-around lighting";
            // 
            // bendNormalsLabel
            // 
            bendNormalsLabel.AutoSize = true;
            bendNormalsLabel.Location = new Point(99, 96);
            bendNormalsLabel.Margin = new Padding(4, 0, 4, 0);
            bendNormalsLabel.Name = "bendNormalsLabel";
            bendNormalsLabel.Size = new Size(97, 17);
            bendNormalsLabel.TabIndex = 33;
            bendNormalsLabel.Text = "Bend Normals";
            // 
            // specPreviewLabel
            // 
            specPreviewLabel.AutoSize = true;
            specPreviewLabel.Location = new Point(15, 878);
            specPreviewLabel.Margin = new Padding(4, 0, 4, 0);
            specPreviewLabel.Name = "specPreviewLabel";
            specPreviewLabel.Size = new Size(95, 17);
            specPreviewLabel.TabIndex = 35;
            specPreviewLabel.Text = "Specular Map";
            // 
            // generateDepth
            // 
            generateDepth.Location = new Point(4, 129);
            generateDepth.Margin = new Padding(4);
            generateDepth.Name = "generateDepth";
            generateDepth.Size = new Size(93, 57);
            generateDepth.TabIndex = 36;
            generateDepth.Text = "Generate depth";
            generateDepth.UseVisualStyleBackColor = true;
            generateDepth.Click += new EventHandler(generateDepth_Click);
            // 
            // depthAmplification
            // 
            depthAmplification.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            depthAmplification.BackColor = Color.Gainsboro;
            depthAmplification.Location = new Point(16, 132);
            depthAmplification.Margin = new Padding(4);
            depthAmplification.Maximum = 20;
            depthAmplification.Name = "depthAmplification";
            depthAmplification.Size = new Size(223, 56);
            depthAmplification.TabIndex = 37;
            depthAmplification.Value = 4;
            depthAmplification.Scroll += new EventHandler(depthAmplification_Scroll);
            // 
            // depthAmpLabel
            // 
            depthAmpLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            depthAmpLabel.AutoSize = true;
            depthAmpLabel.Location = new Point(20, 111);
            depthAmpLabel.Margin = new Padding(4, 0, 4, 0);
            depthAmpLabel.Name = "depthAmpLabel";
            depthAmpLabel.Size = new Size(95, 17);
            depthAmpLabel.TabIndex = 38;
            depthAmpLabel.Text = "Amplify Depth";
            // 
            // saveDepthButton
            // 
            saveDepthButton.Location = new Point(88, 586);
            saveDepthButton.Margin = new Padding(4);
            saveDepthButton.Name = "saveDepthButton";
            saveDepthButton.Size = new Size(113, 46);
            saveDepthButton.TabIndex = 39;
            saveDepthButton.Text = "Save depth map";
            saveDepthButton.UseVisualStyleBackColor = true;
            saveDepthButton.Click += new EventHandler(saveDepthButton_Click);
            // 
            // normalZMultiplier
            // 
            normalZMultiplier.DecimalPlaces = 1;
            normalZMultiplier.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            normalZMultiplier.Location = new Point(101, 113);
            normalZMultiplier.Margin = new Padding(4);
            normalZMultiplier.Maximum = new decimal(new int[] { 50, 0, 0, 65536 });
            normalZMultiplier.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            normalZMultiplier.Name = "normalZMultiplier";
            normalZMultiplier.Size = new Size(68, 22);
            normalZMultiplier.TabIndex = 40;
            normalZMultiplier.Value = new decimal(new int[] { 1, 0, 0, 0 });
            normalZMultiplier.ValueChanged += new EventHandler(normalZMultiplier_ValueChanged);
            // 
            // additionalImagesPanel
            // 
            additionalImagesPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            additionalImagesPanel.AutoScroll = true;
            additionalImagesPanel.BackColor = Color.Gainsboro;
            additionalImagesPanel.Controls.Add(silhouetteLabel2);
            additionalImagesPanel.Controls.Add(silhouettePreview2);
            additionalImagesPanel.Controls.Add(anisoMapPreview2);
            additionalImagesPanel.Controls.Add(flowMapPreview2);
            additionalImagesPanel.Controls.Add(indexMapPreviewLabel2);
            additionalImagesPanel.Controls.Add(paletteMapPreviewLabel2);
            additionalImagesPanel.Controls.Add(aoPreviewLabel2);
            additionalImagesPanel.Controls.Add(aoPreview2);
            additionalImagesPanel.Controls.Add(anisoPreview2);
            additionalImagesPanel.Controls.Add(flowPreview2);
            additionalImagesPanel.Controls.Add(indexPreview2);
            additionalImagesPanel.Controls.Add(palettePreview2);
            additionalImagesPanel.Controls.Add(frontLightPreviewLabel2);
            additionalImagesPanel.Controls.Add(rightLightPreviewLabel2);
            additionalImagesPanel.Controls.Add(leftLightPreviewLabel2);
            additionalImagesPanel.Controls.Add(bottomLightPreviewLabel2);
            additionalImagesPanel.Controls.Add(topPreviewLabel2);
            additionalImagesPanel.Controls.Add(frontPreview2);
            additionalImagesPanel.Controls.Add(bottomPreview2);
            additionalImagesPanel.Controls.Add(topPreview2);
            additionalImagesPanel.Controls.Add(rightPreview2);
            additionalImagesPanel.Controls.Add(leftPreview2);
            additionalImagesPanel.Controls.Add(depthPreview2);
            additionalImagesPanel.Controls.Add(normalPreview2);
            additionalImagesPanel.Controls.Add(depthLabel2);
            additionalImagesPanel.Controls.Add(emissivePreview);
            additionalImagesPanel.Controls.Add(emissiveLabel);
            additionalImagesPanel.Controls.Add(diffusePreview);
            additionalImagesPanel.Controls.Add(normalLabel2);
            additionalImagesPanel.Controls.Add(diffusePreviewLabel);
            additionalImagesPanel.Controls.Add(specPreview);
            additionalImagesPanel.Controls.Add(specPreviewLabel);
            additionalImagesPanel.Location = new Point(417, 18);
            additionalImagesPanel.Margin = new Padding(4);
            additionalImagesPanel.Name = "additionalImagesPanel";
            additionalImagesPanel.Size = new Size(259, 630);
            additionalImagesPanel.TabIndex = 42;
            // 
            // silhouetteLabel2
            // 
            silhouetteLabel2.AutoSize = true;
            silhouetteLabel2.Location = new Point(15, 2174);
            silhouetteLabel2.Margin = new Padding(4, 0, 4, 0);
            silhouetteLabel2.Name = "silhouetteLabel2";
            silhouetteLabel2.Size = new Size(102, 17);
            silhouetteLabel2.TabIndex = 88;
            silhouetteLabel2.Text = "Silhouette map";
            // 
            // silhouettePreview2
            // 
            silhouettePreview2.BackColor = SystemColors.ActiveCaption;
            silhouettePreview2.Location = new Point(15, 2193);
            silhouettePreview2.Margin = new Padding(4);
            silhouettePreview2.Name = "silhouettePreview2";
            silhouettePreview2.Size = new Size(113, 105);
            silhouettePreview2.SizeMode = PictureBoxSizeMode.Zoom;
            silhouettePreview2.TabIndex = 87;
            silhouettePreview2.TabStop = false;
            silhouettePreview2.Click += new EventHandler(silhouettePreview2_Click);
            // 
            // anisoMapPreview2
            // 
            anisoMapPreview2.AutoSize = true;
            anisoMapPreview2.Location = new Point(15, 2030);
            anisoMapPreview2.Margin = new Padding(4, 0, 4, 0);
            anisoMapPreview2.Name = "anisoMapPreview2";
            anisoMapPreview2.Size = new Size(106, 17);
            anisoMapPreview2.TabIndex = 86;
            anisoMapPreview2.Text = "Anisotropy map";
            // 
            // flowMapPreview2
            // 
            flowMapPreview2.AutoSize = true;
            flowMapPreview2.Location = new Point(15, 1886);
            flowMapPreview2.Margin = new Padding(4, 0, 4, 0);
            flowMapPreview2.Name = "flowMapPreview2";
            flowMapPreview2.Size = new Size(67, 17);
            flowMapPreview2.TabIndex = 85;
            flowMapPreview2.Text = "Flow map";
            // 
            // indexMapPreviewLabel2
            // 
            indexMapPreviewLabel2.AutoSize = true;
            indexMapPreviewLabel2.Location = new Point(15, 1742);
            indexMapPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            indexMapPreviewLabel2.Name = "indexMapPreviewLabel2";
            indexMapPreviewLabel2.Size = new Size(72, 17);
            indexMapPreviewLabel2.TabIndex = 84;
            indexMapPreviewLabel2.Text = "Index map";
            // 
            // paletteMapPreviewLabel2
            // 
            paletteMapPreviewLabel2.AutoSize = true;
            paletteMapPreviewLabel2.Location = new Point(15, 1598);
            paletteMapPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            paletteMapPreviewLabel2.Name = "paletteMapPreviewLabel2";
            paletteMapPreviewLabel2.Size = new Size(83, 17);
            paletteMapPreviewLabel2.TabIndex = 83;
            paletteMapPreviewLabel2.Text = "Palette map";
            // 
            // aoPreviewLabel2
            // 
            aoPreviewLabel2.AutoSize = true;
            aoPreviewLabel2.Location = new Point(15, 1454);
            aoPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            aoPreviewLabel2.Name = "aoPreviewLabel2";
            aoPreviewLabel2.Size = new Size(59, 17);
            aoPreviewLabel2.TabIndex = 82;
            aoPreviewLabel2.Text = "AO map";
            // 
            // aoPreview2
            // 
            aoPreview2.BackColor = SystemColors.ActiveCaption;
            aoPreview2.Location = new Point(15, 1473);
            aoPreview2.Margin = new Padding(4);
            aoPreview2.Name = "aoPreview2";
            aoPreview2.Size = new Size(113, 105);
            aoPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            aoPreview2.TabIndex = 81;
            aoPreview2.TabStop = false;
            aoPreview2.Click += new EventHandler(aoPreview2_Click);
            // 
            // anisoPreview2
            // 
            anisoPreview2.BackColor = SystemColors.ActiveCaption;
            anisoPreview2.Location = new Point(15, 2049);
            anisoPreview2.Margin = new Padding(4);
            anisoPreview2.Name = "anisoPreview2";
            anisoPreview2.Size = new Size(113, 105);
            anisoPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            anisoPreview2.TabIndex = 80;
            anisoPreview2.TabStop = false;
            anisoPreview2.Click += new EventHandler(anisoPreview2_Click);
            // 
            // flowPreview2
            // 
            flowPreview2.BackColor = SystemColors.ActiveCaption;
            flowPreview2.Location = new Point(15, 1905);
            flowPreview2.Margin = new Padding(4);
            flowPreview2.Name = "flowPreview2";
            flowPreview2.Size = new Size(113, 105);
            flowPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            flowPreview2.TabIndex = 79;
            flowPreview2.TabStop = false;
            flowPreview2.Click += new EventHandler(flowPreview2_Click);
            // 
            // indexPreview2
            // 
            indexPreview2.BackColor = SystemColors.ActiveCaption;
            indexPreview2.Location = new Point(15, 1761);
            indexPreview2.Margin = new Padding(4);
            indexPreview2.Name = "indexPreview2";
            indexPreview2.Size = new Size(113, 105);
            indexPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            indexPreview2.TabIndex = 78;
            indexPreview2.TabStop = false;
            indexPreview2.Click += new EventHandler(indexPreview2_Click);
            // 
            // palettePreview2
            // 
            palettePreview2.BackColor = SystemColors.ActiveCaption;
            palettePreview2.Location = new Point(15, 1617);
            palettePreview2.Margin = new Padding(4);
            palettePreview2.Name = "palettePreview2";
            palettePreview2.Size = new Size(113, 105);
            palettePreview2.SizeMode = PictureBoxSizeMode.Zoom;
            palettePreview2.TabIndex = 77;
            palettePreview2.TabStop = false;
            palettePreview2.Click += new EventHandler(palettePreview2_Click);
            // 
            // frontLightPreviewLabel2
            // 
            frontLightPreviewLabel2.AutoSize = true;
            frontLightPreviewLabel2.Location = new Point(15, 734);
            frontLightPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            frontLightPreviewLabel2.Name = "frontLightPreviewLabel2";
            frontLightPreviewLabel2.Size = new Size(71, 17);
            frontLightPreviewLabel2.TabIndex = 76;
            frontLightPreviewLabel2.Text = "Front light";
            // 
            // rightLightPreviewLabel2
            // 
            rightLightPreviewLabel2.AutoSize = true;
            rightLightPreviewLabel2.Location = new Point(15, 302);
            rightLightPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            rightLightPreviewLabel2.Name = "rightLightPreviewLabel2";
            rightLightPreviewLabel2.Size = new Size(71, 17);
            rightLightPreviewLabel2.TabIndex = 75;
            rightLightPreviewLabel2.Text = "Right light";
            // 
            // leftLightPreviewLabel2
            // 
            leftLightPreviewLabel2.AutoSize = true;
            leftLightPreviewLabel2.Location = new Point(15, 158);
            leftLightPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            leftLightPreviewLabel2.Name = "leftLightPreviewLabel2";
            leftLightPreviewLabel2.Size = new Size(62, 17);
            leftLightPreviewLabel2.TabIndex = 74;
            leftLightPreviewLabel2.Text = "Left light";
            // 
            // bottomLightPreviewLabel2
            // 
            bottomLightPreviewLabel2.AutoSize = true;
            bottomLightPreviewLabel2.Location = new Point(15, 590);
            bottomLightPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            bottomLightPreviewLabel2.Name = "bottomLightPreviewLabel2";
            bottomLightPreviewLabel2.Size = new Size(82, 17);
            bottomLightPreviewLabel2.TabIndex = 73;
            bottomLightPreviewLabel2.Text = "Bottom light";
            // 
            // topPreviewLabel2
            // 
            topPreviewLabel2.AutoSize = true;
            topPreviewLabel2.Location = new Point(15, 446);
            topPreviewLabel2.Margin = new Padding(4, 0, 4, 0);
            topPreviewLabel2.Name = "topPreviewLabel2";
            topPreviewLabel2.Size = new Size(63, 17);
            topPreviewLabel2.TabIndex = 72;
            topPreviewLabel2.Text = "Top light";
            // 
            // frontPreview2
            // 
            frontPreview2.BackColor = SystemColors.ActiveCaption;
            frontPreview2.Location = new Point(15, 753);
            frontPreview2.Margin = new Padding(4);
            frontPreview2.Name = "frontPreview2";
            frontPreview2.Size = new Size(113, 105);
            frontPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            frontPreview2.TabIndex = 71;
            frontPreview2.TabStop = false;
            frontPreview2.Click += new EventHandler(frontPreview2_Click);
            // 
            // bottomPreview2
            // 
            bottomPreview2.BackColor = SystemColors.ActiveCaption;
            bottomPreview2.Location = new Point(15, 609);
            bottomPreview2.Margin = new Padding(4);
            bottomPreview2.Name = "bottomPreview2";
            bottomPreview2.Size = new Size(113, 105);
            bottomPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            bottomPreview2.TabIndex = 70;
            bottomPreview2.TabStop = false;
            bottomPreview2.Click += new EventHandler(bottomPreview2_Click);
            // 
            // topPreview2
            // 
            topPreview2.BackColor = SystemColors.ActiveCaption;
            topPreview2.Location = new Point(15, 465);
            topPreview2.Margin = new Padding(4);
            topPreview2.Name = "topPreview2";
            topPreview2.Size = new Size(113, 105);
            topPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            topPreview2.TabIndex = 69;
            topPreview2.TabStop = false;
            topPreview2.Click += new EventHandler(topPreview2_Click);
            // 
            // rightPreview2
            // 
            rightPreview2.BackColor = SystemColors.ActiveCaption;
            rightPreview2.Location = new Point(15, 321);
            rightPreview2.Margin = new Padding(4);
            rightPreview2.Name = "rightPreview2";
            rightPreview2.Size = new Size(113, 105);
            rightPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            rightPreview2.TabIndex = 68;
            rightPreview2.TabStop = false;
            rightPreview2.Click += new EventHandler(rightPreview2_Click);
            // 
            // leftPreview2
            // 
            leftPreview2.BackColor = SystemColors.ActiveCaption;
            leftPreview2.Location = new Point(15, 177);
            leftPreview2.Margin = new Padding(4);
            leftPreview2.Name = "leftPreview2";
            leftPreview2.Size = new Size(113, 105);
            leftPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            leftPreview2.TabIndex = 67;
            leftPreview2.TabStop = false;
            leftPreview2.Click += new EventHandler(leftPreview2_Click);
            // 
            // depthPreview2
            // 
            depthPreview2.BackColor = SystemColors.ActiveCaption;
            depthPreview2.Location = new Point(15, 1329);
            depthPreview2.Margin = new Padding(4);
            depthPreview2.Name = "depthPreview2";
            depthPreview2.Size = new Size(113, 105);
            depthPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            depthPreview2.TabIndex = 55;
            depthPreview2.TabStop = false;
            depthPreview2.Click += new EventHandler(depthPreview2_Click);
            // 
            // normalPreview2
            // 
            normalPreview2.BackColor = SystemColors.ActiveCaption;
            normalPreview2.Location = new Point(15, 1185);
            normalPreview2.Margin = new Padding(4);
            normalPreview2.Name = "normalPreview2";
            normalPreview2.Size = new Size(113, 105);
            normalPreview2.SizeMode = PictureBoxSizeMode.Zoom;
            normalPreview2.TabIndex = 65;
            normalPreview2.TabStop = false;
            normalPreview2.Click += new EventHandler(normalPreview2_Click);
            // 
            // depthLabel2
            // 
            depthLabel2.AutoSize = true;
            depthLabel2.Location = new Point(15, 1310);
            depthLabel2.Margin = new Padding(4, 0, 4, 0);
            depthLabel2.Name = "depthLabel2";
            depthLabel2.Size = new Size(77, 17);
            depthLabel2.TabIndex = 56;
            depthLabel2.Text = "Depth map";
            // 
            // emissivePreview
            // 
            emissivePreview.BackColor = SystemColors.ActiveCaption;
            emissivePreview.Location = new Point(15, 1041);
            emissivePreview.Margin = new Padding(4);
            emissivePreview.Name = "emissivePreview";
            emissivePreview.Size = new Size(113, 105);
            emissivePreview.SizeMode = PictureBoxSizeMode.Zoom;
            emissivePreview.TabIndex = 36;
            emissivePreview.TabStop = false;
            emissivePreview.Click += new EventHandler(emissivePreview_Click);
            // 
            // emissiveLabel
            // 
            emissiveLabel.AutoSize = true;
            emissiveLabel.Location = new Point(15, 1022);
            emissiveLabel.Margin = new Padding(4, 0, 4, 0);
            emissiveLabel.Name = "emissiveLabel";
            emissiveLabel.Size = new Size(94, 17);
            emissiveLabel.TabIndex = 37;
            emissiveLabel.Text = "Emissive Map";
            // 
            // diffusePreview
            // 
            diffusePreview.BackColor = SystemColors.ActiveCaption;
            diffusePreview.Location = new Point(15, 33);
            diffusePreview.Margin = new Padding(4);
            diffusePreview.Name = "diffusePreview";
            diffusePreview.Size = new Size(113, 105);
            diffusePreview.SizeMode = PictureBoxSizeMode.Zoom;
            diffusePreview.TabIndex = 13;
            diffusePreview.TabStop = false;
            diffusePreview.Click += new EventHandler(diffusePreview_Click);
            // 
            // normalLabel2
            // 
            normalLabel2.AutoSize = true;
            normalLabel2.Location = new Point(13, 1166);
            normalLabel2.Margin = new Padding(4, 0, 4, 0);
            normalLabel2.Name = "normalLabel2";
            normalLabel2.Size = new Size(84, 17);
            normalLabel2.TabIndex = 66;
            normalLabel2.Text = "Normal map";
            // 
            // specPreview
            // 
            specPreview.BackColor = SystemColors.ActiveCaption;
            specPreview.Location = new Point(15, 897);
            specPreview.Margin = new Padding(4);
            specPreview.Name = "specPreview";
            specPreview.Size = new Size(113, 105);
            specPreview.SizeMode = PictureBoxSizeMode.Zoom;
            specPreview.TabIndex = 34;
            specPreview.TabStop = false;
            specPreview.Click += new EventHandler(specPreview_Click);
            // 
            // generateAO
            // 
            generateAO.Location = new Point(4, 165);
            generateAO.Margin = new Padding(4);
            generateAO.Name = "generateAO";
            generateAO.Size = new Size(84, 47);
            generateAO.TabIndex = 45;
            generateAO.Text = "Generate AO";
            generateAO.UseVisualStyleBackColor = true;
            generateAO.Click += new EventHandler(generateAO_Click);
            // 
            // saveAOButton
            // 
            saveAOButton.Location = new Point(83, 709);
            saveAOButton.Margin = new Padding(4);
            saveAOButton.Name = "saveAOButton";
            saveAOButton.Size = new Size(113, 52);
            saveAOButton.TabIndex = 48;
            saveAOButton.Text = "Save AO map";
            saveAOButton.UseVisualStyleBackColor = true;
            saveAOButton.Click += new EventHandler(saveAOButton_Click);
            // 
            // coneGradientLabel
            // 
            coneGradientLabel.AutoSize = true;
            coneGradientLabel.Location = new Point(88, 91);
            coneGradientLabel.Margin = new Padding(4, 0, 4, 0);
            coneGradientLabel.Name = "coneGradientLabel";
            coneGradientLabel.Size = new Size(97, 17);
            coneGradientLabel.TabIndex = 50;
            coneGradientLabel.Text = "Cone gradient";
            // 
            // coneGradientAdjustment
            // 
            coneGradientAdjustment.DecimalPlaces = 3;
            coneGradientAdjustment.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            coneGradientAdjustment.Location = new Point(197, 91);
            coneGradientAdjustment.Margin = new Padding(4);
            coneGradientAdjustment.Maximum = new decimal(new int[] { 1, 0, 0, 65536 });
            coneGradientAdjustment.Minimum = new decimal(new int[] { 1, 0, 0, -2147418112 });
            coneGradientAdjustment.Name = "coneGradientAdjustment";
            coneGradientAdjustment.Size = new Size(71, 22);
            coneGradientAdjustment.TabIndex = 49;
            coneGradientAdjustment.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            coneGradientAdjustment.ValueChanged += new EventHandler(coneGradientAdjustment_ValueChanged);
            // 
            // boxSizeLabel
            // 
            boxSizeLabel.AutoSize = true;
            boxSizeLabel.Location = new Point(91, 119);
            boxSizeLabel.Margin = new Padding(4, 0, 4, 0);
            boxSizeLabel.Name = "boxSizeLabel";
            boxSizeLabel.Size = new Size(60, 17);
            boxSizeLabel.TabIndex = 52;
            boxSizeLabel.Text = "Box size";
            // 
            // boxSizeAdjustment
            // 
            boxSizeAdjustment.Location = new Point(197, 119);
            boxSizeAdjustment.Margin = new Padding(4);
            boxSizeAdjustment.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            boxSizeAdjustment.Name = "boxSizeAdjustment";
            boxSizeAdjustment.Size = new Size(71, 22);
            boxSizeAdjustment.TabIndex = 51;
            boxSizeAdjustment.Value = new decimal(new int[] { 5, 0, 0, 0 });
            boxSizeAdjustment.ValueChanged += new EventHandler(boxSizeAdjustment_ValueChanged);
            // 
            // stepSizeLabel
            // 
            stepSizeLabel.AutoSize = true;
            stepSizeLabel.Location = new Point(91, 149);
            stepSizeLabel.Margin = new Padding(4, 0, 4, 0);
            stepSizeLabel.Name = "stepSizeLabel";
            stepSizeLabel.Size = new Size(66, 17);
            stepSizeLabel.TabIndex = 54;
            stepSizeLabel.Text = "Step size";
            // 
            // stepSizeAdjustment
            // 
            stepSizeAdjustment.Location = new Point(197, 149);
            stepSizeAdjustment.Margin = new Padding(4);
            stepSizeAdjustment.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            stepSizeAdjustment.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            stepSizeAdjustment.Name = "stepSizeAdjustment";
            stepSizeAdjustment.Size = new Size(71, 22);
            stepSizeAdjustment.TabIndex = 53;
            stepSizeAdjustment.Value = new decimal(new int[] { 1, 0, 0, 0 });
            stepSizeAdjustment.ValueChanged += new EventHandler(stepSizeAdjustment_ValueChanged);
            // 
            // shadowCheck
            // 
            shadowCheck.AutoSize = true;
            shadowCheck.Location = new Point(16, 186);
            shadowCheck.Margin = new Padding(4);
            shadowCheck.Name = "shadowCheck";
            shadowCheck.Size = new Size(87, 21);
            shadowCheck.TabIndex = 55;
            shadowCheck.Text = "Shadows";
            shadowCheck.UseVisualStyleBackColor = true;
            shadowCheck.CheckedChanged += new EventHandler(shadowCheck_CheckedChanged);
            // 
            // refineDepthStepsSelector
            // 
            refineDepthStepsSelector.Location = new Point(235, 98);
            refineDepthStepsSelector.Margin = new Padding(4);
            refineDepthStepsSelector.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            refineDepthStepsSelector.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            refineDepthStepsSelector.Name = "refineDepthStepsSelector";
            refineDepthStepsSelector.Size = new Size(80, 22);
            refineDepthStepsSelector.TabIndex = 57;
            refineDepthStepsSelector.Value = new decimal(new int[] { 100, 0, 0, 0 });
            refineDepthStepsSelector.ValueChanged += new EventHandler(refineDepthStepsSelector_ValueChanged);
            // 
            // tileCheckBox
            // 
            tileCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tileCheckBox.AutoSize = true;
            tileCheckBox.Location = new Point(315, 111);
            tileCheckBox.Margin = new Padding(4);
            tileCheckBox.Name = "tileCheckBox";
            tileCheckBox.Size = new Size(105, 21);
            tileCheckBox.TabIndex = 60;
            tileCheckBox.Text = "Tile preview";
            tileCheckBox.UseVisualStyleBackColor = true;
            tileCheckBox.CheckedChanged += new EventHandler(tileCheckBox_CheckedChanged);
            // 
            // saveSetButton
            // 
            saveSetButton.Location = new Point(5, 598);
            saveSetButton.Margin = new Padding(4);
            saveSetButton.Name = "saveSetButton";
            saveSetButton.Size = new Size(149, 196);
            saveSetButton.TabIndex = 61;
            saveSetButton.Text = "Save output set";
            saveSetButton.UseVisualStyleBackColor = true;
            saveSetButton.Click += new EventHandler(saveSetButton_Click);
            // 
            // savedTextTimer
            // 
            savedTextTimer.Interval = 1000;
            savedTextTimer.Tick += new EventHandler(savedTextTimer_Tick);
            // 
            // secondAmbientColourDialogue
            // 
            secondAmbientColourDialogue.AnyColor = true;
            secondAmbientColourDialogue.Color = Color.FromArgb(55, 55, 55);
            // 
            // lowFrequencySlider
            // 
            lowFrequencySlider.BackColor = Color.Gainsboro;
            lowFrequencySlider.Location = new Point(89, 58);
            lowFrequencySlider.Margin = new Padding(4);
            lowFrequencySlider.Maximum = 20;
            lowFrequencySlider.Name = "lowFrequencySlider";
            lowFrequencySlider.Size = new Size(235, 56);
            lowFrequencySlider.TabIndex = 62;
            lowFrequencySlider.Value = 2;
            lowFrequencySlider.Scroll += new EventHandler(lowFrequencySlider_Scroll);
            // 
            // depthFrequencySlider
            // 
            depthFrequencySlider.AutoSize = true;
            depthFrequencySlider.Location = new Point(85, 37);
            depthFrequencySlider.Margin = new Padding(4, 0, 4, 0);
            depthFrequencySlider.Name = "depthFrequencySlider";
            depthFrequencySlider.Size = new Size(164, 17);
            depthFrequencySlider.TabIndex = 63;
            depthFrequencySlider.Text = "Low frequency emphasis";
            // 
            // mapTabs
            // 
            mapTabs.Controls.Add(imagesTab);
            mapTabs.Controls.Add(generationTab);
            mapTabs.Controls.Add(previewTab);
            mapTabs.Controls.Add(paletteTab);
            mapTabs.Controls.Add(spineTab);
            mapTabs.Controls.Add(depthEditingTab);
            mapTabs.Controls.Add(anisotropyTab);
            mapTabs.Location = new Point(4, 7);
            mapTabs.Margin = new Padding(4);
            mapTabs.Name = "mapTabs";
            mapTabs.SelectedIndex = 0;
            mapTabs.Size = new Size(704, 828);
            mapTabs.TabIndex = 64;
            // 
            // imagesTab
            // 
            imagesTab.Controls.Add(saveNormalOpacityCheck);
            imagesTab.Controls.Add(multipleImageSetsPanel);
            imagesTab.Controls.Add(imagesTabHelpButton);
            imagesTab.Controls.Add(saveAnisotropyCheck);
            imagesTab.Controls.Add(saveIndexMapCheck);
            imagesTab.Controls.Add(savePaletteCheck);
            imagesTab.Controls.Add(saveAOCheck);
            imagesTab.Controls.Add(saveNormalDepthCheck);
            imagesTab.Controls.Add(saveDepthCheck);
            imagesTab.Controls.Add(saveNormalsCheck);
            imagesTab.Controls.Add(loadSetButton);
            imagesTab.Controls.Add(saveSetButton);
            imagesTab.Controls.Add(additionalImagesPanel);
            imagesTab.Location = new Point(4, 25);
            imagesTab.Margin = new Padding(3, 2, 3, 2);
            imagesTab.Name = "imagesTab";
            imagesTab.Size = new Size(696, 799);
            imagesTab.TabIndex = 5;
            imagesTab.Text = "Images";
            imagesTab.UseVisualStyleBackColor = true;
            // 
            // saveNormalOpacityCheck
            // 
            saveNormalOpacityCheck.AutoSize = true;
            saveNormalOpacityCheck.Location = new Point(161, 673);
            saveNormalOpacityCheck.Margin = new Padding(3, 2, 3, 2);
            saveNormalOpacityCheck.Name = "saveNormalOpacityCheck";
            saveNormalOpacityCheck.Size = new Size(158, 21);
            saveNormalOpacityCheck.TabIndex = 84;
            saveNormalOpacityCheck.Text = "Normal/Opacity map";
            saveNormalOpacityCheck.UseVisualStyleBackColor = true;
            // 
            // multipleImageSetsPanel
            // 
            multipleImageSetsPanel.BackColor = Color.Gainsboro;
            multipleImageSetsPanel.Controls.Add(multipleSetsLabel);
            multipleImageSetsPanel.Controls.Add(mpfLabel);
            multipleImageSetsPanel.Controls.Add(frameTimeSelection);
            multipleImageSetsPanel.Controls.Add(frameRateSelector);
            multipleImageSetsPanel.Controls.Add(fpsLabel);
            multipleImageSetsPanel.Controls.Add(processAllCheck);
            multipleImageSetsPanel.Controls.Add(animateCheck);
            multipleImageSetsPanel.Controls.Add(saveAllImagesCheck);
            multipleImageSetsPanel.Controls.Add(imageSetList);
            multipleImageSetsPanel.Location = new Point(5, 142);
            multipleImageSetsPanel.Margin = new Padding(3, 2, 3, 2);
            multipleImageSetsPanel.Name = "multipleImageSetsPanel";
            multipleImageSetsPanel.Size = new Size(372, 434);
            multipleImageSetsPanel.TabIndex = 83;
            // 
            // multipleSetsLabel
            // 
            multipleSetsLabel.AutoSize = true;
            multipleSetsLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            multipleSetsLabel.Location = new Point(15, 20);
            multipleSetsLabel.Name = "multipleSetsLabel";
            multipleSetsLabel.Size = new Size(147, 17);
            multipleSetsLabel.TabIndex = 75;
            multipleSetsLabel.Text = "Multiple image sets";
            // 
            // mpfLabel
            // 
            mpfLabel.AutoSize = true;
            mpfLabel.Location = new Point(141, 369);
            mpfLabel.Name = "mpfLabel";
            mpfLabel.Size = new Size(149, 17);
            mpfLabel.TabIndex = 73;
            mpfLabel.Text = "Milliseconds per frame";
            // 
            // frameTimeSelection
            // 
            frameTimeSelection.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            frameTimeSelection.Location = new Point(293, 364);
            frameTimeSelection.Margin = new Padding(3, 2, 3, 2);
            frameTimeSelection.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            frameTimeSelection.Minimum = new decimal(new int[] { 33, 0, 0, 0 });
            frameTimeSelection.Name = "frameTimeSelection";
            frameTimeSelection.Size = new Size(67, 22);
            frameTimeSelection.TabIndex = 71;
            frameTimeSelection.Value = new decimal(new int[] { 100, 0, 0, 0 });
            frameTimeSelection.ValueChanged += new EventHandler(frameTimeSelection_ValueChanged);
            // 
            // frameRateSelector
            // 
            frameRateSelector.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            frameRateSelector.Location = new Point(293, 393);
            frameRateSelector.Margin = new Padding(3, 2, 3, 2);
            frameRateSelector.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            frameRateSelector.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            frameRateSelector.Name = "frameRateSelector";
            frameRateSelector.Size = new Size(65, 22);
            frameRateSelector.TabIndex = 72;
            frameRateSelector.Value = new decimal(new int[] { 10, 0, 0, 0 });
            frameRateSelector.ValueChanged += new EventHandler(frameRateSelector_ValueChanged);
            // 
            // fpsLabel
            // 
            fpsLabel.AutoSize = true;
            fpsLabel.Location = new Point(157, 398);
            fpsLabel.Name = "fpsLabel";
            fpsLabel.Size = new Size(130, 17);
            fpsLabel.TabIndex = 74;
            fpsLabel.Text = "Frames per second";
            // 
            // processAllCheck
            // 
            processAllCheck.AutoSize = true;
            processAllCheck.Location = new Point(15, 277);
            processAllCheck.Margin = new Padding(3, 2, 3, 2);
            processAllCheck.Name = "processAllCheck";
            processAllCheck.Size = new Size(171, 21);
            processAllCheck.TabIndex = 68;
            processAllCheck.Text = "Process all image sets";
            processAllCheck.UseVisualStyleBackColor = true;
            // 
            // animateCheck
            // 
            animateCheck.AutoSize = true;
            animateCheck.CheckAlign = ContentAlignment.MiddleRight;
            animateCheck.Location = new Point(277, 337);
            animateCheck.Margin = new Padding(3, 2, 3, 2);
            animateCheck.Name = "animateCheck";
            animateCheck.Size = new Size(81, 21);
            animateCheck.TabIndex = 69;
            animateCheck.Text = "Animate";
            animateCheck.UseVisualStyleBackColor = true;
            animateCheck.CheckedChanged += new EventHandler(animateCheck_CheckedChanged);
            // 
            // saveAllImagesCheck
            // 
            saveAllImagesCheck.AutoSize = true;
            saveAllImagesCheck.Location = new Point(15, 302);
            saveAllImagesCheck.Margin = new Padding(3, 2, 3, 2);
            saveAllImagesCheck.Name = "saveAllImagesCheck";
            saveAllImagesCheck.Size = new Size(154, 21);
            saveAllImagesCheck.TabIndex = 70;
            saveAllImagesCheck.Text = "Save all output sets";
            saveAllImagesCheck.UseVisualStyleBackColor = true;
            // 
            // imageSetList
            // 
            imageSetList.AllowDrop = true;
            imageSetList.FormattingEnabled = true;
            imageSetList.ItemHeight = 16;
            imageSetList.Items.AddRange(new object[] {
                "First image",
                "Second image",
                "Third image",
                "Fourth image",
                "Fifth image",
                "Sixth image",
                "Seventh image",
                "Eighth image",
                "Ninth image",
                "Tenth image"});
            imageSetList.Location = new Point(15, 54);
            imageSetList.Margin = new Padding(3, 2, 3, 2);
            imageSetList.Name = "imageSetList";
            imageSetList.Size = new Size(345, 212);
            imageSetList.TabIndex = 67;
            imageSetList.SelectedIndexChanged += new EventHandler(imageSetList_SelectedIndexChanged);
            imageSetList.DragDrop += new DragEventHandler(imageSetList_DragDrop);
            imageSetList.DragOver += new DragEventHandler(imageSetList_DragOver);
            imageSetList.MouseDown += new MouseEventHandler(imageSetList_MouseDown);
            // 
            // imagesTabHelpButton
            // 
            imagesTabHelpButton.Location = new Point(653, 757);
            imagesTabHelpButton.Margin = new Padding(3, 2, 3, 2);
            imagesTabHelpButton.Name = "imagesTabHelpButton";
            imagesTabHelpButton.Size = new Size(32, 32);
            imagesTabHelpButton.TabIndex = 82;
            imagesTabHelpButton.Text = "?";
            imagesTabHelpButton.UseVisualStyleBackColor = true;
            imagesTabHelpButton.Click += new EventHandler(imagesTabHelpButton_Click);
            // 
            // saveAnisotropyCheck
            // 
            saveAnisotropyCheck.AutoSize = true;
            saveAnisotropyCheck.Checked = true;
            saveAnisotropyCheck.CheckState = CheckState.Checked;
            saveAnisotropyCheck.Location = new Point(161, 773);
            saveAnisotropyCheck.Margin = new Padding(3, 2, 3, 2);
            saveAnisotropyCheck.Name = "saveAnisotropyCheck";
            saveAnisotropyCheck.Size = new Size(128, 21);
            saveAnisotropyCheck.TabIndex = 81;
            saveAnisotropyCheck.Text = "Anisotropy map";
            saveAnisotropyCheck.UseVisualStyleBackColor = true;
            // 
            // saveIndexMapCheck
            // 
            saveIndexMapCheck.AutoSize = true;
            saveIndexMapCheck.Checked = true;
            saveIndexMapCheck.CheckState = CheckState.Checked;
            saveIndexMapCheck.Location = new Point(161, 748);
            saveIndexMapCheck.Margin = new Padding(3, 2, 3, 2);
            saveIndexMapCheck.Name = "saveIndexMapCheck";
            saveIndexMapCheck.Size = new Size(94, 21);
            saveIndexMapCheck.TabIndex = 80;
            saveIndexMapCheck.Text = "Index map";
            saveIndexMapCheck.UseVisualStyleBackColor = true;
            // 
            // savePaletteCheck
            // 
            savePaletteCheck.AutoSize = true;
            savePaletteCheck.Checked = true;
            savePaletteCheck.CheckState = CheckState.Checked;
            savePaletteCheck.Location = new Point(161, 722);
            savePaletteCheck.Margin = new Padding(3, 2, 3, 2);
            savePaletteCheck.Name = "savePaletteCheck";
            savePaletteCheck.Size = new Size(105, 21);
            savePaletteCheck.TabIndex = 79;
            savePaletteCheck.Text = "Palette Map";
            savePaletteCheck.UseVisualStyleBackColor = true;
            // 
            // saveAOCheck
            // 
            saveAOCheck.AutoSize = true;
            saveAOCheck.Checked = true;
            saveAOCheck.CheckState = CheckState.Checked;
            saveAOCheck.Location = new Point(161, 698);
            saveAOCheck.Margin = new Padding(3, 2, 3, 2);
            saveAOCheck.Name = "saveAOCheck";
            saveAOCheck.Size = new Size(175, 21);
            saveAOCheck.TabIndex = 78;
            saveAOCheck.Text = "Ambient occlusion map";
            saveAOCheck.UseVisualStyleBackColor = true;
            // 
            // saveNormalDepthCheck
            // 
            saveNormalDepthCheck.AutoSize = true;
            saveNormalDepthCheck.Checked = true;
            saveNormalDepthCheck.CheckState = CheckState.Checked;
            saveNormalDepthCheck.Location = new Point(161, 647);
            saveNormalDepthCheck.Margin = new Padding(3, 2, 3, 2);
            saveNormalDepthCheck.Name = "saveNormalDepthCheck";
            saveNormalDepthCheck.Size = new Size(148, 21);
            saveNormalDepthCheck.TabIndex = 77;
            saveNormalDepthCheck.Text = "Normal/Depth map";
            saveNormalDepthCheck.UseVisualStyleBackColor = true;
            // 
            // saveDepthCheck
            // 
            saveDepthCheck.AutoSize = true;
            saveDepthCheck.Location = new Point(161, 623);
            saveDepthCheck.Margin = new Padding(3, 2, 3, 2);
            saveDepthCheck.Name = "saveDepthCheck";
            saveDepthCheck.Size = new Size(99, 21);
            saveDepthCheck.TabIndex = 76;
            saveDepthCheck.Text = "Depth map";
            saveDepthCheck.UseVisualStyleBackColor = true;
            // 
            // saveNormalsCheck
            // 
            saveNormalsCheck.AutoSize = true;
            saveNormalsCheck.Location = new Point(161, 598);
            saveNormalsCheck.Margin = new Padding(3, 2, 3, 2);
            saveNormalsCheck.Name = "saveNormalsCheck";
            saveNormalsCheck.Size = new Size(106, 21);
            saveNormalsCheck.TabIndex = 75;
            saveNormalsCheck.Text = "Normal map";
            saveNormalsCheck.UseVisualStyleBackColor = true;
            // 
            // generationTab
            // 
            generationTab.BackColor = Color.White;
            generationTab.Controls.Add(normalOutputLabel);
            generationTab.Controls.Add(normalMapSaveSelection);
            generationTab.Controls.Add(panel3);
            generationTab.Controls.Add(panel1);
            generationTab.Controls.Add(normalPreviewBackPanel);
            generationTab.Controls.Add(aoOptionsPanel);
            generationTab.Controls.Add(depthOptionsPanel);
            generationTab.Controls.Add(normalOptionsPanel);
            generationTab.Controls.Add(lightProfilesPanel);
            generationTab.Controls.Add(saveNormalButton);
            generationTab.Controls.Add(saveAOButton);
            generationTab.Controls.Add(saveDepthButton);
            generationTab.Controls.Add(pictureBox1);
            generationTab.Controls.Add(leftArrow1);
            generationTab.Controls.Add(downLeftArrow3);
            generationTab.Controls.Add(downLeftArrow2);
            generationTab.Controls.Add(downLeftArrow4);
            generationTab.Controls.Add(leftDownArrow1);
            generationTab.Controls.Add(rightArrow2);
            generationTab.Controls.Add(downLeftArrow1);
            generationTab.Controls.Add(rightArrow1);
            generationTab.Location = new Point(4, 25);
            generationTab.Margin = new Padding(3, 2, 3, 2);
            generationTab.Name = "generationTab";
            generationTab.Size = new Size(696, 799);
            generationTab.TabIndex = 6;
            generationTab.Text = "Map generation";
            // 
            // normalOutputLabel
            // 
            normalOutputLabel.AutoSize = true;
            normalOutputLabel.Location = new Point(8, 270);
            normalOutputLabel.Name = "normalOutputLabel";
            normalOutputLabel.Size = new Size(127, 17);
            normalOutputLabel.TabIndex = 67;
            normalOutputLabel.Text = "Normal map alpha:";
            // 
            // normalMapSaveSelection
            // 
            normalMapSaveSelection.FormattingEnabled = true;
            normalMapSaveSelection.Items.AddRange(new object[] {
                "Empty",
                "Opacity",
                "Depth"});
            normalMapSaveSelection.Location = new Point(8, 292);
            normalMapSaveSelection.Margin = new Padding(3, 2, 3, 2);
            normalMapSaveSelection.Name = "normalMapSaveSelection";
            normalMapSaveSelection.Size = new Size(137, 24);
            normalMapSaveSelection.TabIndex = 66;
            // 
            // panel3
            // 
            panel3.BackColor = Color.Gainsboro;
            panel3.Controls.Add(aoPreviewLabel);
            panel3.Controls.Add(aoPreview);
            panel3.Location = new Point(265, 635);
            panel3.Margin = new Padding(3, 2, 3, 2);
            panel3.Name = "panel3";
            panel3.Size = new Size(115, 140);
            panel3.TabIndex = 65;
            // 
            // aoPreviewLabel
            // 
            aoPreviewLabel.AutoSize = true;
            aoPreviewLabel.Location = new Point(41, 10);
            aoPreviewLabel.Name = "aoPreviewLabel";
            aoPreviewLabel.Size = new Size(28, 17);
            aoPreviewLabel.TabIndex = 47;
            aoPreviewLabel.Text = "AO";
            aoPreviewLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // aoPreview
            // 
            aoPreview.BackColor = SystemColors.ActiveCaption;
            aoPreview.Location = new Point(5, 37);
            aoPreview.Margin = new Padding(4);
            aoPreview.Name = "aoPreview";
            aoPreview.Size = new Size(105, 98);
            aoPreview.SizeMode = PictureBoxSizeMode.Zoom;
            aoPreview.TabIndex = 46;
            aoPreview.TabStop = false;
            aoPreview.Click += new EventHandler(aoPreview_Click);
            // 
            // panel1
            // 
            panel1.BackColor = Color.Gainsboro;
            panel1.Controls.Add(depthPreviewLabel);
            panel1.Controls.Add(depthMapPreview);
            panel1.Location = new Point(211, 423);
            panel1.Margin = new Padding(3, 2, 3, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(115, 140);
            panel1.TabIndex = 64;
            // 
            // depthPreviewLabel
            // 
            depthPreviewLabel.AutoSize = true;
            depthPreviewLabel.Location = new Point(35, 10);
            depthPreviewLabel.Name = "depthPreviewLabel";
            depthPreviewLabel.Size = new Size(46, 17);
            depthPreviewLabel.TabIndex = 9;
            depthPreviewLabel.Text = "Depth";
            depthPreviewLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // depthMapPreview
            // 
            depthMapPreview.BackColor = SystemColors.ActiveCaption;
            depthMapPreview.Location = new Point(5, 37);
            depthMapPreview.Margin = new Padding(4);
            depthMapPreview.Name = "depthMapPreview";
            depthMapPreview.Size = new Size(105, 98);
            depthMapPreview.SizeMode = PictureBoxSizeMode.Zoom;
            depthMapPreview.TabIndex = 24;
            depthMapPreview.TabStop = false;
            depthMapPreview.Click += new EventHandler(depthMapPreview_Click);
            // 
            // normalPreviewBackPanel
            // 
            normalPreviewBackPanel.BackColor = Color.Gainsboro;
            normalPreviewBackPanel.Controls.Add(normalPreviewLabel);
            normalPreviewBackPanel.Controls.Add(normalMapPreview);
            normalPreviewBackPanel.Location = new Point(151, 252);
            normalPreviewBackPanel.Margin = new Padding(3, 2, 3, 2);
            normalPreviewBackPanel.Name = "normalPreviewBackPanel";
            normalPreviewBackPanel.Size = new Size(115, 140);
            normalPreviewBackPanel.TabIndex = 63;
            // 
            // normalPreviewLabel
            // 
            normalPreviewLabel.AutoSize = true;
            normalPreviewLabel.Location = new Point(28, 10);
            normalPreviewLabel.Name = "normalPreviewLabel";
            normalPreviewLabel.Size = new Size(60, 17);
            normalPreviewLabel.TabIndex = 8;
            normalPreviewLabel.Text = "Normals";
            normalPreviewLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // normalMapPreview
            // 
            normalMapPreview.BackColor = SystemColors.ActiveCaption;
            normalMapPreview.Location = new Point(5, 37);
            normalMapPreview.Margin = new Padding(4);
            normalMapPreview.Name = "normalMapPreview";
            normalMapPreview.Size = new Size(105, 98);
            normalMapPreview.SizeMode = PictureBoxSizeMode.Zoom;
            normalMapPreview.TabIndex = 7;
            normalMapPreview.TabStop = false;
            normalMapPreview.Click += new EventHandler(normalMapPreview_Click);
            // 
            // aoOptionsPanel
            // 
            aoOptionsPanel.BackColor = Color.Gainsboro;
            aoOptionsPanel.Controls.Add(aoMapHelpButton);
            aoOptionsPanel.Controls.Add(ambientLightFlatnessLabel);
            aoOptionsPanel.Controls.Add(copyAOSettingsButton);
            aoOptionsPanel.Controls.Add(coneGradientAdjustment);
            aoOptionsPanel.Controls.Add(boxSizeAdjustment);
            aoOptionsPanel.Controls.Add(coneGradientLabel);
            aoOptionsPanel.Controls.Add(ambientFlatnessSlider);
            aoOptionsPanel.Controls.Add(stepSizeAdjustment);
            aoOptionsPanel.Controls.Add(generateAO);
            aoOptionsPanel.Controls.Add(aoOptionsLabel);
            aoOptionsPanel.Controls.Add(boxSizeLabel);
            aoOptionsPanel.Controls.Add(stepSizeLabel);
            aoOptionsPanel.Location = new Point(404, 442);
            aoOptionsPanel.Margin = new Padding(3, 2, 3, 2);
            aoOptionsPanel.Name = "aoOptionsPanel";
            aoOptionsPanel.Size = new Size(284, 219);
            aoOptionsPanel.TabIndex = 51;
            // 
            // aoMapHelpButton
            // 
            aoMapHelpButton.Location = new Point(3, 4);
            aoMapHelpButton.Margin = new Padding(3, 2, 3, 2);
            aoMapHelpButton.Name = "aoMapHelpButton";
            aoMapHelpButton.Size = new Size(32, 32);
            aoMapHelpButton.TabIndex = 69;
            aoMapHelpButton.Text = "?";
            aoMapHelpButton.UseVisualStyleBackColor = true;
            aoMapHelpButton.Click += new EventHandler(aoMapHelpButton_Click);
            // 
            // ambientLightFlatnessLabel
            // 
            ambientLightFlatnessLabel.AutoSize = true;
            ambientLightFlatnessLabel.Location = new Point(80, 30);
            ambientLightFlatnessLabel.Margin = new Padding(4, 0, 4, 0);
            ambientLightFlatnessLabel.Name = "ambientLightFlatnessLabel";
            ambientLightFlatnessLabel.Size = new Size(142, 17);
            ambientLightFlatnessLabel.TabIndex = 58;
            ambientLightFlatnessLabel.Text = "Ambient light flatness";
            // 
            // copyAOSettingsButton
            // 
            copyAOSettingsButton.Location = new Point(93, 185);
            copyAOSettingsButton.Margin = new Padding(4);
            copyAOSettingsButton.Name = "copyAOSettingsButton";
            copyAOSettingsButton.Size = new Size(184, 28);
            copyAOSettingsButton.TabIndex = 61;
            copyAOSettingsButton.Text = "Copy params to clipboard";
            copyAOSettingsButton.UseVisualStyleBackColor = true;
            copyAOSettingsButton.Click += new EventHandler(copyAOSettingsButton_Click);
            // 
            // ambientFlatnessSlider
            // 
            ambientFlatnessSlider.BackColor = Color.Gainsboro;
            ambientFlatnessSlider.Location = new Point(69, 50);
            ambientFlatnessSlider.Margin = new Padding(4);
            ambientFlatnessSlider.Name = "ambientFlatnessSlider";
            ambientFlatnessSlider.Size = new Size(208, 56);
            ambientFlatnessSlider.TabIndex = 57;
            ambientFlatnessSlider.Scroll += new EventHandler(ambientFlatnessSlider_Scroll);
            // 
            // aoOptionsLabel
            // 
            aoOptionsLabel.AutoSize = true;
            aoOptionsLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            aoOptionsLabel.Location = new Point(56, 4);
            aoOptionsLabel.Name = "aoOptionsLabel";
            aoOptionsLabel.Size = new Size(200, 17);
            aoOptionsLabel.TabIndex = 51;
            aoOptionsLabel.Text = "AO generation parameters";
            // 
            // depthOptionsPanel
            // 
            depthOptionsPanel.BackColor = Color.Gainsboro;
            depthOptionsPanel.Controls.Add(respectEdgesCheck);
            depthOptionsPanel.Controls.Add(depthMapHelpButton);
            depthOptionsPanel.Controls.Add(copyDepthSettingsButton);
            depthOptionsPanel.Controls.Add(depthFrequencySlider);
            depthOptionsPanel.Controls.Add(refineDepthStepsSelector);
            depthOptionsPanel.Controls.Add(depthIterationsLabel);
            depthOptionsPanel.Controls.Add(generateDepth);
            depthOptionsPanel.Controls.Add(depthOptionsLabel);
            depthOptionsPanel.Controls.Add(lowFrequencySlider);
            depthOptionsPanel.Location = new Point(357, 246);
            depthOptionsPanel.Margin = new Padding(3, 2, 3, 2);
            depthOptionsPanel.Name = "depthOptionsPanel";
            depthOptionsPanel.Size = new Size(331, 190);
            depthOptionsPanel.TabIndex = 50;
            // 
            // respectEdgesCheck
            // 
            respectEdgesCheck.AutoSize = true;
            respectEdgesCheck.CheckAlign = ContentAlignment.MiddleRight;
            respectEdgesCheck.Location = new Point(133, 133);
            respectEdgesCheck.Margin = new Padding(3, 2, 3, 2);
            respectEdgesCheck.Name = "respectEdgesCheck";
            respectEdgesCheck.Size = new Size(182, 21);
            respectEdgesCheck.TabIndex = 69;
            respectEdgesCheck.Text = "Respect selected edges";
            respectEdgesCheck.UseVisualStyleBackColor = true;
            respectEdgesCheck.CheckedChanged += new EventHandler(respectEdgesCheck_CheckedChanged);
            // 
            // depthMapHelpButton
            // 
            depthMapHelpButton.Location = new Point(4, 2);
            depthMapHelpButton.Margin = new Padding(3, 2, 3, 2);
            depthMapHelpButton.Name = "depthMapHelpButton";
            depthMapHelpButton.Size = new Size(32, 32);
            depthMapHelpButton.TabIndex = 51;
            depthMapHelpButton.Text = "?";
            depthMapHelpButton.UseVisualStyleBackColor = true;
            depthMapHelpButton.Click += new EventHandler(depthMapHelpButton_Click);
            // 
            // copyDepthSettingsButton
            // 
            copyDepthSettingsButton.Location = new Point(141, 161);
            copyDepthSettingsButton.Margin = new Padding(4);
            copyDepthSettingsButton.Name = "copyDepthSettingsButton";
            copyDepthSettingsButton.Size = new Size(184, 28);
            copyDepthSettingsButton.TabIndex = 68;
            copyDepthSettingsButton.Text = "Copy params to clipboard";
            copyDepthSettingsButton.UseVisualStyleBackColor = true;
            copyDepthSettingsButton.Click += new EventHandler(copyDepthSettingsButton_Click);
            // 
            // depthIterationsLabel
            // 
            depthIterationsLabel.AutoSize = true;
            depthIterationsLabel.Location = new Point(109, 100);
            depthIterationsLabel.Margin = new Padding(4, 0, 4, 0);
            depthIterationsLabel.Name = "depthIterationsLabel";
            depthIterationsLabel.Size = new Size(122, 17);
            depthIterationsLabel.TabIndex = 64;
            depthIterationsLabel.Text = "Refinement steps:";
            // 
            // depthOptionsLabel
            // 
            depthOptionsLabel.AutoSize = true;
            depthOptionsLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            depthOptionsLabel.Location = new Point(64, 7);
            depthOptionsLabel.Name = "depthOptionsLabel";
            depthOptionsLabel.Size = new Size(221, 17);
            depthOptionsLabel.TabIndex = 50;
            depthOptionsLabel.Text = "Depth generation parameters";
            // 
            // normalOptionsPanel
            // 
            normalOptionsPanel.BackColor = Color.Gainsboro;
            normalOptionsPanel.Controls.Add(normalMapsHelpButton);
            normalOptionsPanel.Controls.Add(normalOptionsLabel);
            normalOptionsPanel.Controls.Add(copyNormalSettingsButton);
            normalOptionsPanel.Controls.Add(normalRotationButton);
            normalOptionsPanel.Controls.Add(bendNormalsLabel);
            normalOptionsPanel.Controls.Add(generateNormalButton);
            normalOptionsPanel.Controls.Add(normalZMultiplier);
            normalOptionsPanel.Controls.Add(correctNormalsCheck);
            normalOptionsPanel.Controls.Add(rotateDirectionLabel);
            normalOptionsPanel.Controls.Add(rotateDirection);
            normalOptionsPanel.Controls.Add(flipYCheck);
            normalOptionsPanel.Controls.Add(rotateAmountLabel);
            normalOptionsPanel.Controls.Add(rotateAmount);
            normalOptionsPanel.Location = new Point(307, 7);
            normalOptionsPanel.Margin = new Padding(3, 2, 3, 2);
            normalOptionsPanel.Name = "normalOptionsPanel";
            normalOptionsPanel.Size = new Size(381, 231);
            normalOptionsPanel.TabIndex = 49;
            // 
            // normalMapsHelpButton
            // 
            normalMapsHelpButton.Location = new Point(4, 4);
            normalMapsHelpButton.Margin = new Padding(3, 2, 3, 2);
            normalMapsHelpButton.Name = "normalMapsHelpButton";
            normalMapsHelpButton.Size = new Size(32, 32);
            normalMapsHelpButton.TabIndex = 50;
            normalMapsHelpButton.Text = "?";
            normalMapsHelpButton.UseVisualStyleBackColor = true;
            normalMapsHelpButton.Click += new EventHandler(normalMapsHelpButton_Click);
            // 
            // normalOptionsLabel
            // 
            normalOptionsLabel.AutoSize = true;
            normalOptionsLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            normalOptionsLabel.Location = new Point(95, 4);
            normalOptionsLabel.Name = "normalOptionsLabel";
            normalOptionsLabel.Size = new Size(229, 17);
            normalOptionsLabel.TabIndex = 0;
            normalOptionsLabel.Text = "Normal generation parameters";
            // 
            // copyNormalSettingsButton
            // 
            copyNormalSettingsButton.Location = new Point(189, 196);
            copyNormalSettingsButton.Margin = new Padding(4);
            copyNormalSettingsButton.Name = "copyNormalSettingsButton";
            copyNormalSettingsButton.Size = new Size(184, 28);
            copyNormalSettingsButton.TabIndex = 48;
            copyNormalSettingsButton.Text = "Copy params to clipboard";
            copyNormalSettingsButton.UseVisualStyleBackColor = true;
            copyNormalSettingsButton.Click += new EventHandler(copyNormalSettingsButton_Click);
            // 
            // normalRotationButton
            // 
            normalRotationButton.Location = new Point(289, 90);
            normalRotationButton.Margin = new Padding(3, 2, 3, 2);
            normalRotationButton.Name = "normalRotationButton";
            normalRotationButton.Size = new Size(80, 80);
            normalRotationButton.TabIndex = 49;
            normalRotationButton.UseVisualStyleBackColor = true;
            normalRotationButton.Click += new EventHandler(normalRotationButton_Click);
            normalRotationButton.MouseDown += new MouseEventHandler(normalRotationButton_MouseDown);
            normalRotationButton.MouseLeave += new EventHandler(normalRotationButton_MouseLeave);
            normalRotationButton.MouseMove += new MouseEventHandler(normalRotationButton_MouseMove);
            normalRotationButton.MouseUp += new MouseEventHandler(normalRotationButton_MouseUp);
            // 
            // correctNormalsCheck
            // 
            correctNormalsCheck.AutoSize = true;
            correctNormalsCheck.Checked = true;
            correctNormalsCheck.CheckState = CheckState.Checked;
            correctNormalsCheck.Location = new Point(101, 167);
            correctNormalsCheck.Margin = new Padding(4);
            correctNormalsCheck.Name = "correctNormalsCheck";
            correctNormalsCheck.Size = new Size(149, 21);
            correctNormalsCheck.TabIndex = 44;
            correctNormalsCheck.Text = "Autofix flat normals";
            correctNormalsCheck.UseVisualStyleBackColor = true;
            correctNormalsCheck.CheckedChanged += new EventHandler(correctNormalsCheck_CheckedChanged);
            // 
            // rotateDirectionLabel
            // 
            rotateDirectionLabel.AutoSize = true;
            rotateDirectionLabel.Location = new Point(132, 65);
            rotateDirectionLabel.Margin = new Padding(4, 0, 4, 0);
            rotateDirectionLabel.Name = "rotateDirectionLabel";
            rotateDirectionLabel.Size = new Size(162, 17);
            rotateDirectionLabel.TabIndex = 45;
            rotateDirectionLabel.Text = "Rotate normals direction";
            rotateDirectionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // rotateDirection
            // 
            rotateDirection.DecimalPlaces = 1;
            rotateDirection.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            rotateDirection.Location = new Point(301, 62);
            rotateDirection.Margin = new Padding(4);
            rotateDirection.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            rotateDirection.Name = "rotateDirection";
            rotateDirection.Size = new Size(68, 22);
            rotateDirection.TabIndex = 42;
            rotateDirection.ValueChanged += new EventHandler(rotateDirection_ValueChanged);
            // 
            // flipYCheck
            // 
            flipYCheck.AutoSize = true;
            flipYCheck.Location = new Point(101, 149);
            flipYCheck.Margin = new Padding(4);
            flipYCheck.Name = "flipYCheck";
            flipYCheck.Size = new Size(155, 21);
            flipYCheck.TabIndex = 41;
            flipYCheck.Text = "Flip Y (invert green)";
            flipYCheck.UseVisualStyleBackColor = true;
            flipYCheck.CheckedChanged += new EventHandler(flipYCheck_CheckedChanged);
            // 
            // rotateAmountLabel
            // 
            rotateAmountLabel.AutoSize = true;
            rotateAmountLabel.Location = new Point(139, 39);
            rotateAmountLabel.Margin = new Padding(4, 0, 4, 0);
            rotateAmountLabel.Name = "rotateAmountLabel";
            rotateAmountLabel.Size = new Size(155, 17);
            rotateAmountLabel.TabIndex = 46;
            rotateAmountLabel.Text = "Rotate normals amount";
            rotateAmountLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // rotateAmount
            // 
            rotateAmount.DecimalPlaces = 1;
            rotateAmount.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            rotateAmount.Location = new Point(301, 37);
            rotateAmount.Margin = new Padding(4);
            rotateAmount.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            rotateAmount.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
            rotateAmount.Name = "rotateAmount";
            rotateAmount.Size = new Size(68, 22);
            rotateAmount.TabIndex = 43;
            rotateAmount.ValueChanged += new EventHandler(rotateAmount_ValueChanged);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.RightArrow2;
            pictureBox1.Location = new Point(333, 514);
            pictureBox1.Margin = new Padding(3, 2, 3, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(64, 64);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 62;
            pictureBox1.TabStop = false;
            // 
            // leftArrow1
            // 
            leftArrow1.Image = Properties.Resources.LeftArrow2;
            leftArrow1.Location = new Point(197, 704);
            leftArrow1.Margin = new Padding(3, 2, 3, 2);
            leftArrow1.Name = "leftArrow1";
            leftArrow1.Size = new Size(64, 64);
            leftArrow1.SizeMode = PictureBoxSizeMode.Zoom;
            leftArrow1.TabIndex = 61;
            leftArrow1.TabStop = false;
            // 
            // downLeftArrow3
            // 
            downLeftArrow3.Image = Properties.Resources.DownLeftArrow2;
            downLeftArrow3.Location = new Point(384, 665);
            downLeftArrow3.Margin = new Padding(3, 2, 3, 2);
            downLeftArrow3.Name = "downLeftArrow3";
            downLeftArrow3.Size = new Size(64, 64);
            downLeftArrow3.SizeMode = PictureBoxSizeMode.Zoom;
            downLeftArrow3.TabIndex = 60;
            downLeftArrow3.TabStop = false;
            // 
            // downLeftArrow2
            // 
            downLeftArrow2.Image = Properties.Resources.DownLeftArrow2;
            downLeftArrow2.Location = new Point(333, 442);
            downLeftArrow2.Margin = new Padding(3, 2, 3, 2);
            downLeftArrow2.Name = "downLeftArrow2";
            downLeftArrow2.Size = new Size(64, 64);
            downLeftArrow2.SizeMode = PictureBoxSizeMode.Zoom;
            downLeftArrow2.TabIndex = 59;
            downLeftArrow2.TabStop = false;
            // 
            // downLeftArrow4
            // 
            downLeftArrow4.Image = Properties.Resources.DownLeftArrow2;
            downLeftArrow4.Location = new Point(203, 566);
            downLeftArrow4.Margin = new Padding(3, 2, 3, 2);
            downLeftArrow4.Name = "downLeftArrow4";
            downLeftArrow4.Size = new Size(64, 64);
            downLeftArrow4.SizeMode = PictureBoxSizeMode.Zoom;
            downLeftArrow4.TabIndex = 58;
            downLeftArrow4.TabStop = false;
            // 
            // leftDownArrow1
            // 
            leftDownArrow1.Image = Properties.Resources.LeftDownArrow2;
            leftDownArrow1.InitialImage = (Image)resources.GetObject("leftDownArrow1.InitialImage");
            leftDownArrow1.Location = new Point(75, 321);
            leftDownArrow1.Margin = new Padding(3, 2, 3, 2);
            leftDownArrow1.Name = "leftDownArrow1";
            leftDownArrow1.Size = new Size(64, 64);
            leftDownArrow1.SizeMode = PictureBoxSizeMode.Zoom;
            leftDownArrow1.TabIndex = 56;
            leftDownArrow1.TabStop = false;
            // 
            // rightArrow2
            // 
            rightArrow2.Image = Properties.Resources.RightArrow2;
            rightArrow2.Location = new Point(277, 324);
            rightArrow2.Margin = new Padding(3, 2, 3, 2);
            rightArrow2.Name = "rightArrow2";
            rightArrow2.Size = new Size(64, 64);
            rightArrow2.SizeMode = PictureBoxSizeMode.Zoom;
            rightArrow2.TabIndex = 55;
            rightArrow2.TabStop = false;
            // 
            // downLeftArrow1
            // 
            downLeftArrow1.Image = Properties.Resources.DownLeftArrow2;
            downLeftArrow1.Location = new Point(276, 249);
            downLeftArrow1.Margin = new Padding(3, 2, 3, 2);
            downLeftArrow1.Name = "downLeftArrow1";
            downLeftArrow1.Size = new Size(64, 64);
            downLeftArrow1.SizeMode = PictureBoxSizeMode.Zoom;
            downLeftArrow1.TabIndex = 54;
            downLeftArrow1.TabStop = false;
            // 
            // rightArrow1
            // 
            rightArrow1.Image = Properties.Resources.RightArrow2;
            rightArrow1.Location = new Point(233, 82);
            rightArrow1.Margin = new Padding(3, 2, 3, 2);
            rightArrow1.Name = "rightArrow1";
            rightArrow1.Size = new Size(64, 64);
            rightArrow1.SizeMode = PictureBoxSizeMode.StretchImage;
            rightArrow1.TabIndex = 53;
            rightArrow1.TabStop = false;
            // 
            // previewTab
            // 
            previewTab.Controls.Add(panel2);
            previewTab.Controls.Add(shaderSettingsPanel);
            previewTab.Controls.Add(lightSettingsPanel);
            previewTab.Location = new Point(4, 25);
            previewTab.Margin = new Padding(3, 2, 3, 2);
            previewTab.Name = "previewTab";
            previewTab.Size = new Size(696, 799);
            previewTab.TabIndex = 8;
            previewTab.Text = "Preview window";
            previewTab.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Gainsboro;
            panel2.Controls.Add(geometrySettings);
            panel2.Controls.Add(drawAsMeshCheck);
            panel2.Controls.Add(geometrySettingsHelpButton);
            panel2.Controls.Add(recentreButton);
            panel2.Controls.Add(rotationLabel);
            panel2.Controls.Add(yRotationSlider);
            panel2.Controls.Add(tileCheckBox);
            panel2.Location = new Point(20, 638);
            panel2.Margin = new Padding(3, 2, 3, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(653, 146);
            panel2.TabIndex = 72;
            // 
            // geometrySettings
            // 
            geometrySettings.AutoSize = true;
            geometrySettings.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            geometrySettings.Location = new Point(16, 12);
            geometrySettings.Name = "geometrySettings";
            geometrySettings.Size = new Size(140, 17);
            geometrySettings.TabIndex = 70;
            geometrySettings.Text = "Geometry settings";
            // 
            // drawAsMeshCheck
            // 
            drawAsMeshCheck.AutoSize = true;
            drawAsMeshCheck.Location = new Point(20, 111);
            drawAsMeshCheck.Margin = new Padding(4);
            drawAsMeshCheck.Name = "drawAsMeshCheck";
            drawAsMeshCheck.Size = new Size(119, 21);
            drawAsMeshCheck.TabIndex = 0;
            drawAsMeshCheck.Text = "Draw as mesh";
            drawAsMeshCheck.UseVisualStyleBackColor = true;
            drawAsMeshCheck.CheckedChanged += new EventHandler(drawAsMeshCheck_CheckedChanged);
            // 
            // geometrySettingsHelpButton
            // 
            geometrySettingsHelpButton.Location = new Point(615, 107);
            geometrySettingsHelpButton.Margin = new Padding(3, 2, 3, 2);
            geometrySettingsHelpButton.Name = "geometrySettingsHelpButton";
            geometrySettingsHelpButton.Size = new Size(32, 32);
            geometrySettingsHelpButton.TabIndex = 70;
            geometrySettingsHelpButton.Text = "?";
            geometrySettingsHelpButton.UseVisualStyleBackColor = true;
            geometrySettingsHelpButton.Click += new EventHandler(geometrySettingsHelpButton_Click);
            // 
            // recentreButton
            // 
            recentreButton.Location = new Point(163, 111);
            recentreButton.Margin = new Padding(4);
            recentreButton.Name = "recentreButton";
            recentreButton.Size = new Size(100, 28);
            recentreButton.TabIndex = 3;
            recentreButton.Text = "Recentre";
            recentreButton.UseVisualStyleBackColor = true;
            recentreButton.Click += new EventHandler(recentreButton_Click);
            // 
            // rotationLabel
            // 
            rotationLabel.AutoSize = true;
            rotationLabel.Location = new Point(24, 38);
            rotationLabel.Margin = new Padding(4, 0, 4, 0);
            rotationLabel.Name = "rotationLabel";
            rotationLabel.Size = new Size(114, 17);
            rotationLabel.TabIndex = 2;
            rotationLabel.Text = "Rotation about Z\r\n";
            // 
            // yRotationSlider
            // 
            yRotationSlider.BackColor = Color.Gainsboro;
            yRotationSlider.Location = new Point(12, 59);
            yRotationSlider.Margin = new Padding(4);
            yRotationSlider.Maximum = 90;
            yRotationSlider.Minimum = -90;
            yRotationSlider.Name = "yRotationSlider";
            yRotationSlider.Size = new Size(231, 56);
            yRotationSlider.SmallChange = 10;
            yRotationSlider.TabIndex = 1;
            yRotationSlider.TickFrequency = 10;
            yRotationSlider.Scroll += new EventHandler(yRotationSlider_Scroll);
            // 
            // shaderSettingsPanel
            // 
            shaderSettingsPanel.BackColor = Color.Gainsboro;
            shaderSettingsPanel.Controls.Add(shaderSettingsHelpButton);
            shaderSettingsPanel.Controls.Add(shaderSettingsLabel);
            shaderSettingsPanel.Controls.Add(depthAmpLabel);
            shaderSettingsPanel.Controls.Add(depthAmplification);
            shaderSettingsPanel.Controls.Add(shadowCheck);
            shaderSettingsPanel.Controls.Add(selectShaderLabel);
            shaderSettingsPanel.Controls.Add(shaderSelector);
            shaderSettingsPanel.Controls.Add(reloadShaderButton);
            shaderSettingsPanel.Controls.Add(celShadingCheck);
            shaderSettingsPanel.Controls.Add(celShadingLevels);
            shaderSettingsPanel.Controls.Add(glossFromMapCheck);
            shaderSettingsPanel.Controls.Add(aoLabel);
            shaderSettingsPanel.Controls.Add(aoSlider);
            shaderSettingsPanel.Location = new Point(20, 370);
            shaderSettingsPanel.Margin = new Padding(3, 2, 3, 2);
            shaderSettingsPanel.Name = "shaderSettingsPanel";
            shaderSettingsPanel.Size = new Size(653, 245);
            shaderSettingsPanel.TabIndex = 71;
            // 
            // shaderSettingsHelpButton
            // 
            shaderSettingsHelpButton.Location = new Point(613, 206);
            shaderSettingsHelpButton.Margin = new Padding(3, 2, 3, 2);
            shaderSettingsHelpButton.Name = "shaderSettingsHelpButton";
            shaderSettingsHelpButton.Size = new Size(32, 32);
            shaderSettingsHelpButton.TabIndex = 71;
            shaderSettingsHelpButton.Text = "?";
            shaderSettingsHelpButton.UseVisualStyleBackColor = true;
            shaderSettingsHelpButton.Click += new EventHandler(shaderSettingsHelpButton_Click);
            // 
            // shaderSettingsLabel
            // 
            shaderSettingsLabel.AutoSize = true;
            shaderSettingsLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            shaderSettingsLabel.Location = new Point(16, 11);
            shaderSettingsLabel.Name = "shaderSettingsLabel";
            shaderSettingsLabel.Size = new Size(122, 17);
            shaderSettingsLabel.TabIndex = 69;
            shaderSettingsLabel.Text = "Shader settings";
            // 
            // selectShaderLabel
            // 
            selectShaderLabel.AutoSize = true;
            selectShaderLabel.Location = new Point(460, 82);
            selectShaderLabel.Name = "selectShaderLabel";
            selectShaderLabel.Size = new Size(114, 17);
            selectShaderLabel.TabIndex = 68;
            selectShaderLabel.Text = "Shader selection";
            // 
            // shaderSelector
            // 
            shaderSelector.FormattingEnabled = true;
            shaderSelector.Items.AddRange(new object[] {
                "Standard Phong",
                "Cel/palette shader",
                "Phong/Ward anisotropic"});
            shaderSelector.Location = new Point(419, 103);
            shaderSelector.Margin = new Padding(4);
            shaderSelector.Name = "shaderSelector";
            shaderSelector.Size = new Size(156, 24);
            shaderSelector.TabIndex = 64;
            shaderSelector.SelectedIndexChanged += new EventHandler(shaderSelector_SelectedIndexChanged);
            // 
            // reloadShaderButton
            // 
            reloadShaderButton.Location = new Point(419, 135);
            reloadShaderButton.Margin = new Padding(4);
            reloadShaderButton.Name = "reloadShaderButton";
            reloadShaderButton.Size = new Size(156, 28);
            reloadShaderButton.TabIndex = 63;
            reloadShaderButton.Text = "Reload shader";
            reloadShaderButton.UseVisualStyleBackColor = true;
            reloadShaderButton.Click += new EventHandler(reloadShaderButton_Click);
            // 
            // glossFromMapCheck
            // 
            glossFromMapCheck.AutoSize = true;
            glossFromMapCheck.Location = new Point(16, 213);
            glossFromMapCheck.Margin = new Padding(4);
            glossFromMapCheck.Name = "glossFromMapCheck";
            glossFromMapCheck.Size = new Size(171, 21);
            glossFromMapCheck.TabIndex = 65;
            glossFromMapCheck.Text = "Gloss from spec alpha";
            glossFromMapCheck.UseVisualStyleBackColor = true;
            glossFromMapCheck.CheckedChanged += new EventHandler(glossFromMapCheck_CheckedChanged);
            // 
            // aoLabel
            // 
            aoLabel.AutoSize = true;
            aoLabel.Location = new Point(12, 39);
            aoLabel.Margin = new Padding(4, 0, 4, 0);
            aoLabel.Name = "aoLabel";
            aoLabel.Size = new Size(182, 17);
            aoLabel.TabIndex = 61;
            aoLabel.Text = "Ambient occlusion intensity:";
            // 
            // aoSlider
            // 
            aoSlider.BackColor = Color.Gainsboro;
            aoSlider.Location = new Point(12, 60);
            aoSlider.Margin = new Padding(4);
            aoSlider.Maximum = 20;
            aoSlider.Name = "aoSlider";
            aoSlider.Size = new Size(219, 56);
            aoSlider.TabIndex = 62;
            aoSlider.Scroll += new EventHandler(aoSlider_Scroll);
            // 
            // lightSettingsPanel
            // 
            lightSettingsPanel.BackColor = Color.Gainsboro;
            lightSettingsPanel.Controls.Add(foregroundLightLabel);
            lightSettingsPanel.Controls.Add(backgroundLightLabel);
            lightSettingsPanel.Controls.Add(lightSettingsHelpButton);
            lightSettingsPanel.Controls.Add(saveDefaultLighting);
            lightSettingsPanel.Controls.Add(lightSettingsLabel);
            lightSettingsPanel.Controls.Add(directLightColourSwatch);
            lightSettingsPanel.Controls.Add(directLightLabel);
            lightSettingsPanel.Controls.Add(lightAnimationLabel);
            lightSettingsPanel.Controls.Add(lightWrapLabel);
            lightSettingsPanel.Controls.Add(resetLightsButton);
            lightSettingsPanel.Controls.Add(upperAmbientLabel);
            lightSettingsPanel.Controls.Add(lightWrap);
            lightSettingsPanel.Controls.Add(lowerAmbientLabel);
            lightSettingsPanel.Controls.Add(lockAmbientCheck);
            lightSettingsPanel.Controls.Add(upperAmbientColourSwatch);
            lightSettingsPanel.Controls.Add(lowerAmbientColourSwatch);
            lightSettingsPanel.Controls.Add(lightAnimationSelector);
            lightSettingsPanel.Controls.Add(backgroundColourLabel);
            lightSettingsPanel.Controls.Add(backgroundColourSwatch);
            lightSettingsPanel.Controls.Add(attenuationLabel);
            lightSettingsPanel.Controls.Add(lightDepthLabel);
            lightSettingsPanel.Controls.Add(lightDepthAdjuster);
            lightSettingsPanel.Controls.Add(attentuationAdjuster);
            lightSettingsPanel.Location = new Point(20, 21);
            lightSettingsPanel.Margin = new Padding(3, 2, 3, 2);
            lightSettingsPanel.Name = "lightSettingsPanel";
            lightSettingsPanel.Size = new Size(653, 331);
            lightSettingsPanel.TabIndex = 69;
            // 
            // foregroundLightLabel
            // 
            foregroundLightLabel.AutoSize = true;
            foregroundLightLabel.Location = new Point(552, 238);
            foregroundLightLabel.Name = "foregroundLightLabel";
            foregroundLightLabel.Size = new Size(82, 17);
            foregroundLightLabel.TabIndex = 74;
            foregroundLightLabel.Text = "Foreground";
            // 
            // backgroundLightLabel
            // 
            backgroundLightLabel.AutoSize = true;
            backgroundLightLabel.Location = new Point(552, 74);
            backgroundLightLabel.Name = "backgroundLightLabel";
            backgroundLightLabel.Size = new Size(84, 17);
            backgroundLightLabel.TabIndex = 73;
            backgroundLightLabel.Text = "Background";
            // 
            // lightSettingsHelpButton
            // 
            lightSettingsHelpButton.Location = new Point(613, 290);
            lightSettingsHelpButton.Margin = new Padding(3, 2, 3, 2);
            lightSettingsHelpButton.Name = "lightSettingsHelpButton";
            lightSettingsHelpButton.Size = new Size(32, 32);
            lightSettingsHelpButton.TabIndex = 72;
            lightSettingsHelpButton.Text = "?";
            lightSettingsHelpButton.UseVisualStyleBackColor = true;
            lightSettingsHelpButton.Click += new EventHandler(lightSettingsHelpButton_Click);
            // 
            // saveDefaultLighting
            // 
            saveDefaultLighting.Location = new Point(267, 290);
            saveDefaultLighting.Margin = new Padding(3, 2, 3, 2);
            saveDefaultLighting.Name = "saveDefaultLighting";
            saveDefaultLighting.Size = new Size(227, 28);
            saveDefaultLighting.TabIndex = 69;
            saveDefaultLighting.Text = "Save as default lighting";
            saveDefaultLighting.UseVisualStyleBackColor = true;
            saveDefaultLighting.Click += new EventHandler(saveDefaultLighting_Click);
            // 
            // lightSettingsLabel
            // 
            lightSettingsLabel.AutoSize = true;
            lightSettingsLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lightSettingsLabel.Location = new Point(12, 12);
            lightSettingsLabel.Name = "lightSettingsLabel";
            lightSettingsLabel.Size = new Size(106, 17);
            lightSettingsLabel.TabIndex = 68;
            lightSettingsLabel.Text = "Light settings";
            // 
            // directLightColourSwatch
            // 
            directLightColourSwatch.BorderStyle = BorderStyle.Fixed3D;
            directLightColourSwatch.Location = new Point(163, 54);
            directLightColourSwatch.Margin = new Padding(4);
            directLightColourSwatch.Name = "directLightColourSwatch";
            directLightColourSwatch.Size = new Size(72, 37);
            directLightColourSwatch.TabIndex = 4;
            directLightColourSwatch.Click += new EventHandler(directLightColourSwatch_Click);
            // 
            // directLightLabel
            // 
            directLightLabel.AutoSize = true;
            directLightLabel.Location = new Point(16, 66);
            directLightLabel.Margin = new Padding(4, 0, 4, 0);
            directLightLabel.Name = "directLightLabel";
            directLightLabel.Size = new Size(109, 17);
            directLightLabel.TabIndex = 0;
            directLightLabel.Text = "Directional light:";
            // 
            // lightAnimationLabel
            // 
            lightAnimationLabel.AutoSize = true;
            lightAnimationLabel.Location = new Point(12, 238);
            lightAnimationLabel.Name = "lightAnimationLabel";
            lightAnimationLabel.Size = new Size(137, 17);
            lightAnimationLabel.TabIndex = 67;
            lightAnimationLabel.Text = "Light animation style";
            // 
            // resetLightsButton
            // 
            resetLightsButton.Location = new Point(15, 290);
            resetLightsButton.Margin = new Padding(4);
            resetLightsButton.Name = "resetLightsButton";
            resetLightsButton.Size = new Size(227, 28);
            resetLightsButton.TabIndex = 8;
            resetLightsButton.Text = "Reset to default lighting";
            resetLightsButton.UseVisualStyleBackColor = true;
            resetLightsButton.Click += new EventHandler(resetLightsButton_Click);
            // 
            // upperAmbientLabel
            // 
            upperAmbientLabel.AutoSize = true;
            upperAmbientLabel.Location = new Point(16, 107);
            upperAmbientLabel.Margin = new Padding(4, 0, 4, 0);
            upperAmbientLabel.Name = "upperAmbientLabel";
            upperAmbientLabel.Size = new Size(135, 17);
            upperAmbientLabel.TabIndex = 1;
            upperAmbientLabel.Text = "Upper ambient light:";
            // 
            // lowerAmbientLabel
            // 
            lowerAmbientLabel.AutoSize = true;
            lowerAmbientLabel.Location = new Point(20, 155);
            lowerAmbientLabel.Margin = new Padding(4, 0, 4, 0);
            lowerAmbientLabel.Name = "lowerAmbientLabel";
            lowerAmbientLabel.Size = new Size(134, 17);
            lowerAmbientLabel.TabIndex = 2;
            lowerAmbientLabel.Text = "Lower ambient light:";
            // 
            // lockAmbientCheck
            // 
            lockAmbientCheck.AutoSize = true;
            lockAmbientCheck.Location = new Point(20, 128);
            lockAmbientCheck.Margin = new Padding(4);
            lockAmbientCheck.Name = "lockAmbientCheck";
            lockAmbientCheck.Size = new Size(76, 21);
            lockAmbientCheck.TabIndex = 3;
            lockAmbientCheck.Text = "Locked";
            lockAmbientCheck.UseVisualStyleBackColor = true;
            lockAmbientCheck.CheckedChanged += new EventHandler(lockAmbientCheck_CheckedChanged);
            // 
            // upperAmbientColourSwatch
            // 
            upperAmbientColourSwatch.BorderStyle = BorderStyle.Fixed3D;
            upperAmbientColourSwatch.Location = new Point(163, 98);
            upperAmbientColourSwatch.Margin = new Padding(4);
            upperAmbientColourSwatch.Name = "upperAmbientColourSwatch";
            upperAmbientColourSwatch.Size = new Size(72, 37);
            upperAmbientColourSwatch.TabIndex = 5;
            upperAmbientColourSwatch.Click += new EventHandler(upperAmbientColourSwatch_Click);
            // 
            // lowerAmbientColourSwatch
            // 
            lowerAmbientColourSwatch.BorderStyle = BorderStyle.Fixed3D;
            lowerAmbientColourSwatch.Location = new Point(163, 144);
            lowerAmbientColourSwatch.Margin = new Padding(4);
            lowerAmbientColourSwatch.Name = "lowerAmbientColourSwatch";
            lowerAmbientColourSwatch.Size = new Size(72, 37);
            lowerAmbientColourSwatch.TabIndex = 6;
            lowerAmbientColourSwatch.Click += new EventHandler(lowerAmbientColourSwatch_Click);
            // 
            // lightAnimationSelector
            // 
            lightAnimationSelector.FormattingEnabled = true;
            lightAnimationSelector.Items.AddRange(new object[] {
                "None (follow cursor)",
                "Vertical orbit",
                "Horizontal orbit"});
            lightAnimationSelector.Location = new Point(15, 258);
            lightAnimationSelector.Margin = new Padding(4);
            lightAnimationSelector.Name = "lightAnimationSelector";
            lightAnimationSelector.Size = new Size(160, 24);
            lightAnimationSelector.TabIndex = 30;
            lightAnimationSelector.SelectedIndexChanged += new EventHandler(lightAnimationSelector_SelectedIndexChanged);
            // 
            // backgroundColourLabel
            // 
            backgroundColourLabel.AutoSize = true;
            backgroundColourLabel.Location = new Point(16, 206);
            backgroundColourLabel.Margin = new Padding(4, 0, 4, 0);
            backgroundColourLabel.Name = "backgroundColourLabel";
            backgroundColourLabel.Size = new Size(131, 17);
            backgroundColourLabel.TabIndex = 7;
            backgroundColourLabel.Text = "Background colour:";
            // 
            // backgroundColourSwatch
            // 
            backgroundColourSwatch.BorderStyle = BorderStyle.Fixed3D;
            backgroundColourSwatch.Location = new Point(163, 194);
            backgroundColourSwatch.Margin = new Padding(4);
            backgroundColourSwatch.Name = "backgroundColourSwatch";
            backgroundColourSwatch.Size = new Size(72, 37);
            backgroundColourSwatch.TabIndex = 7;
            backgroundColourSwatch.Click += new EventHandler(backgroundColourSwatch_Click);
            // 
            // attenuationLabel
            // 
            attenuationLabel.AutoSize = true;
            attenuationLabel.Location = new Point(295, 191);
            attenuationLabel.Margin = new Padding(4, 0, 4, 0);
            attenuationLabel.Name = "attenuationLabel";
            attenuationLabel.Size = new Size(136, 17);
            attenuationLabel.TabIndex = 28;
            attenuationLabel.Text = "Attenuation strength";
            // 
            // lightDepthLabel
            // 
            lightDepthLabel.AutoSize = true;
            lightDepthLabel.Location = new Point(500, 46);
            lightDepthLabel.Margin = new Padding(4, 0, 4, 0);
            lightDepthLabel.Name = "lightDepthLabel";
            lightDepthLabel.Size = new Size(105, 17);
            lightDepthLabel.TabIndex = 27;
            lightDepthLabel.Text = "Light Z position";
            // 
            // attentuationAdjuster
            // 
            attentuationAdjuster.BackColor = Color.Gainsboro;
            attentuationAdjuster.Location = new Point(267, 149);
            attentuationAdjuster.Margin = new Padding(4);
            attentuationAdjuster.Maximum = 30;
            attentuationAdjuster.Name = "attentuationAdjuster";
            attentuationAdjuster.Size = new Size(189, 56);
            attentuationAdjuster.TabIndex = 29;
            attentuationAdjuster.Scroll += new EventHandler(attentuationAdjuster_Scroll);
            // 
            // paletteTab
            // 
            paletteTab.Controls.Add(pictureBox9);
            paletteTab.Controls.Add(paletteParametersPanel);
            paletteTab.Controls.Add(label2);
            paletteTab.Controls.Add(label1);
            paletteTab.Controls.Add(paletteTabHelpButton);
            paletteTab.Controls.Add(selectPaletteShaderButton);
            paletteTab.Controls.Add(loadPaletteButton);
            paletteTab.Controls.Add(generatePaletteButton);
            paletteTab.Controls.Add(savePaletteButton);
            paletteTab.Controls.Add(copyPaletteSettingsButton);
            paletteTab.Controls.Add(saveIndexButton);
            paletteTab.Controls.Add(generateIndexButton);
            paletteTab.Controls.Add(paletteLabel);
            paletteTab.Controls.Add(pictureBox8);
            paletteTab.Controls.Add(pictureBox7);
            paletteTab.Controls.Add(pictureBox6);
            paletteTab.Controls.Add(pictureBox5);
            paletteTab.Controls.Add(pictureBox4);
            paletteTab.Controls.Add(pictureBox3);
            paletteTab.Controls.Add(pictureBox2);
            paletteTab.Controls.Add(diffusePreviewPaletteTab);
            paletteTab.Controls.Add(indexPreview);
            paletteTab.Controls.Add(palettePreview);
            paletteTab.Location = new Point(4, 25);
            paletteTab.Margin = new Padding(4);
            paletteTab.Name = "paletteTab";
            paletteTab.Size = new Size(696, 799);
            paletteTab.TabIndex = 4;
            paletteTab.Text = "Palettes";
            paletteTab.UseVisualStyleBackColor = true;
            // 
            // pictureBox9
            // 
            pictureBox9.Image = Properties.Resources.RightArrow2;
            pictureBox9.Location = new Point(219, 238);
            pictureBox9.Margin = new Padding(3, 2, 3, 2);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new Size(51, 50);
            pictureBox9.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox9.TabIndex = 94;
            pictureBox9.TabStop = false;
            // 
            // paletteParametersPanel
            // 
            paletteParametersPanel.BackColor = Color.Gainsboro;
            paletteParametersPanel.Controls.Add(paletteHeightLabel);
            paletteParametersPanel.Controls.Add(paletteHeightSelector);
            paletteParametersPanel.Controls.Add(samplePaletteCheck);
            paletteParametersPanel.Location = new Point(19, 213);
            paletteParametersPanel.Margin = new Padding(3, 2, 3, 2);
            paletteParametersPanel.Name = "paletteParametersPanel";
            paletteParametersPanel.Size = new Size(181, 100);
            paletteParametersPanel.TabIndex = 93;
            // 
            // paletteHeightLabel
            // 
            paletteHeightLabel.AutoSize = true;
            paletteHeightLabel.Location = new Point(7, 12);
            paletteHeightLabel.Name = "paletteHeightLabel";
            paletteHeightLabel.Size = new Size(149, 17);
            paletteHeightLabel.TabIndex = 76;
            paletteHeightLabel.Text = "Palette height in pixels";
            // 
            // paletteHeightSelector
            // 
            paletteHeightSelector.Location = new Point(11, 32);
            paletteHeightSelector.Margin = new Padding(3, 2, 3, 2);
            paletteHeightSelector.Maximum = new decimal(new int[] { 512, 0, 0, 0 });
            paletteHeightSelector.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            paletteHeightSelector.Name = "paletteHeightSelector";
            paletteHeightSelector.Size = new Size(120, 22);
            paletteHeightSelector.TabIndex = 75;
            paletteHeightSelector.Value = new decimal(new int[] { 32, 0, 0, 0 });
            paletteHeightSelector.ValueChanged += new EventHandler(paletteHeightSelector_ValueChanged);
            // 
            // samplePaletteCheck
            // 
            samplePaletteCheck.AutoSize = true;
            samplePaletteCheck.Location = new Point(11, 70);
            samplePaletteCheck.Margin = new Padding(3, 2, 3, 2);
            samplePaletteCheck.Name = "samplePaletteCheck";
            samplePaletteCheck.Size = new Size(153, 21);
            samplePaletteCheck.TabIndex = 77;
            samplePaletteCheck.Text = "Use sample lighting";
            samplePaletteCheck.UseVisualStyleBackColor = true;
            samplePaletteCheck.CheckedChanged += new EventHandler(samplePaletteCheck_CheckedChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(297, 34);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(52, 17);
            label2.TabIndex = 89;
            label2.Text = "Diffuse";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(297, 665);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(41, 17);
            label1.TabIndex = 88;
            label1.Text = "Index";
            // 
            // paletteTabHelpButton
            // 
            paletteTabHelpButton.Location = new Point(656, 759);
            paletteTabHelpButton.Margin = new Padding(3, 2, 3, 2);
            paletteTabHelpButton.Name = "paletteTabHelpButton";
            paletteTabHelpButton.Size = new Size(32, 32);
            paletteTabHelpButton.TabIndex = 83;
            paletteTabHelpButton.Text = "?";
            paletteTabHelpButton.UseVisualStyleBackColor = true;
            paletteTabHelpButton.Click += new EventHandler(paletteTabHelpButton_Click);
            // 
            // selectPaletteShaderButton
            // 
            selectPaletteShaderButton.Location = new Point(516, 15);
            selectPaletteShaderButton.Margin = new Padding(3, 2, 3, 2);
            selectPaletteShaderButton.Name = "selectPaletteShaderButton";
            selectPaletteShaderButton.Size = new Size(167, 59);
            selectPaletteShaderButton.TabIndex = 82;
            selectPaletteShaderButton.Text = "Enable palette shader";
            selectPaletteShaderButton.UseVisualStyleBackColor = true;
            selectPaletteShaderButton.Click += new EventHandler(selectPaletteShaderButton_Click);
            // 
            // loadPaletteButton
            // 
            loadPaletteButton.Location = new Point(45, 416);
            loadPaletteButton.Margin = new Padding(3, 2, 3, 2);
            loadPaletteButton.Name = "loadPaletteButton";
            loadPaletteButton.Size = new Size(157, 28);
            loadPaletteButton.TabIndex = 81;
            loadPaletteButton.Text = "Load palette";
            loadPaletteButton.UseVisualStyleBackColor = true;
            loadPaletteButton.Click += new EventHandler(loadPaletteButton_Click);
            // 
            // generatePaletteButton
            // 
            generatePaletteButton.Location = new Point(287, 231);
            generatePaletteButton.Margin = new Padding(3, 2, 3, 2);
            generatePaletteButton.Name = "generatePaletteButton";
            generatePaletteButton.Size = new Size(141, 62);
            generatePaletteButton.TabIndex = 79;
            generatePaletteButton.Text = "Generate Palette map";
            generatePaletteButton.UseVisualStyleBackColor = true;
            generatePaletteButton.Click += new EventHandler(generatePaletteButton_Click);
            // 
            // savePaletteButton
            // 
            savePaletteButton.Location = new Point(499, 416);
            savePaletteButton.Margin = new Padding(4);
            savePaletteButton.Name = "savePaletteButton";
            savePaletteButton.Size = new Size(171, 28);
            savePaletteButton.TabIndex = 74;
            savePaletteButton.Text = "Save palette";
            savePaletteButton.UseVisualStyleBackColor = true;
            savePaletteButton.Click += new EventHandler(savePaletteButton_Click);
            // 
            // copyPaletteSettingsButton
            // 
            copyPaletteSettingsButton.Location = new Point(4, 4);
            copyPaletteSettingsButton.Margin = new Padding(4);
            copyPaletteSettingsButton.Name = "copyPaletteSettingsButton";
            copyPaletteSettingsButton.Size = new Size(184, 28);
            copyPaletteSettingsButton.TabIndex = 73;
            copyPaletteSettingsButton.Text = "Copy params to clipboard";
            copyPaletteSettingsButton.UseVisualStyleBackColor = true;
            copyPaletteSettingsButton.Click += new EventHandler(copyPaletteSettingsButton_Click);
            // 
            // saveIndexButton
            // 
            saveIndexButton.Location = new Point(499, 709);
            saveIndexButton.Margin = new Padding(4);
            saveIndexButton.Name = "saveIndexButton";
            saveIndexButton.Size = new Size(165, 28);
            saveIndexButton.TabIndex = 71;
            saveIndexButton.Text = "Save index map";
            saveIndexButton.UseVisualStyleBackColor = true;
            saveIndexButton.Click += new EventHandler(indexSaveButton_Click);
            // 
            // generateIndexButton
            // 
            generateIndexButton.Location = new Point(272, 549);
            generateIndexButton.Margin = new Padding(4);
            generateIndexButton.Name = "generateIndexButton";
            generateIndexButton.Size = new Size(171, 50);
            generateIndexButton.TabIndex = 70;
            generateIndexButton.Text = "Generate index map";
            generateIndexButton.UseVisualStyleBackColor = true;
            generateIndexButton.Click += new EventHandler(generateIndexButton_Click);
            // 
            // paletteLabel
            // 
            paletteLabel.AutoSize = true;
            paletteLabel.Location = new Point(297, 359);
            paletteLabel.Margin = new Padding(4, 0, 4, 0);
            paletteLabel.Name = "paletteLabel";
            paletteLabel.Size = new Size(52, 17);
            paletteLabel.TabIndex = 69;
            paletteLabel.Text = "Palette";
            // 
            // pictureBox8
            // 
            pictureBox8.Image = Properties.Resources.RightArrow2;
            pictureBox8.Location = new Point(428, 698);
            pictureBox8.Margin = new Padding(3, 2, 3, 2);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(51, 50);
            pictureBox8.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox8.TabIndex = 92;
            pictureBox8.TabStop = false;
            // 
            // pictureBox7
            // 
            pictureBox7.Image = Properties.Resources.RightArrow2;
            pictureBox7.Location = new Point(432, 404);
            pictureBox7.Margin = new Padding(3, 2, 3, 2);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(51, 50);
            pictureBox7.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox7.TabIndex = 91;
            pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = Properties.Resources.RightArrow2;
            pictureBox6.Location = new Point(231, 404);
            pictureBox6.Margin = new Padding(3, 2, 3, 2);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(51, 50);
            pictureBox6.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox6.TabIndex = 90;
            pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = Properties.Resources.DownArrow2;
            pictureBox5.Location = new Point(331, 607);
            pictureBox5.Margin = new Padding(3, 2, 3, 2);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(51, 50);
            pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox5.TabIndex = 87;
            pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Properties.Resources.DownArrow2;
            pictureBox4.Location = new Point(331, 492);
            pictureBox4.Margin = new Padding(3, 2, 3, 2);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(51, 50);
            pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox4.TabIndex = 86;
            pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.DownArrow2;
            pictureBox3.Location = new Point(331, 306);
            pictureBox3.Margin = new Padding(3, 2, 3, 2);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(51, 50);
            pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 85;
            pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = Properties.Resources.DownArrow2;
            pictureBox2.Location = new Point(331, 172);
            pictureBox2.Margin = new Padding(3, 2, 3, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(51, 50);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 84;
            pictureBox2.TabStop = false;
            // 
            // diffusePreviewPaletteTab
            // 
            diffusePreviewPaletteTab.BackColor = SystemColors.ActiveCaption;
            diffusePreviewPaletteTab.Location = new Point(300, 55);
            diffusePreviewPaletteTab.Margin = new Padding(4);
            diffusePreviewPaletteTab.Name = "diffusePreviewPaletteTab";
            diffusePreviewPaletteTab.Size = new Size(113, 105);
            diffusePreviewPaletteTab.SizeMode = PictureBoxSizeMode.Zoom;
            diffusePreviewPaletteTab.TabIndex = 78;
            diffusePreviewPaletteTab.TabStop = false;
            diffusePreviewPaletteTab.Click += new EventHandler(diffusePreviewPaletteTab_Click);
            // 
            // indexPreview
            // 
            indexPreview.BackColor = SystemColors.ActiveCaption;
            indexPreview.Location = new Point(300, 686);
            indexPreview.Margin = new Padding(4);
            indexPreview.Name = "indexPreview";
            indexPreview.Size = new Size(113, 105);
            indexPreview.SizeMode = PictureBoxSizeMode.Zoom;
            indexPreview.TabIndex = 68;
            indexPreview.TabStop = false;
            indexPreview.Click += new EventHandler(indexPreview_Click);
            // 
            // palettePreview
            // 
            palettePreview.BackColor = SystemColors.ActiveCaption;
            palettePreview.Location = new Point(300, 380);
            palettePreview.Margin = new Padding(4);
            palettePreview.Name = "palettePreview";
            palettePreview.Size = new Size(113, 105);
            palettePreview.SizeMode = PictureBoxSizeMode.Zoom;
            palettePreview.TabIndex = 67;
            palettePreview.TabStop = false;
            palettePreview.Click += new EventHandler(palettePreview_Click);
            // 
            // spineTab
            // 
            spineTab.Controls.Add(clearSpineFileButton);
            spineTab.Controls.Add(rewindAnimationCheck);
            spineTab.Controls.Add(spinePlaybackSpeedLabel);
            spineTab.Controls.Add(spinePlaybackSpeedSlider);
            spineTab.Controls.Add(spineSkinLabel);
            spineTab.Controls.Add(spineSkinSelector);
            spineTab.Controls.Add(spineAnimationLabel);
            spineTab.Controls.Add(loadSpineFileButton);
            spineTab.Controls.Add(spineAnimationSelector);
            spineTab.Controls.Add(spineHelpButton);
            spineTab.Location = new Point(4, 25);
            spineTab.Margin = new Padding(3, 2, 3, 2);
            spineTab.Name = "spineTab";
            spineTab.Size = new Size(696, 799);
            spineTab.TabIndex = 10;
            spineTab.Text = "Spine";
            spineTab.UseVisualStyleBackColor = true;
            // 
            // clearSpineFileButton
            // 
            clearSpineFileButton.Location = new Point(305, 90);
            clearSpineFileButton.Margin = new Padding(3, 2, 3, 2);
            clearSpineFileButton.Name = "clearSpineFileButton";
            clearSpineFileButton.Size = new Size(195, 100);
            clearSpineFileButton.TabIndex = 12;
            clearSpineFileButton.Text = "Clear Spine file";
            clearSpineFileButton.UseVisualStyleBackColor = true;
            clearSpineFileButton.Click += new EventHandler(clearSpineFileButton_Click);
            // 
            // rewindAnimationCheck
            // 
            rewindAnimationCheck.AutoSize = true;
            rewindAnimationCheck.Location = new Point(104, 478);
            rewindAnimationCheck.Margin = new Padding(3, 2, 3, 2);
            rewindAnimationCheck.Name = "rewindAnimationCheck";
            rewindAnimationCheck.Size = new Size(128, 21);
            rewindAnimationCheck.TabIndex = 11;
            rewindAnimationCheck.Text = "Play backwards";
            rewindAnimationCheck.UseVisualStyleBackColor = true;
            rewindAnimationCheck.CheckedChanged += new EventHandler(rewindAnimationCheck_CheckedChanged);
            // 
            // spinePlaybackSpeedLabel
            // 
            spinePlaybackSpeedLabel.AutoSize = true;
            spinePlaybackSpeedLabel.Location = new Point(101, 423);
            spinePlaybackSpeedLabel.Name = "spinePlaybackSpeedLabel";
            spinePlaybackSpeedLabel.Size = new Size(113, 17);
            spinePlaybackSpeedLabel.TabIndex = 10;
            spinePlaybackSpeedLabel.Text = "Animation speed";
            // 
            // spinePlaybackSpeedSlider
            // 
            spinePlaybackSpeedSlider.BackColor = Color.White;
            spinePlaybackSpeedSlider.Location = new Point(91, 443);
            spinePlaybackSpeedSlider.Margin = new Padding(3, 2, 3, 2);
            spinePlaybackSpeedSlider.Maximum = 150;
            spinePlaybackSpeedSlider.Name = "spinePlaybackSpeedSlider";
            spinePlaybackSpeedSlider.Size = new Size(331, 56);
            spinePlaybackSpeedSlider.TabIndex = 9;
            spinePlaybackSpeedSlider.TickFrequency = 5;
            spinePlaybackSpeedSlider.Value = 20;
            spinePlaybackSpeedSlider.Scroll += new EventHandler(spinePlaybackSpeedSlider_Scroll);
            // 
            // spineSkinLabel
            // 
            spineSkinLabel.AutoSize = true;
            spineSkinLabel.Location = new Point(88, 345);
            spineSkinLabel.Name = "spineSkinLabel";
            spineSkinLabel.Size = new Size(39, 17);
            spineSkinLabel.TabIndex = 8;
            spineSkinLabel.Text = "Skin:";
            // 
            // spineSkinSelector
            // 
            spineSkinSelector.FormattingEnabled = true;
            spineSkinSelector.Location = new Point(91, 366);
            spineSkinSelector.Margin = new Padding(3, 2, 3, 2);
            spineSkinSelector.Name = "spineSkinSelector";
            spineSkinSelector.Size = new Size(121, 24);
            spineSkinSelector.TabIndex = 7;
            spineSkinSelector.SelectedIndexChanged += new EventHandler(spineSkinSelector_SelectedIndexChanged);
            // 
            // spineAnimationLabel
            // 
            spineAnimationLabel.AutoSize = true;
            spineAnimationLabel.Location = new Point(88, 286);
            spineAnimationLabel.Name = "spineAnimationLabel";
            spineAnimationLabel.Size = new Size(74, 17);
            spineAnimationLabel.TabIndex = 6;
            spineAnimationLabel.Text = "Animation:";
            // 
            // loadSpineFileButton
            // 
            loadSpineFileButton.Location = new Point(45, 90);
            loadSpineFileButton.Margin = new Padding(3, 2, 3, 2);
            loadSpineFileButton.Name = "loadSpineFileButton";
            loadSpineFileButton.Size = new Size(195, 100);
            loadSpineFileButton.TabIndex = 1;
            loadSpineFileButton.Text = "Load Spine file";
            loadSpineFileButton.UseVisualStyleBackColor = true;
            loadSpineFileButton.Click += new EventHandler(loadSpineFileButton_Click);
            // 
            // spineAnimationSelector
            // 
            spineAnimationSelector.FormattingEnabled = true;
            spineAnimationSelector.Location = new Point(91, 305);
            spineAnimationSelector.Margin = new Padding(3, 2, 3, 2);
            spineAnimationSelector.Name = "spineAnimationSelector";
            spineAnimationSelector.Size = new Size(121, 24);
            spineAnimationSelector.TabIndex = 5;
            spineAnimationSelector.SelectedIndexChanged += new EventHandler(spineAnimationSelector_SelectedIndexChanged);
            // 
            // spineHelpButton
            // 
            spineHelpButton.Location = new Point(656, 759);
            spineHelpButton.Margin = new Padding(3, 2, 3, 2);
            spineHelpButton.Name = "spineHelpButton";
            spineHelpButton.Size = new Size(32, 32);
            spineHelpButton.TabIndex = 2;
            spineHelpButton.Text = "?";
            spineHelpButton.UseVisualStyleBackColor = true;
            spineHelpButton.Click += new EventHandler(spineHelpButton_Click);
            // 
            // depthEditingTab
            // 
            depthEditingTab.Controls.Add(bigDepthShiftLabel);
            depthEditingTab.Controls.Add(smallDepthShiftLabel);
            depthEditingTab.Controls.Add(depthMapLabel3);
            depthEditingTab.Controls.Add(edgeEditingPanel);
            depthEditingTab.Controls.Add(depthEditingCheck);
            depthEditingTab.Controls.Add(depthModifyAmountSlider);
            depthEditingTab.Controls.Add(showContoursCheck);
            depthEditingTab.Controls.Add(depthEditorDepthPreview);
            depthEditingTab.Controls.Add(depthEditingHelpButton);
            depthEditingTab.Controls.Add(selectionEditingPanel);
            depthEditingTab.Controls.Add(undoButton);
            depthEditingTab.Controls.Add(redoButton);
            depthEditingTab.Controls.Add(depthForwardButton);
            depthEditingTab.Controls.Add(depthBackButton);
            depthEditingTab.Location = new Point(4, 25);
            depthEditingTab.Margin = new Padding(3, 2, 3, 2);
            depthEditingTab.Name = "depthEditingTab";
            depthEditingTab.Size = new Size(696, 799);
            depthEditingTab.TabIndex = 7;
            depthEditingTab.Text = "Depth editing";
            depthEditingTab.UseVisualStyleBackColor = true;
            // 
            // bigDepthShiftLabel
            // 
            bigDepthShiftLabel.AutoSize = true;
            bigDepthShiftLabel.Location = new Point(501, 80);
            bigDepthShiftLabel.Name = "bigDepthShiftLabel";
            bigDepthShiftLabel.Size = new Size(36, 17);
            bigDepthShiftLabel.TabIndex = 127;
            bigDepthShiftLabel.Text = "A lot";
            // 
            // smallDepthShiftLabel
            // 
            smallDepthShiftLabel.AutoSize = true;
            smallDepthShiftLabel.Location = new Point(501, 194);
            smallDepthShiftLabel.Name = "smallDepthShiftLabel";
            smallDepthShiftLabel.Size = new Size(46, 17);
            smallDepthShiftLabel.TabIndex = 126;
            smallDepthShiftLabel.Text = "A little";
            // 
            // depthMapLabel3
            // 
            depthMapLabel3.AutoSize = true;
            depthMapLabel3.Location = new Point(299, 401);
            depthMapLabel3.Margin = new Padding(4, 0, 4, 0);
            depthMapLabel3.Name = "depthMapLabel3";
            depthMapLabel3.Size = new Size(77, 17);
            depthMapLabel3.TabIndex = 125;
            depthMapLabel3.Text = "Depth map";
            // 
            // edgeEditingPanel
            // 
            edgeEditingPanel.BackColor = Color.Gainsboro;
            edgeEditingPanel.Controls.Add(editEdgesLabel);
            edgeEditingPanel.Controls.Add(detectionTypeLabel);
            edgeEditingPanel.Controls.Add(detectDiffuseColourEdgesButton);
            edgeEditingPanel.Controls.Add(detectSilhouetteEdgesButton);
            edgeEditingPanel.Controls.Add(detectEdgesFromNormalButton);
            edgeEditingPanel.Controls.Add(removeEdgesCheck);
            edgeEditingPanel.Controls.Add(detectDiffuseAlphaEdgesButton);
            edgeEditingPanel.Controls.Add(paintEdgesCheck);
            edgeEditingPanel.Controls.Add(clearEdgesButton);
            edgeEditingPanel.Controls.Add(sensitivityLabel);
            edgeEditingPanel.Controls.Add(silhouetteLabel);
            edgeEditingPanel.Controls.Add(removeSpecksButton);
            edgeEditingPanel.Controls.Add(silhouettePreview);
            edgeEditingPanel.Controls.Add(edgesFromSelectionCheck);
            edgeEditingPanel.Controls.Add(normalEdgesSensitivity);
            edgeEditingPanel.Controls.Add(silhouetteSensitivity);
            edgeEditingPanel.Controls.Add(diffuseColourEdgeSensitivity);
            edgeEditingPanel.Enabled = false;
            edgeEditingPanel.Location = new Point(11, 46);
            edgeEditingPanel.Margin = new Padding(3, 2, 3, 2);
            edgeEditingPanel.Name = "edgeEditingPanel";
            edgeEditingPanel.Size = new Size(416, 345);
            edgeEditingPanel.TabIndex = 125;
            // 
            // editEdgesLabel
            // 
            editEdgesLabel.AutoSize = true;
            editEdgesLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            editEdgesLabel.Location = new Point(19, 15);
            editEdgesLabel.Name = "editEdgesLabel";
            editEdgesLabel.Size = new Size(85, 17);
            editEdgesLabel.TabIndex = 124;
            editEdgesLabel.Text = "Edit edges";
            // 
            // detectionTypeLabel
            // 
            detectionTypeLabel.AutoSize = true;
            detectionTypeLabel.Location = new Point(77, 41);
            detectionTypeLabel.Name = "detectionTypeLabel";
            detectionTypeLabel.Size = new Size(99, 17);
            detectionTypeLabel.TabIndex = 123;
            detectionTypeLabel.Text = "Detection type";
            // 
            // detectDiffuseColourEdgesButton
            // 
            detectDiffuseColourEdgesButton.Location = new Point(11, 64);
            detectDiffuseColourEdgesButton.Margin = new Padding(3, 2, 3, 2);
            detectDiffuseColourEdgesButton.Name = "detectDiffuseColourEdgesButton";
            detectDiffuseColourEdgesButton.Size = new Size(232, 30);
            detectDiffuseColourEdgesButton.TabIndex = 119;
            detectDiffuseColourEdgesButton.Text = "Detect edges from diffuse colour";
            detectDiffuseColourEdgesButton.UseVisualStyleBackColor = true;
            detectDiffuseColourEdgesButton.Click += new EventHandler(detectDiffuseColourEdgesButton_Click);
            // 
            // detectSilhouetteEdgesButton
            // 
            detectSilhouetteEdgesButton.Location = new Point(11, 98);
            detectSilhouetteEdgesButton.Margin = new Padding(3, 2, 3, 2);
            detectSilhouetteEdgesButton.Name = "detectSilhouetteEdgesButton";
            detectSilhouetteEdgesButton.Size = new Size(232, 30);
            detectSilhouetteEdgesButton.TabIndex = 120;
            detectSilhouetteEdgesButton.Text = "Detect edges from silhouette";
            detectSilhouetteEdgesButton.UseVisualStyleBackColor = true;
            detectSilhouetteEdgesButton.Click += new EventHandler(detectSilhouetteEdgesButton_Click);
            // 
            // detectEdgesFromNormalButton
            // 
            detectEdgesFromNormalButton.Location = new Point(11, 134);
            detectEdgesFromNormalButton.Margin = new Padding(3, 2, 3, 2);
            detectEdgesFromNormalButton.Name = "detectEdgesFromNormalButton";
            detectEdgesFromNormalButton.Size = new Size(232, 30);
            detectEdgesFromNormalButton.TabIndex = 121;
            detectEdgesFromNormalButton.Text = "Detect edges from normals";
            detectEdgesFromNormalButton.UseVisualStyleBackColor = true;
            detectEdgesFromNormalButton.Click += new EventHandler(detectEdgesFromNormalButton_Click);
            // 
            // removeEdgesCheck
            // 
            removeEdgesCheck.AutoSize = true;
            removeEdgesCheck.Enabled = false;
            removeEdgesCheck.Location = new Point(117, 276);
            removeEdgesCheck.Margin = new Padding(3, 2, 3, 2);
            removeEdgesCheck.Name = "removeEdgesCheck";
            removeEdgesCheck.Size = new Size(125, 21);
            removeEdgesCheck.TabIndex = 15;
            removeEdgesCheck.Text = "Remove edges";
            removeEdgesCheck.UseVisualStyleBackColor = true;
            removeEdgesCheck.CheckedChanged += new EventHandler(removeEdgesCheck_CheckedChanged);
            // 
            // detectDiffuseAlphaEdgesButton
            // 
            detectDiffuseAlphaEdgesButton.Location = new Point(11, 169);
            detectDiffuseAlphaEdgesButton.Margin = new Padding(3, 2, 3, 2);
            detectDiffuseAlphaEdgesButton.Name = "detectDiffuseAlphaEdgesButton";
            detectDiffuseAlphaEdgesButton.Size = new Size(232, 30);
            detectDiffuseAlphaEdgesButton.TabIndex = 122;
            detectDiffuseAlphaEdgesButton.Text = "Detect edges from alpha channel";
            detectDiffuseAlphaEdgesButton.UseVisualStyleBackColor = true;
            detectDiffuseAlphaEdgesButton.Click += new EventHandler(detectDiffuseAlphaEdgesButton_Click);
            // 
            // paintEdgesCheck
            // 
            paintEdgesCheck.AutoSize = true;
            paintEdgesCheck.Location = new Point(12, 276);
            paintEdgesCheck.Margin = new Padding(3, 2, 3, 2);
            paintEdgesCheck.Name = "paintEdgesCheck";
            paintEdgesCheck.Size = new Size(105, 21);
            paintEdgesCheck.TabIndex = 14;
            paintEdgesCheck.Text = "Paint edges";
            paintEdgesCheck.UseVisualStyleBackColor = true;
            paintEdgesCheck.CheckedChanged += new EventHandler(paintEdgesCheck_CheckedChanged);
            // 
            // clearEdgesButton
            // 
            clearEdgesButton.Location = new Point(11, 305);
            clearEdgesButton.Margin = new Padding(3, 2, 3, 2);
            clearEdgesButton.Name = "clearEdgesButton";
            clearEdgesButton.Size = new Size(164, 30);
            clearEdgesButton.TabIndex = 117;
            clearEdgesButton.Text = "Clear all edges";
            clearEdgesButton.UseVisualStyleBackColor = true;
            clearEdgesButton.Click += new EventHandler(clearEdgesButton_Click);
            // 
            // sensitivityLabel
            // 
            sensitivityLabel.AutoSize = true;
            sensitivityLabel.Location = new Point(288, 42);
            sensitivityLabel.Name = "sensitivityLabel";
            sensitivityLabel.Size = new Size(71, 17);
            sensitivityLabel.TabIndex = 112;
            sensitivityLabel.Text = "Sensitivity";
            // 
            // silhouetteLabel
            // 
            silhouetteLabel.AutoSize = true;
            silhouetteLabel.Location = new Point(280, 201);
            silhouetteLabel.Margin = new Padding(4, 0, 4, 0);
            silhouetteLabel.Name = "silhouetteLabel";
            silhouetteLabel.Size = new Size(102, 17);
            silhouetteLabel.TabIndex = 66;
            silhouetteLabel.Text = "Silhouette map";
            // 
            // removeSpecksButton
            // 
            removeSpecksButton.Location = new Point(11, 245);
            removeSpecksButton.Margin = new Padding(3, 2, 3, 2);
            removeSpecksButton.Name = "removeSpecksButton";
            removeSpecksButton.Size = new Size(164, 26);
            removeSpecksButton.TabIndex = 113;
            removeSpecksButton.Text = "Remove edge specks";
            removeSpecksButton.UseVisualStyleBackColor = true;
            removeSpecksButton.Click += new EventHandler(removeSpecksButton_Click);
            // 
            // silhouettePreview
            // 
            silhouettePreview.BackColor = SystemColors.ActiveCaption;
            silhouettePreview.Location = new Point(284, 222);
            silhouettePreview.Margin = new Padding(4);
            silhouettePreview.Name = "silhouettePreview";
            silhouettePreview.Size = new Size(113, 105);
            silhouettePreview.SizeMode = PictureBoxSizeMode.Zoom;
            silhouettePreview.TabIndex = 10;
            silhouettePreview.TabStop = false;
            silhouettePreview.Click += new EventHandler(silhouettePreview_Click);
            // 
            // edgesFromSelectionCheck
            // 
            edgesFromSelectionCheck.AutoSize = true;
            edgesFromSelectionCheck.Location = new Point(13, 204);
            edgesFromSelectionCheck.Margin = new Padding(3, 2, 3, 2);
            edgesFromSelectionCheck.Name = "edgesFromSelectionCheck";
            edgesFromSelectionCheck.Size = new Size(244, 21);
            edgesFromSelectionCheck.TabIndex = 116;
            edgesFromSelectionCheck.Text = "Only detect edges within selection";
            edgesFromSelectionCheck.UseVisualStyleBackColor = true;
            // 
            // normalEdgesSensitivity
            // 
            normalEdgesSensitivity.BackColor = Color.Gainsboro;
            normalEdgesSensitivity.Location = new Point(252, 137);
            normalEdgesSensitivity.Margin = new Padding(3, 2, 3, 2);
            normalEdgesSensitivity.Maximum = 100;
            normalEdgesSensitivity.Minimum = 75;
            normalEdgesSensitivity.Name = "normalEdgesSensitivity";
            normalEdgesSensitivity.RightToLeft = RightToLeft.No;
            normalEdgesSensitivity.Size = new Size(143, 56);
            normalEdgesSensitivity.TabIndex = 111;
            normalEdgesSensitivity.TickStyle = TickStyle.None;
            normalEdgesSensitivity.Value = 75;
            // 
            // silhouetteSensitivity
            // 
            silhouetteSensitivity.BackColor = Color.Gainsboro;
            silhouetteSensitivity.Location = new Point(252, 102);
            silhouetteSensitivity.Margin = new Padding(3, 2, 3, 2);
            silhouetteSensitivity.Maximum = 20;
            silhouetteSensitivity.Minimum = 1;
            silhouetteSensitivity.Name = "silhouetteSensitivity";
            silhouetteSensitivity.RightToLeft = RightToLeft.Yes;
            silhouetteSensitivity.Size = new Size(143, 56);
            silhouetteSensitivity.TabIndex = 110;
            silhouetteSensitivity.TickStyle = TickStyle.None;
            silhouetteSensitivity.Value = 20;
            // 
            // diffuseColourEdgeSensitivity
            // 
            diffuseColourEdgeSensitivity.BackColor = Color.Gainsboro;
            diffuseColourEdgeSensitivity.Location = new Point(252, 66);
            diffuseColourEdgeSensitivity.Margin = new Padding(3, 2, 3, 2);
            diffuseColourEdgeSensitivity.Maximum = 100;
            diffuseColourEdgeSensitivity.Minimum = 1;
            diffuseColourEdgeSensitivity.Name = "diffuseColourEdgeSensitivity";
            diffuseColourEdgeSensitivity.RightToLeft = RightToLeft.Yes;
            diffuseColourEdgeSensitivity.Size = new Size(143, 56);
            diffuseColourEdgeSensitivity.TabIndex = 108;
            diffuseColourEdgeSensitivity.TickStyle = TickStyle.None;
            diffuseColourEdgeSensitivity.Value = 100;
            // 
            // depthEditingCheck
            // 
            depthEditingCheck.AutoSize = true;
            depthEditingCheck.Location = new Point(11, 18);
            depthEditingCheck.Margin = new Padding(3, 2, 3, 2);
            depthEditingCheck.Name = "depthEditingCheck";
            depthEditingCheck.Size = new Size(114, 21);
            depthEditingCheck.TabIndex = 124;
            depthEditingCheck.Text = "Depth editing";
            depthEditingCheck.UseVisualStyleBackColor = true;
            depthEditingCheck.CheckedChanged += new EventHandler(depthEditingCheck_CheckedChanged);
            // 
            // depthModifyAmountSlider
            // 
            depthModifyAmountSlider.BackColor = Color.White;
            depthModifyAmountSlider.Location = new Point(469, 71);
            depthModifyAmountSlider.Margin = new Padding(3, 2, 3, 2);
            depthModifyAmountSlider.Maximum = 30;
            depthModifyAmountSlider.Minimum = 1;
            depthModifyAmountSlider.Name = "depthModifyAmountSlider";
            depthModifyAmountSlider.Orientation = Orientation.Vertical;
            depthModifyAmountSlider.Size = new Size(56, 150);
            depthModifyAmountSlider.TabIndex = 119;
            depthModifyAmountSlider.TickFrequency = 0;
            depthModifyAmountSlider.TickStyle = TickStyle.None;
            depthModifyAmountSlider.Value = 5;
            // 
            // showContoursCheck
            // 
            showContoursCheck.AutoSize = true;
            showContoursCheck.Location = new Point(469, 267);
            showContoursCheck.Margin = new Padding(3, 2, 3, 2);
            showContoursCheck.Name = "showContoursCheck";
            showContoursCheck.Size = new Size(189, 21);
            showContoursCheck.TabIndex = 123;
            showContoursCheck.Text = "Show depth contour lines";
            showContoursCheck.UseVisualStyleBackColor = true;
            showContoursCheck.CheckedChanged += new EventHandler(showContoursCheck_CheckedChanged);
            // 
            // depthEditorDepthPreview
            // 
            depthEditorDepthPreview.BackColor = SystemColors.ActiveCaption;
            depthEditorDepthPreview.Location = new Point(301, 425);
            depthEditorDepthPreview.Margin = new Padding(4);
            depthEditorDepthPreview.Name = "depthEditorDepthPreview";
            depthEditorDepthPreview.Size = new Size(356, 329);
            depthEditorDepthPreview.SizeMode = PictureBoxSizeMode.Zoom;
            depthEditorDepthPreview.TabIndex = 118;
            depthEditorDepthPreview.TabStop = false;
            depthEditorDepthPreview.Click += new EventHandler(depthEditorDepthPreview_Click);
            // 
            // depthEditingHelpButton
            // 
            depthEditingHelpButton.Location = new Point(656, 762);
            depthEditingHelpButton.Margin = new Padding(3, 2, 3, 2);
            depthEditingHelpButton.Name = "depthEditingHelpButton";
            depthEditingHelpButton.Size = new Size(32, 32);
            depthEditingHelpButton.TabIndex = 102;
            depthEditingHelpButton.Text = "?";
            depthEditingHelpButton.UseVisualStyleBackColor = true;
            depthEditingHelpButton.Click += new EventHandler(depthEditingHelpButton_Click);
            // 
            // selectionEditingPanel
            // 
            selectionEditingPanel.BackColor = Color.Gainsboro;
            selectionEditingPanel.Controls.Add(unselectCheck);
            selectionEditingPanel.Controls.Add(expansionDecayLabel);
            selectionEditingPanel.Controls.Add(wideSelectionBandLabel);
            selectionEditingPanel.Controls.Add(narrowSelectionBandLabel);
            selectionEditingPanel.Controls.Add(selectionEditingLabel);
            selectionEditingPanel.Controls.Add(falloffByHeightSlider);
            selectionEditingPanel.Controls.Add(falloffByDepthCheck);
            selectionEditingPanel.Controls.Add(selectionLevelSelector);
            selectionEditingPanel.Controls.Add(selectionLevelLabel);
            selectionEditingPanel.Controls.Add(selectionDropoffRadiusLabel);
            selectionEditingPanel.Controls.Add(solidSelectionRadiusLabel);
            selectionEditingPanel.Controls.Add(selectionDropoffSelector);
            selectionEditingPanel.Controls.Add(solidSelectionRadiusSelector);
            selectionEditingPanel.Controls.Add(clearSelectionButton);
            selectionEditingPanel.Controls.Add(expansionDegradeChooser);
            selectionEditingPanel.Controls.Add(expandSelectionButton);
            selectionEditingPanel.Enabled = false;
            selectionEditingPanel.Location = new Point(11, 398);
            selectionEditingPanel.Margin = new Padding(4);
            selectionEditingPanel.Name = "selectionEditingPanel";
            selectionEditingPanel.Size = new Size(280, 393);
            selectionEditingPanel.TabIndex = 67;
            // 
            // unselectCheck
            // 
            unselectCheck.AutoSize = true;
            unselectCheck.Location = new Point(59, 157);
            unselectCheck.Name = "unselectCheck";
            unselectCheck.RightToLeft = RightToLeft.Yes;
            unselectCheck.Size = new Size(180, 21);
            unselectCheck.TabIndex = 126;
            unselectCheck.Text = "Paint removes selection";
            unselectCheck.UseVisualStyleBackColor = true;
            unselectCheck.CheckedChanged += new EventHandler(unselectCheck_CheckedChanged);
            // 
            // expansionDecayLabel
            // 
            expansionDecayLabel.AutoSize = true;
            expansionDecayLabel.Location = new Point(13, 313);
            expansionDecayLabel.Name = "expansionDecayLabel";
            expansionDecayLabel.Size = new Size(106, 17);
            expansionDecayLabel.TabIndex = 125;
            expansionDecayLabel.Text = "Growth dropoff:";
            // 
            // wideSelectionBandLabel
            // 
            wideSelectionBandLabel.AutoSize = true;
            wideSelectionBandLabel.Location = new Point(163, 248);
            wideSelectionBandLabel.Name = "wideSelectionBandLabel";
            wideSelectionBandLabel.Size = new Size(40, 17);
            wideSelectionBandLabel.TabIndex = 124;
            wideSelectionBandLabel.Text = "Wide";
            // 
            // narrowSelectionBandLabel
            // 
            narrowSelectionBandLabel.AutoSize = true;
            narrowSelectionBandLabel.Location = new Point(5, 248);
            narrowSelectionBandLabel.Name = "narrowSelectionBandLabel";
            narrowSelectionBandLabel.Size = new Size(53, 17);
            narrowSelectionBandLabel.TabIndex = 123;
            narrowSelectionBandLabel.Text = "Narrow";
            // 
            // selectionEditingLabel
            // 
            selectionEditingLabel.AutoSize = true;
            selectionEditingLabel.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            selectionEditingLabel.Location = new Point(16, 15);
            selectionEditingLabel.Name = "selectionEditingLabel";
            selectionEditingLabel.Size = new Size(106, 17);
            selectionEditingLabel.TabIndex = 122;
            selectionEditingLabel.Text = "Edit selection";
            // 
            // falloffByHeightSlider
            // 
            falloffByHeightSlider.Enabled = false;
            falloffByHeightSlider.Location = new Point(13, 220);
            falloffByHeightSlider.Margin = new Padding(3, 2, 3, 2);
            falloffByHeightSlider.Maximum = 100;
            falloffByHeightSlider.Minimum = 5;
            falloffByHeightSlider.Name = "falloffByHeightSlider";
            falloffByHeightSlider.Size = new Size(187, 56);
            falloffByHeightSlider.TabIndex = 121;
            falloffByHeightSlider.TickStyle = TickStyle.None;
            falloffByHeightSlider.Value = 15;
            falloffByHeightSlider.Scroll += new EventHandler(falloffByHeightSlider_Scroll);
            // 
            // falloffByDepthCheck
            // 
            falloffByDepthCheck.AutoSize = true;
            falloffByDepthCheck.Location = new Point(13, 193);
            falloffByDepthCheck.Margin = new Padding(3, 2, 3, 2);
            falloffByDepthCheck.Name = "falloffByDepthCheck";
            falloffByDepthCheck.Size = new Size(190, 21);
            falloffByDepthCheck.TabIndex = 120;
            falloffByDepthCheck.Text = "Select only similar depths";
            falloffByDepthCheck.UseVisualStyleBackColor = true;
            falloffByDepthCheck.CheckedChanged += new EventHandler(falloffByDepthCheck_CheckedChanged);
            // 
            // selectionLevelSelector
            // 
            selectionLevelSelector.DecimalPlaces = 1;
            selectionLevelSelector.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            selectionLevelSelector.Location = new Point(159, 128);
            selectionLevelSelector.Margin = new Padding(3, 2, 3, 2);
            selectionLevelSelector.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            selectionLevelSelector.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            selectionLevelSelector.Name = "selectionLevelSelector";
            selectionLevelSelector.Size = new Size(80, 22);
            selectionLevelSelector.TabIndex = 13;
            selectionLevelSelector.Value = new decimal(new int[] { 1, 0, 0, 0 });
            selectionLevelSelector.ValueChanged += new EventHandler(selectionLevelSelector_ValueChanged);
            // 
            // selectionLevelLabel
            // 
            selectionLevelLabel.AutoSize = true;
            selectionLevelLabel.Location = new Point(13, 130);
            selectionLevelLabel.Name = "selectionLevelLabel";
            selectionLevelLabel.Size = new Size(119, 17);
            selectionLevelLabel.TabIndex = 12;
            selectionLevelLabel.Text = "Painting intensity:";
            // 
            // selectionDropoffRadiusLabel
            // 
            selectionDropoffRadiusLabel.AutoSize = true;
            selectionDropoffRadiusLabel.Location = new Point(13, 86);
            selectionDropoffRadiusLabel.Margin = new Padding(4, 0, 4, 0);
            selectionDropoffRadiusLabel.Name = "selectionDropoffRadiusLabel";
            selectionDropoffRadiusLabel.Size = new Size(112, 17);
            selectionDropoffRadiusLabel.TabIndex = 11;
            selectionDropoffRadiusLabel.Text = "Painting dropoff:";
            // 
            // solidSelectionRadiusLabel
            // 
            solidSelectionRadiusLabel.AutoSize = true;
            solidSelectionRadiusLabel.Location = new Point(13, 60);
            solidSelectionRadiusLabel.Margin = new Padding(4, 0, 4, 0);
            solidSelectionRadiusLabel.Name = "solidSelectionRadiusLabel";
            solidSelectionRadiusLabel.Size = new Size(140, 17);
            solidSelectionRadiusLabel.TabIndex = 10;
            solidSelectionRadiusLabel.Text = "Solid painting radius:";
            // 
            // selectionDropoffSelector
            // 
            selectionDropoffSelector.Location = new Point(159, 84);
            selectionDropoffSelector.Margin = new Padding(4);
            selectionDropoffSelector.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            selectionDropoffSelector.Name = "selectionDropoffSelector";
            selectionDropoffSelector.Size = new Size(80, 22);
            selectionDropoffSelector.TabIndex = 9;
            selectionDropoffSelector.Value = new decimal(new int[] { 2, 0, 0, 0 });
            selectionDropoffSelector.ValueChanged += new EventHandler(selectionDropoffSelector_ValueChanged);
            // 
            // solidSelectionRadiusSelector
            // 
            solidSelectionRadiusSelector.Location = new Point(159, 58);
            solidSelectionRadiusSelector.Margin = new Padding(4);
            solidSelectionRadiusSelector.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            solidSelectionRadiusSelector.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            solidSelectionRadiusSelector.Name = "solidSelectionRadiusSelector";
            solidSelectionRadiusSelector.Size = new Size(80, 22);
            solidSelectionRadiusSelector.TabIndex = 8;
            solidSelectionRadiusSelector.Value = new decimal(new int[] { 5, 0, 0, 0 });
            solidSelectionRadiusSelector.ValueChanged += new EventHandler(solidSelectionRadiusSelector_ValueChanged);
            // 
            // clearSelectionButton
            // 
            clearSelectionButton.Location = new Point(11, 354);
            clearSelectionButton.Margin = new Padding(4);
            clearSelectionButton.Name = "clearSelectionButton";
            clearSelectionButton.Size = new Size(164, 30);
            clearSelectionButton.TabIndex = 7;
            clearSelectionButton.Text = "Clear selection";
            clearSelectionButton.UseVisualStyleBackColor = true;
            clearSelectionButton.Click += new EventHandler(clearSelectionButton_Click);
            // 
            // expansionDegradeChooser
            // 
            expansionDegradeChooser.DecimalPlaces = 2;
            expansionDegradeChooser.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            expansionDegradeChooser.Location = new Point(159, 311);
            expansionDegradeChooser.Margin = new Padding(4);
            expansionDegradeChooser.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            expansionDegradeChooser.Name = "expansionDegradeChooser";
            expansionDegradeChooser.Size = new Size(64, 22);
            expansionDegradeChooser.TabIndex = 4;
            // 
            // expandSelectionButton
            // 
            expandSelectionButton.Location = new Point(11, 273);
            expandSelectionButton.Margin = new Padding(4);
            expandSelectionButton.Name = "expandSelectionButton";
            expandSelectionButton.Size = new Size(149, 28);
            expandSelectionButton.TabIndex = 3;
            expandSelectionButton.Text = "Grow selection";
            expandSelectionButton.UseVisualStyleBackColor = true;
            expandSelectionButton.Click += new EventHandler(expandSelectionButton_Click);
            // 
            // undoButton
            // 
            undoButton.Location = new Point(301, 762);
            undoButton.Margin = new Padding(4);
            undoButton.Name = "undoButton";
            undoButton.Size = new Size(100, 28);
            undoButton.TabIndex = 1;
            undoButton.Text = "Undo";
            undoButton.UseVisualStyleBackColor = true;
            undoButton.Click += new EventHandler(undoButton_Click);
            // 
            // redoButton
            // 
            redoButton.Location = new Point(411, 762);
            redoButton.Margin = new Padding(4);
            redoButton.Name = "redoButton";
            redoButton.Size = new Size(100, 28);
            redoButton.TabIndex = 2;
            redoButton.Text = "Redo";
            redoButton.UseVisualStyleBackColor = true;
            redoButton.Click += new EventHandler(redoButton_Click);
            // 
            // depthForwardButton
            // 
            depthForwardButton.Location = new Point(553, 81);
            depthForwardButton.Margin = new Padding(4);
            depthForwardButton.Name = "depthForwardButton";
            depthForwardButton.Size = new Size(135, 58);
            depthForwardButton.TabIndex = 5;
            depthForwardButton.Text = "Move selection forward";
            depthForwardButton.UseVisualStyleBackColor = true;
            depthForwardButton.Click += new EventHandler(depthForwardButton_Click);
            // 
            // depthBackButton
            // 
            depthBackButton.Location = new Point(553, 146);
            depthBackButton.Margin = new Padding(4);
            depthBackButton.Name = "depthBackButton";
            depthBackButton.Size = new Size(135, 58);
            depthBackButton.TabIndex = 6;
            depthBackButton.Text = "Move selection back";
            depthBackButton.UseVisualStyleBackColor = true;
            depthBackButton.Click += new EventHandler(depthBackButton_Click);
            // 
            // anisotropyTab
            // 
            anisotropyTab.Controls.Add(anisotropyHelpButton);
            anisotropyTab.Controls.Add(pictureBox13);
            anisotropyTab.Controls.Add(anisotropySettingsPanel);
            anisotropyTab.Controls.Add(pictureBox12);
            anisotropyTab.Controls.Add(pictureBox11);
            anisotropyTab.Controls.Add(pictureBox10);
            anisotropyTab.Controls.Add(selectAnisotropicShaderButton);
            anisotropyTab.Controls.Add(copyAnisoSettingsButton);
            anisotropyTab.Controls.Add(anisoPreviewLabel);
            anisotropyTab.Controls.Add(flowPreviewLabel);
            anisotropyTab.Controls.Add(saveAnisotropyButton);
            anisotropyTab.Controls.Add(generateAnisotropyButton);
            anisotropyTab.Controls.Add(anisotropyPreview);
            anisotropyTab.Controls.Add(flowPreview);
            anisotropyTab.Location = new Point(4, 25);
            anisotropyTab.Margin = new Padding(4);
            anisotropyTab.Name = "anisotropyTab";
            anisotropyTab.Size = new Size(696, 799);
            anisotropyTab.TabIndex = 3;
            anisotropyTab.Text = "Anisotropy";
            anisotropyTab.UseVisualStyleBackColor = true;
            // 
            // anisotropyHelpButton
            // 
            anisotropyHelpButton.Location = new Point(653, 758);
            anisotropyHelpButton.Margin = new Padding(3, 2, 3, 2);
            anisotropyHelpButton.Name = "anisotropyHelpButton";
            anisotropyHelpButton.Size = new Size(32, 32);
            anisotropyHelpButton.TabIndex = 101;
            anisotropyHelpButton.Text = "?";
            anisotropyHelpButton.UseVisualStyleBackColor = true;
            anisotropyHelpButton.Click += new EventHandler(anisotropyHelpButton_Click);
            // 
            // pictureBox13
            // 
            pictureBox13.Image = Properties.Resources.UpArrow2;
            pictureBox13.Location = new Point(300, 283);
            pictureBox13.Margin = new Padding(3, 2, 3, 2);
            pictureBox13.Name = "pictureBox13";
            pictureBox13.Size = new Size(51, 50);
            pictureBox13.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox13.TabIndex = 100;
            pictureBox13.TabStop = false;
            // 
            // anisotropySettingsPanel
            // 
            anisotropySettingsPanel.BackColor = Color.Gainsboro;
            anisotropySettingsPanel.Controls.Add(anisoOutputWarning);
            anisotropySettingsPanel.Controls.Add(anisotropyIterationsLabel);
            anisotropySettingsPanel.Controls.Add(anisotropyFormatLabel);
            anisotropySettingsPanel.Controls.Add(anisoExpansionSelector);
            anisotropySettingsPanel.Controls.Add(anisotropyOutputSelector);
            anisotropySettingsPanel.Location = new Point(219, 348);
            anisotropySettingsPanel.Margin = new Padding(3, 2, 3, 2);
            anisotropySettingsPanel.Name = "anisotropySettingsPanel";
            anisotropySettingsPanel.Size = new Size(223, 167);
            anisotropySettingsPanel.TabIndex = 99;
            // 
            // anisoOutputWarning
            // 
            anisoOutputWarning.BackColor = Color.Gainsboro;
            anisoOutputWarning.BorderStyle = BorderStyle.None;
            anisoOutputWarning.Location = new Point(17, 103);
            anisoOutputWarning.Margin = new Padding(3, 2, 3, 2);
            anisoOutputWarning.Multiline = true;
            anisoOutputWarning.Name = "anisoOutputWarning";
            anisoOutputWarning.Size = new Size(192, 62);
            anisoOutputWarning.TabIndex = 99;
            anisoOutputWarning.Text = "Note: Sprite Lamp's anisotropic shader only works with standard vector format.";
            // 
            // anisotropyIterationsLabel
            // 
            anisotropyIterationsLabel.AutoSize = true;
            anisotropyIterationsLabel.Location = new Point(13, 14);
            anisotropyIterationsLabel.Margin = new Padding(4, 0, 4, 0);
            anisotropyIterationsLabel.Name = "anisotropyIterationsLabel";
            anisotropyIterationsLabel.Size = new Size(135, 17);
            anisotropyIterationsLabel.TabIndex = 73;
            anisotropyIterationsLabel.Text = "Expansion iterations";
            // 
            // anisotropyFormatLabel
            // 
            anisotropyFormatLabel.AutoSize = true;
            anisotropyFormatLabel.Location = new Point(13, 50);
            anisotropyFormatLabel.Margin = new Padding(4, 0, 4, 0);
            anisotropyFormatLabel.Name = "anisotropyFormatLabel";
            anisotropyFormatLabel.Size = new Size(99, 17);
            anisotropyFormatLabel.TabIndex = 98;
            anisotropyFormatLabel.Text = "Output format:";
            // 
            // anisoExpansionSelector
            // 
            anisoExpansionSelector.Location = new Point(157, 12);
            anisoExpansionSelector.Margin = new Padding(4);
            anisoExpansionSelector.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            anisoExpansionSelector.Name = "anisoExpansionSelector";
            anisoExpansionSelector.Size = new Size(52, 22);
            anisoExpansionSelector.TabIndex = 70;
            anisoExpansionSelector.Value = new decimal(new int[] { 3, 0, 0, 0 });
            anisoExpansionSelector.ValueChanged += new EventHandler(anisoExpansionSelector_ValueChanged);
            // 
            // anisotropyOutputSelector
            // 
            anisotropyOutputSelector.FormattingEnabled = true;
            anisotropyOutputSelector.Items.AddRange(new object[] {
                "Standard vector format",
                "Angle-doubled vector",
                "Orientation angle"});
            anisotropyOutputSelector.Location = new Point(17, 71);
            anisotropyOutputSelector.Margin = new Padding(4);
            anisotropyOutputSelector.Name = "anisotropyOutputSelector";
            anisotropyOutputSelector.Size = new Size(191, 24);
            anisotropyOutputSelector.TabIndex = 74;
            anisotropyOutputSelector.SelectedIndexChanged += new EventHandler(anisotropyOutputSelector_SelectedIndexChanged);
            // 
            // pictureBox12
            // 
            pictureBox12.Image = Properties.Resources.DownArrow2;
            pictureBox12.Location = new Point(523, 283);
            pictureBox12.Margin = new Padding(3, 2, 3, 2);
            pictureBox12.Name = "pictureBox12";
            pictureBox12.Size = new Size(51, 50);
            pictureBox12.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox12.TabIndex = 97;
            pictureBox12.TabStop = false;
            // 
            // pictureBox11
            // 
            pictureBox11.Image = Properties.Resources.RightArrow2;
            pictureBox11.Location = new Point(424, 191);
            pictureBox11.Margin = new Padding(3, 2, 3, 2);
            pictureBox11.Name = "pictureBox11";
            pictureBox11.Size = new Size(51, 50);
            pictureBox11.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox11.TabIndex = 96;
            pictureBox11.TabStop = false;
            // 
            // pictureBox10
            // 
            pictureBox10.Image = Properties.Resources.RightArrow2;
            pictureBox10.Location = new Point(180, 191);
            pictureBox10.Margin = new Padding(3, 2, 3, 2);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new Size(51, 50);
            pictureBox10.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox10.TabIndex = 95;
            pictureBox10.TabStop = false;
            // 
            // selectAnisotropicShaderButton
            // 
            selectAnisotropicShaderButton.Location = new Point(509, 21);
            selectAnisotropicShaderButton.Margin = new Padding(3, 2, 3, 2);
            selectAnisotropicShaderButton.Name = "selectAnisotropicShaderButton";
            selectAnisotropicShaderButton.Size = new Size(167, 59);
            selectAnisotropicShaderButton.TabIndex = 83;
            selectAnisotropicShaderButton.Text = "Enable anisotropic shader";
            selectAnisotropicShaderButton.UseVisualStyleBackColor = true;
            selectAnisotropicShaderButton.Click += new EventHandler(selectAnisotropicShaderButton_Click);
            // 
            // copyAnisoSettingsButton
            // 
            copyAnisoSettingsButton.Location = new Point(4, 4);
            copyAnisoSettingsButton.Margin = new Padding(4);
            copyAnisoSettingsButton.Name = "copyAnisoSettingsButton";
            copyAnisoSettingsButton.Size = new Size(184, 28);
            copyAnisoSettingsButton.TabIndex = 75;
            copyAnisoSettingsButton.Text = "Copy params to clipboard";
            copyAnisoSettingsButton.UseVisualStyleBackColor = true;
            copyAnisoSettingsButton.Click += new EventHandler(copyAnisoSettingsButton_Click);
            // 
            // anisoPreviewLabel
            // 
            anisoPreviewLabel.AutoSize = true;
            anisoPreviewLabel.Location = new Point(492, 145);
            anisoPreviewLabel.Margin = new Padding(4, 0, 4, 0);
            anisoPreviewLabel.Name = "anisoPreviewLabel";
            anisoPreviewLabel.Size = new Size(106, 17);
            anisoPreviewLabel.TabIndex = 72;
            anisoPreviewLabel.Text = "Anisotropy map";
            // 
            // flowPreviewLabel
            // 
            flowPreviewLabel.AutoSize = true;
            flowPreviewLabel.Location = new Point(43, 145);
            flowPreviewLabel.Margin = new Padding(4, 0, 4, 0);
            flowPreviewLabel.Name = "flowPreviewLabel";
            flowPreviewLabel.Size = new Size(67, 17);
            flowPreviewLabel.TabIndex = 71;
            flowPreviewLabel.Text = "Flow map";
            // 
            // saveAnisotropyButton
            // 
            saveAnisotropyButton.Location = new Point(492, 348);
            saveAnisotropyButton.Margin = new Padding(4);
            saveAnisotropyButton.Name = "saveAnisotropyButton";
            saveAnisotropyButton.Size = new Size(113, 32);
            saveAnisotropyButton.TabIndex = 69;
            saveAnisotropyButton.Text = "Save";
            saveAnisotropyButton.UseVisualStyleBackColor = true;
            saveAnisotropyButton.Click += new EventHandler(saveAnisotropyButton_Click);
            // 
            // generateAnisotropyButton
            // 
            generateAnisotropyButton.Location = new Point(252, 165);
            generateAnisotropyButton.Margin = new Padding(4);
            generateAnisotropyButton.Name = "generateAnisotropyButton";
            generateAnisotropyButton.Size = new Size(152, 105);
            generateAnisotropyButton.TabIndex = 68;
            generateAnisotropyButton.Text = "Generate Anisotropy Map";
            generateAnisotropyButton.UseVisualStyleBackColor = true;
            generateAnisotropyButton.Click += new EventHandler(generateAnisotropyButton_Click);
            // 
            // anisotropyPreview
            // 
            anisotropyPreview.BackColor = SystemColors.ActiveCaption;
            anisotropyPreview.Location = new Point(492, 165);
            anisotropyPreview.Margin = new Padding(4);
            anisotropyPreview.Name = "anisotropyPreview";
            anisotropyPreview.Size = new Size(113, 105);
            anisotropyPreview.SizeMode = PictureBoxSizeMode.Zoom;
            anisotropyPreview.TabIndex = 67;
            anisotropyPreview.TabStop = false;
            anisotropyPreview.Click += new EventHandler(anisotropyPreview_Click);
            // 
            // flowPreview
            // 
            flowPreview.BackColor = SystemColors.ActiveCaption;
            flowPreview.Location = new Point(43, 165);
            flowPreview.Margin = new Padding(4);
            flowPreview.Name = "flowPreview";
            flowPreview.Size = new Size(113, 105);
            flowPreview.SizeMode = PictureBoxSizeMode.Zoom;
            flowPreview.TabIndex = 66;
            flowPreview.TabStop = false;
            flowPreview.Click += new EventHandler(flowPreview_Click);
            // 
            // popOutLogButton
            // 
            popOutLogButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            popOutLogButton.Location = new Point(1093, 807);
            popOutLogButton.Margin = new Padding(4);
            popOutLogButton.Name = "popOutLogButton";
            popOutLogButton.Size = new Size(107, 28);
            popOutLogButton.TabIndex = 86;
            popOutLogButton.Text = "Show log";
            popOutLogButton.UseVisualStyleBackColor = true;
            popOutLogButton.Click += new EventHandler(popOutLogButton_Click);
            // 
            // resLabel
            // 
            resLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            resLabel.AutoSize = true;
            resLabel.Location = new Point(1245, 815);
            resLabel.Margin = new Padding(4, 0, 4, 0);
            resLabel.Name = "resLabel";
            resLabel.Size = new Size(109, 17);
            resLabel.TabIndex = 72;
            resLabel.Text = "Resolution label";
            // 
            // screenshotButton
            // 
            screenshotButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            screenshotButton.Location = new Point(960, 807);
            screenshotButton.Margin = new Padding(4);
            screenshotButton.Name = "screenshotButton";
            screenshotButton.Size = new Size(125, 28);
            screenshotButton.TabIndex = 66;
            screenshotButton.Text = "Render lighting";
            screenshotButton.UseVisualStyleBackColor = true;
            screenshotButton.Click += new EventHandler(screenshotButton_Click);
            // 
            // openSpineDialogue
            // 
            openSpineDialogue.FileOk += new CancelEventHandler(openSpineDialogue_FileOk);
            // 
            // previewWindowHelpButton
            // 
            previewWindowHelpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            previewWindowHelpButton.Location = new Point(1499, 804);
            previewWindowHelpButton.Margin = new Padding(3, 2, 3, 2);
            previewWindowHelpButton.Name = "previewWindowHelpButton";
            previewWindowHelpButton.Size = new Size(32, 32);
            previewWindowHelpButton.TabIndex = 85;
            previewWindowHelpButton.Text = "?";
            previewWindowHelpButton.UseVisualStyleBackColor = true;
            previewWindowHelpButton.Click += new EventHandler(previewWindowHelpButton_Click);
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1532, 837);
            Controls.Add(popOutLogButton);
            Controls.Add(previewWindowHelpButton);
            Controls.Add(mapTabs);
            Controls.Add(glWindow);
            Controls.Add(resLabel);
            Controls.Add(resetCameraButton);
            Controls.Add(outputGifButton);
            Controls.Add(screenshotButton);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(4);
            Name = "Form1";
            Text = "Sprite Lamp";
            Load += new EventHandler(Form1_Load);
            Shown += new EventHandler(Form1_Shown);
            HelpRequested += new HelpEventHandler(Form1_HelpRequested);
            KeyDown += new KeyEventHandler(Form1_KeyDown);
            imageRightClickMenu.ResumeLayout(false);
            lightProfilesPanel.ResumeLayout(false);
            ((ISupportInitialize)(topLightPreview)).EndInit();
            ((ISupportInitialize)(leftLightPreview)).EndInit();
            ((ISupportInitialize)(frontLightPreview)).EndInit();
            ((ISupportInitialize)(rightLightPreview)).EndInit();
            ((ISupportInitialize)(bottomLightPreview)).EndInit();
            ((ISupportInitialize)(celShadingLevels)).EndInit();
            ((ISupportInitialize)(lightDepthAdjuster)).EndInit();
            ((ISupportInitialize)(lightWrap)).EndInit();
            ((ISupportInitialize)(depthAmplification)).EndInit();
            ((ISupportInitialize)(normalZMultiplier)).EndInit();
            additionalImagesPanel.ResumeLayout(false);
            additionalImagesPanel.PerformLayout();
            ((ISupportInitialize)(silhouettePreview2)).EndInit();
            ((ISupportInitialize)(aoPreview2)).EndInit();
            ((ISupportInitialize)(anisoPreview2)).EndInit();
            ((ISupportInitialize)(flowPreview2)).EndInit();
            ((ISupportInitialize)(indexPreview2)).EndInit();
            ((ISupportInitialize)(palettePreview2)).EndInit();
            ((ISupportInitialize)(frontPreview2)).EndInit();
            ((ISupportInitialize)(bottomPreview2)).EndInit();
            ((ISupportInitialize)(topPreview2)).EndInit();
            ((ISupportInitialize)(rightPreview2)).EndInit();
            ((ISupportInitialize)(leftPreview2)).EndInit();
            ((ISupportInitialize)(depthPreview2)).EndInit();
            ((ISupportInitialize)(normalPreview2)).EndInit();
            ((ISupportInitialize)(emissivePreview)).EndInit();
            ((ISupportInitialize)(diffusePreview)).EndInit();
            ((ISupportInitialize)(specPreview)).EndInit();
            ((ISupportInitialize)(coneGradientAdjustment)).EndInit();
            ((ISupportInitialize)(boxSizeAdjustment)).EndInit();
            ((ISupportInitialize)(stepSizeAdjustment)).EndInit();
            ((ISupportInitialize)(refineDepthStepsSelector)).EndInit();
            ((ISupportInitialize)(lowFrequencySlider)).EndInit();
            mapTabs.ResumeLayout(false);
            imagesTab.ResumeLayout(false);
            imagesTab.PerformLayout();
            multipleImageSetsPanel.ResumeLayout(false);
            multipleImageSetsPanel.PerformLayout();
            ((ISupportInitialize)(frameTimeSelection)).EndInit();
            ((ISupportInitialize)(frameRateSelector)).EndInit();
            generationTab.ResumeLayout(false);
            generationTab.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((ISupportInitialize)(aoPreview)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(depthMapPreview)).EndInit();
            normalPreviewBackPanel.ResumeLayout(false);
            normalPreviewBackPanel.PerformLayout();
            ((ISupportInitialize)(normalMapPreview)).EndInit();
            aoOptionsPanel.ResumeLayout(false);
            aoOptionsPanel.PerformLayout();
            ((ISupportInitialize)(ambientFlatnessSlider)).EndInit();
            depthOptionsPanel.ResumeLayout(false);
            depthOptionsPanel.PerformLayout();
            normalOptionsPanel.ResumeLayout(false);
            normalOptionsPanel.PerformLayout();
            ((ISupportInitialize)(rotateDirection)).EndInit();
            ((ISupportInitialize)(rotateAmount)).EndInit();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ((ISupportInitialize)(leftArrow1)).EndInit();
            ((ISupportInitialize)(downLeftArrow3)).EndInit();
            ((ISupportInitialize)(downLeftArrow2)).EndInit();
            ((ISupportInitialize)(downLeftArrow4)).EndInit();
            ((ISupportInitialize)(leftDownArrow1)).EndInit();
            ((ISupportInitialize)(rightArrow2)).EndInit();
            ((ISupportInitialize)(downLeftArrow1)).EndInit();
            ((ISupportInitialize)(rightArrow1)).EndInit();
            previewTab.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)(yRotationSlider)).EndInit();
            shaderSettingsPanel.ResumeLayout(false);
            shaderSettingsPanel.PerformLayout();
            ((ISupportInitialize)(aoSlider)).EndInit();
            lightSettingsPanel.ResumeLayout(false);
            lightSettingsPanel.PerformLayout();
            ((ISupportInitialize)(attentuationAdjuster)).EndInit();
            paletteTab.ResumeLayout(false);
            paletteTab.PerformLayout();
            ((ISupportInitialize)(pictureBox9)).EndInit();
            paletteParametersPanel.ResumeLayout(false);
            paletteParametersPanel.PerformLayout();
            ((ISupportInitialize)(paletteHeightSelector)).EndInit();
            ((ISupportInitialize)(pictureBox8)).EndInit();
            ((ISupportInitialize)(pictureBox7)).EndInit();
            ((ISupportInitialize)(pictureBox6)).EndInit();
            ((ISupportInitialize)(pictureBox5)).EndInit();
            ((ISupportInitialize)(pictureBox4)).EndInit();
            ((ISupportInitialize)(pictureBox3)).EndInit();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ((ISupportInitialize)(diffusePreviewPaletteTab)).EndInit();
            ((ISupportInitialize)(indexPreview)).EndInit();
            ((ISupportInitialize)(palettePreview)).EndInit();
            spineTab.ResumeLayout(false);
            spineTab.PerformLayout();
            ((ISupportInitialize)(spinePlaybackSpeedSlider)).EndInit();
            depthEditingTab.ResumeLayout(false);
            depthEditingTab.PerformLayout();
            edgeEditingPanel.ResumeLayout(false);
            edgeEditingPanel.PerformLayout();
            ((ISupportInitialize)(silhouettePreview)).EndInit();
            ((ISupportInitialize)(normalEdgesSensitivity)).EndInit();
            ((ISupportInitialize)(silhouetteSensitivity)).EndInit();
            ((ISupportInitialize)(diffuseColourEdgeSensitivity)).EndInit();
            ((ISupportInitialize)(depthModifyAmountSlider)).EndInit();
            ((ISupportInitialize)(depthEditorDepthPreview)).EndInit();
            selectionEditingPanel.ResumeLayout(false);
            selectionEditingPanel.PerformLayout();
            ((ISupportInitialize)(falloffByHeightSlider)).EndInit();
            ((ISupportInitialize)(selectionLevelSelector)).EndInit();
            ((ISupportInitialize)(selectionDropoffSelector)).EndInit();
            ((ISupportInitialize)(solidSelectionRadiusSelector)).EndInit();
            ((ISupportInitialize)(expansionDegradeChooser)).EndInit();
            anisotropyTab.ResumeLayout(false);
            anisotropyTab.PerformLayout();
            ((ISupportInitialize)(pictureBox13)).EndInit();
            anisotropySettingsPanel.ResumeLayout(false);
            anisotropySettingsPanel.PerformLayout();
            ((ISupportInitialize)(anisoExpansionSelector)).EndInit();
            ((ISupportInitialize)(pictureBox12)).EndInit();
            ((ISupportInitialize)(pictureBox11)).EndInit();
            ((ISupportInitialize)(pictureBox10)).EndInit();
            ((ISupportInitialize)(anisotropyPreview)).EndInit();
            ((ISupportInitialize)(flowPreview)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
