/*
 * Lookup tables for diagonal scans of 4x4 and 8x8 blocks: scan position k maps to column x[k] and
 * row y[k]. Each diagonal starts at x = 0 and steps up-right, so 4x4 position 3 is (0,2) and
 * position 5 is (2,0).
 */
namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

internal static class ScanOrder
{
    public static readonly byte[] DiagonalScan_4x4_x = [0, 0, 1, 0, 1, 2, 0, 1, 2, 3, 1, 2, 3, 2, 3, 3];
    public static readonly byte[] DiagonalScan_4x4_y = [0, 1, 0, 2, 1, 0, 3, 2, 1, 0, 3, 2, 1, 3, 2, 3];

    public static readonly byte[] DiagonalScan_8x8_x = [0, 0, 1, 0, 1, 2, 0, 1, 2, 3, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5, 6, 0, 1, 2, 3, 4, 5, 6, 7, 1, 2, 3, 4, 5, 6, 7, 2, 3, 4, 5, 6, 7, 3, 4, 5, 6, 7, 4, 5, 6, 7, 5, 6, 7, 6, 7, 7];
    public static readonly byte[] DiagonalScan_8x8_y = [0, 1, 0, 2, 1, 0, 3, 2, 1, 0, 4, 3, 2, 1, 0, 5, 4, 3, 2, 1, 0, 6, 5, 4, 3, 2, 1, 0, 7, 6, 5, 4, 3, 2, 1, 0, 7, 6, 5, 4, 3, 2, 1, 7, 6, 5, 4, 3, 2, 7, 6, 5, 4, 3, 7, 6, 5, 4, 7, 6, 5, 7, 6, 7];
}
