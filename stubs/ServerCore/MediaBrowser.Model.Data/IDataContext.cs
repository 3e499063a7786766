// Stand-in for the server core: a read or write context of the library database.
using System;

namespace MediaBrowser.Model.Data
{
    public interface IDataContext : IDisposable
    {
        void BeginTransaction();

        void CommitTransaction();

        void RollbackTransaction();
    }
}
