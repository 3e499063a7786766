using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

/// <summary>The scaling lists of an H.265 SPS or PPS (scaling_list_data, 7.3.4).</summary>
internal class ScalingList
{
    /// <summary>Coefficients by size id (4x4, 8x8, 16x16, 32x32) and matrix id.</summary>
    public byte[][][] Lists { get; } = new byte[4][][];

    /// <summary>The DC coefficients of the 16x16 and 32x32 lists.</summary>
    public byte[][] DcCoefficients { get; } = { new byte[6], new byte[6] };

    /// <summary>Flat 16 everywhere; the spec's default 8x8 and larger tables are not needed to read the syntax.</summary>
    public void SetDefault()
    {
        for (var sizeId = 0; sizeId < 4; sizeId++)
        {
            Lists[sizeId] = new byte[6][];
            for (var matrixId = 0; matrixId < 6; matrixId++)
            {
                Lists[sizeId][matrixId] = new byte[sizeId == 0 ? 16 : 64];
                System.Array.Fill(Lists[sizeId][matrixId], (byte)16);
            }
        }

        System.Array.Fill(DcCoefficients[0], (byte)16);
        System.Array.Fill(DcCoefficients[1], (byte)16);
    }

    public void Read(ref BitReader reader)
    {
        for (var sizeId = 0; sizeId < 4; sizeId++)
        {
            for (var matrixId = 0; matrixId < 6; matrixId += sizeId == 3 ? 3 : 1)
            {
                if (!reader.ReadBitBool())
                {
                    // scaling_list_pred_matrix_id_delta: copy of an earlier list (0 keeps the default).
                    var delta = (int)reader.ReadGolomb() * (sizeId == 3 ? 3 : 1);
                    if (delta > 0 && delta <= matrixId)
                    {
                        Lists[sizeId][matrixId] = (byte[])Lists[sizeId][matrixId - delta].Clone();
                        if (sizeId > 1)
                        {
                            DcCoefficients[sizeId - 2][matrixId] = DcCoefficients[sizeId - 2][matrixId - delta];
                        }
                    }

                    continue;
                }

                var nextCoef = 8;
                var coefNum = System.Math.Min(64, 1 << (4 + (sizeId << 1)));
                if (sizeId > 1)
                {
                    nextCoef = reader.ReadSignedGolomb() + 8;
                    DcCoefficients[sizeId - 2][matrixId] = (byte)nextCoef;
                }

                for (var i = 0; i < coefNum; i++)
                {
                    nextCoef = (nextCoef + reader.ReadSignedGolomb() + 256) % 256;
                    Lists[sizeId][matrixId][i] = (byte)nextCoef;
                }
            }
        }
    }
}
