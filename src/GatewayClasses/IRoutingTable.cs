/*
 * Routing table contract holding records and a selection by index. It also keeps a set of empty
 * slot indexes that can be initialized, added, looked up by position and deleted.
 */
using System.Collections.Generic;

namespace Configurer.CommonObjects.GatewayClasses
{
    public interface IRoutingTable
    {
        int EmptyItemsCount { get; }
        IReadOnlyList<IRoutingTableRecord> Records { get; }

        void ClearRecords();
        void AddRecord(IRoutingTableRecord record);
        void AddSelection(int index);
        void ClearSelection();

        void AddEmptyIndex(int index);
        int GetEmptyIndexByPosition(int position);
        void DeleteEmptyIndex();
        void InitEmptyIndexes(int count);
    }
}
