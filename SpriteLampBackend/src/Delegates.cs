/*
 * Callback signatures the backend uses to reach its host: refreshing selector lists and image
 * previews, raising or repainting the window, sending text output and showing a message box.
 */
using System.Collections.Generic;

namespace SpriteLampBackend
{
    public delegate void UpdateSpineSelectors(List<string> animationNames, List<string> skinNames);
    public delegate void UpdateImageSetSelector(List<string> filenames);
    public delegate void UpdateImagePreviewByType(ImageType type);
    public delegate void UpdateAllImagePreviews();
    public delegate void BringWindowToFront();
    public delegate void PushOutput(string output);
    public delegate void InvalidateWindow();
    public delegate void ShowMessageBox(string message, string title);
}
