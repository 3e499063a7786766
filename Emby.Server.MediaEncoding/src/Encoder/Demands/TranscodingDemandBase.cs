using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Emby.Server.MediaEncoding.Encoder.Demands;

/// <summary>
/// Base of the demands a transcoding puts on the processing: its name is ToString, its details
/// list the demand's set properties.
/// </summary>
public abstract class TranscodingDemandBase
{
    /// <summary>
    /// "Name: value" of each public property that has a value, joined by ", ".
    /// </summary>
    public virtual string GetDetails()
    {
        var values = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.GetIndexParameters().Length == 0)
            .Select(p => (p.Name, Value: p.GetValue(this)))
            .Where(p => p.Value is not null)
            .Select(p => string.Format(CultureInfo.InvariantCulture, "{0}: {1}", p.Name, p.Value));
        return string.Join(", ", values);
    }

    public override string ToString() => GetType().Name;
}
