/*
 * Binding list of scanned channels that can be loaded from and saved to XML with XmlSerializer.
 * List change notifications are not raised directly: OnListChanged posts them to the
 * SynchronizationContext captured when the list was built, and RaiseListChanged then runs the base
 * BindingList notification there. Lists deserialized from XML are created through the
 * parameterless constructor and so capture the loading thread's context.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Common;

namespace Emby.TV.Dtv.Model.Channels
{
    public class DtvScannedChannelsList : SortableBindingList<DtvScannedChannel>
    {
        #region Ctor

        public DtvScannedChannelsList()
        {
            // On a thread without a synchronization context, Context is null and change
            // notifications are dropped.
            Context = SynchronizationContext.Current;
        }

        public DtvScannedChannelsList(IList<DtvScannedChannel> list)
            : base(list)
        {
            Context = SynchronizationContext.Current;
        }
        #endregion

        #region Public properties
        protected SynchronizationContext Context { get; }
        #endregion

        #region Statics
        public static DtvScannedChannelsList LoadFromXmlFile(string fileName)
        {
            var makerSerializer = new XmlSerializer(typeof(DtvScannedChannelsList));
            var myFileInfo = new FileInfo(fileName);
            using (var fs = myFileInfo.OpenRead())
            {
                // No XmlResolver is set, so external resources referenced by the document are not
                // fetched.
                var reader = new XmlTextReader(fs) { Normalization = true, XmlResolver = null };
                return (DtvScannedChannelsList)makerSerializer.Deserialize(reader);
            }
        }

        public static DtvScannedChannelsList LoadFromXmlString(string xmlString)
        {
            var requestSerializer = new XmlSerializer(typeof(DtvScannedChannelsList));
            using (var sr = new StringReader(xmlString))
            {
                return (DtvScannedChannelsList)requestSerializer.Deserialize(sr);
            }
        }

        public void SaveToXmlFile(string fileName)
        {
            var fileInfo = new FileInfo(fileName);
            var xmlSer = new XmlSerializer(GetType());
            // FileMode.Create overwrites an existing file.
            using (var fs = fileInfo.Open(FileMode.Create))
            using (var xmlWriter = new XmlTextWriter(fs, Encoding.UTF8) { Formatting = Formatting.Indented })
            {
                xmlSer.Serialize(xmlWriter, this);
            }
        }
        #endregion

        #region Overrides of BindingList

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            PostListChanged(e);
        }

        #endregion

        #region Protected methods

        protected virtual void PostListChanged(ListChangedEventArgs e)
        {
            // Post is asynchronous, so handlers run later on the captured context, after the
            // change has already been made.
            Context?.Post(RaiseListChanged, e);
        }
        
        protected void RaiseListChanged(object state)
        {
            // Exceptions from handlers are swallowed so that they do not propagate out of the
            // posted callback.
            try
            {
                var args = state as ListChangedEventArgs;
                base.OnListChanged(args);
            }
            catch { }
        }

        #endregion
    }
}
