namespace Emby.Server.MediaEncoding.Subtitles.Ocr;

/// <summary>
/// An OCR language model: its tesseract code (e.g. "eng"), the language and whether its data file
/// is in the OCR data folder.
/// </summary>
public sealed class OcrModelStatus
{
    public string Code { get; set; }

    public string Language { get; set; }

    public bool IsDownloaded { get; set; }
}
