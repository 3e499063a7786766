using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

/// <summary>
///     Represents the Hypothetical Reference Decoder HRD parameters in the VPS.
/// </summary>
internal readonly struct HrdParam
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="HrdParam" /> struct.
    /// </summary>
    /// <param name="reader">The reader to get the parameter from.</param>
    /// <param name="vps_num_hrd_parameters">The vps number of hrd parmaters.</param>
    public HrdParam(ref BitReader reader, int vps_num_hrd_parameters)
    {
        // Read first because it sets the loop count, e.g. 2 and 3 give i = 2, 3, 4.
        vps_num_add_hrd_params = reader.ReadGolomb();

        for (int i = vps_num_hrd_parameters; i < vps_num_hrd_parameters + vps_num_add_hrd_params; i++)
        {
            // The flag exists only for i above 0; skipping it at 0 keeps the reader aligned.
            if (i > 0)
            {
                _ = reader.ReadBitBool();
            }

            _ = reader.ReadGolomb();
        }
    }

    // Syntax element only exists to support extensions to HRD parameters, see Rec. ITU - T H. 265 v8
    // D.3.2.5. Currently ignored, but we must read it from the stream
    /// <summary>
    ///     Gets the "vps_num_add_hrd_params" value from the model.
    /// </summary>
    public readonly uint vps_num_add_hrd_params;
}
