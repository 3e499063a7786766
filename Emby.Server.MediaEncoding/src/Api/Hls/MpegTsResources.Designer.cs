using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Emby.Server.MediaEncoding.Api.Hls {
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class MpegTsResources {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal MpegTsResources() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    ResourceManager temp = new ResourceManager("Emby.Server.MediaEncoding.Api.Hls.MpegTsResources", typeof(MpegTsResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static byte[] nullpacketstream10 {
            get {
                object obj = ResourceManager.GetObject("nullpacketstream10", resourceCulture);
                return (byte[])obj;
            }
        }
    }
}
