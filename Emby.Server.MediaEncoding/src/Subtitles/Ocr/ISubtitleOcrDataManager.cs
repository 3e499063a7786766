using System.Collections.Generic;
using System.Threading;

namespace Emby.Server.MediaEncoding.Subtitles.Ocr;

/// <summary>
/// The OCR language models that graphical subtitles can be converted to text with.
/// </summary>
public interface ISubtitleOcrDataManager
{
    IReadOnlyList<OcrModelStatus> OcrModelStatusList { get; }

    void CheckDownloadOcrData(CancellationToken cancellationToken);
}
