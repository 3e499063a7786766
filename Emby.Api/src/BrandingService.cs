/*
 * Serves the "branding" configuration over two unauthenticated routes: one returns the stored
 * BrandingOptions as they are, the other returns only its CustomCss as a text/css response.
 */
#nullable disable

using System;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Branding;
using MediaBrowser.Model.Services;

namespace Emby.Api;

/// <summary>
/// Class GetBrandingOptions.
/// </summary>
[Route("/Branding/Configuration", "GET", Summary = "Gets branding configuration")]
[Unauthenticated]
public sealed class GetBrandingOptions : IReturn<BrandingOptions>
{
}

[Route("/Branding/Css", "GET", Summary = "Gets custom css")]
[Route("/Branding/Css.css", "GET", Summary = "Gets custom css", IsHidden = false)]
[Unauthenticated]
public sealed class GetBrandingCss
{
}

public sealed class BrandingService : BaseApiService
{
    private readonly IConfigurationManager _config;

    public BrandingService(IConfigurationManager config)
    {
        _config = config;
    }

    public object Get(GetBrandingOptions request)
    {
        return _config.GetConfiguration<BrandingOptions>("branding");
    }

    public object Get(GetBrandingCss request)
    {
        var result = _config.GetConfiguration<BrandingOptions>("branding");

        // CustomCss goes through AsSpan, so a null value yields an empty span and an empty
        // stylesheet body rather than an exception.
        return ResultFactory.GetResult(Request, result.CustomCss.AsSpan(), "text/css", null);
    }
}
