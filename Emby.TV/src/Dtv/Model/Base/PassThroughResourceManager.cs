/*
 * Resource manager whose GetString overloads return the requested name unchanged, while
 * GetLocalizedString does the real base ResourceManager lookup for that name and culture.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Emby.TV.Dtv.Model.Base
{
    public class PassThroughResourceManager : ResourceManager
    {
        protected PassThroughResourceManager()
        {
        }

        public PassThroughResourceManager(string baseName, Assembly assembly) : base(baseName, assembly)
        {
        }

        public PassThroughResourceManager(Type resourceSource) : base(resourceSource)
        {
        }

        public override string GetString(string name)
        {
            return name;
        }

        public string GetLocalizedString(string name)
        {
            // A null culture makes the base lookup use the current UI culture.
            return base.GetString(name, null);
        }

        public override string GetString(string name, CultureInfo culture)
        {
            return name;
        }

        public string GetLocalizedString(string name, CultureInfo culture)
        {
            return base.GetString(name, culture);
        }
    }
}
