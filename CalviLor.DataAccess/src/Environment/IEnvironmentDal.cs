/*
 * Reads rooms and tables, and updates each table's status, lock, preorder flag and opening time.
 * Also reads and deletes bookings. A table can be found by name or by id. Room-wide status reads
 * take a roomId.
 */
using CalviLor.DataAccess.Model;
using System;
using System.Collections.Generic;

namespace CalviLor.DataAccess.Environment
{
    public interface IEnvironmentDal : IDisposable
    {
        List<Room> GetRooms();
        Room GetRoom(Int32 roomId);
        List<Table> GetTables();
        Table GetTable(String name);
        Table GetTable(Int32 tableId);
        List<TableStatusColor> GetTableStatusColor();
        Dictionary<Int32, Tuple<Nullable<Int32>, Boolean, Boolean>> GetTablesStatus(Int32 roomId);
        List<EnvironmentDal.StatoTavolo> GetRealTablesStatus(Int32 roomId);
        /// <summary>
        /// The status is nullable, so callers must handle null.
        /// </summary>
        Nullable<Int32> GetTableStatus(Int32 tableId);
        void UpdateTableStatus(Int32 tableId, Int32 status);
        void UpdateTableLock(Int32 tableId, Boolean value);
        void UpdateTablePreorderStatus(Int32 tableId, Boolean isPreorder);
        void UpdateTableOpeningTimestamp(Int32 tableId, DateTime openingTimestamp);
        Model.TableBooking GetNextBooking(Int32 tableId);
        void DeleteBooking(Int32 bookingId);
        Nullable<Int32> GetRoomIdBy(Int32 idZona);
    }

    /// <summary>
    /// These are not bit flags: ORing Free (1) and Busy (2) gives 3, which is Disabled. Within each
    /// group the values step by one from plain to busy to disabled, e.g. Booked 10, BookedAndBusy
    /// 11, BookedAndDisabled 12.
    /// </summary>
    public enum TableStatusType
    {
        Free = 1,
        Busy = 2,
        Disabled = 3,
        Merged = 4, 
        MergedAndBusy = 5,
        MergedAndDisabled = 6,
        Booked = 10,
        BookedAndBusy = 11,
        BookedAndDisabled = 12,
        Stato_InOrdinazione = -1,
        Stato_ConConto = -2,
        Stato_AttesaConto = -3,
        Stato_SottoTavoli = -4,
        Stato_PagamentiMaggioriComanda = -5,
        Stato_TavoloTroppoOccupato = -6,
        Stato_CaffeAlTavolo = -7,
        Stato_preordine = -8,
        Stato_PortatoPreconto = -9,         
        Stato_HasSoloCoperti = -10,
    }
}
