/*
 * Exposes a read-write country code for anything that implements it.
 */
namespace Emby.TV.Dtv.Model.Tuning.Setup;

public interface IServiceCountryInfo
{
    string CountryCode { get; set; }
}
