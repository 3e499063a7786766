/*
 * A BindingList that sends its ListChanged notifications through the SynchronizationContext
 * captured when the list is created. Bound UI therefore receives them on the creating thread. If
 * no context was current at construction, Context is null and no ListChanged event is raised at
 * all.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Xml.Serialization;

namespace Emby.TV.Dtv.Model.Channels;

public class ChannelScanStepList : BindingList<ChannelScanStep>
{
    public ChannelScanStepList()
    {
        Context = SynchronizationContext.Current;
    }

    public ChannelScanStepList(IList<ChannelScanStep> list) : base(list)
    {
        Context = SynchronizationContext.Current;
    }

    protected SynchronizationContext? Context { get; private set; }

    protected override void OnListChanged(ListChangedEventArgs e)
    {
        this.PostListChanged(e);
    }

    protected virtual void PostListChanged(ListChangedEventArgs e)
    {
        // Post is asynchronous, so handlers run later, after the change has already been made and
        // possibly after further changes.
        Context?.Post(RaiseListChanged, e);
    }

    protected void RaiseListChanged(object? state)
    {
        ListChangedEventArgs? args = state as ListChangedEventArgs;

        // bypass this class's OnListChanged (which would cause loop)
        base.OnListChanged(args);
    }
}
