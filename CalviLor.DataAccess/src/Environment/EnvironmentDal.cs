/*
 * Reads and updates rooms, tables, table status colours and table bookings through the DataContext
 * inherited from AbstractDal. The update methods find one table with Single, change one column and
 * call SubmitChanges right away, so an unknown id throws instead of doing nothing. GetTablesStatus
 * reports each table's raw stato. GetRealTablesStatus walks the status colours in Priorita order
 * and reports the first colour whose condition a table meets, so a lock, bill, bill request,
 * coffee or preorder flag can win over the plain stato. StatoTavolo is the row type of that second
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CalviLor.DataAccess.Model;

namespace CalviLor.DataAccess.Environment
{
    public sealed class EnvironmentDal : AbstractDal, IEnvironmentDal
    {
        #region Public methods

        public List<Room> GetRooms()
        {
            return DataContext.Rooms
                    .ToList();
        }

        /// <summary>
        /// FirstOrDefault gives null for an unknown roomId rather than throwing.
        /// </summary>
        public Room GetRoom(int roomId)
        {
            return DataContext.Rooms
                .Where(room => room.idSala.Equals(roomId))
                .FirstOrDefault();

        }

        public List<Table> GetTables()
        {
            return DataContext.Tables
                    .ToList();
        }

        /// <summary>
        /// FirstOrDefault gives null when no table has this id.
        /// </summary>
        public Table GetTable(int tableId)
        {
            return DataContext.Tables
                .Where(table => table.idTavolo.Equals(tableId))
                .FirstOrDefault();
        }

        /// <summary>
        /// The name must match descrizioneTavolo exactly. If several tables share a name, the query
        /// has no ordering, so which one comes back is not fixed.
        /// </summary>
        public Table GetTable(string name)
        {
            return DataContext.Tables
                .Where(table => table.descrizioneTavolo.Equals(name))
                .FirstOrDefault();
        }

        public List<TableStatusColor> GetTableStatusColor()
        {
            return DataContext.TableStatusColors
                    .ToList();
        }

        /// <summary>
        /// Keys are idTavolo and each value is (stato, locked, hasPreordine). IsLocked is true only
        /// when onWorking equals true, so a null onWorking counts as unlocked. ToDictionary throws
        /// if the same id appears twice.
        /// </summary>
        public Dictionary<int, Tuple<int?, bool, bool>> GetTablesStatus(int roomId)
        {
            return DataContext.Tables
                .Where(table => table.idSala.Equals(roomId))
                .Select(table => new
                {
                    Id = table.idTavolo,
                    Status = table.stato,
                    IsLocked = true.Equals(table.onWorking),
                    HasPreorder = table.hasPreordine
                })
                .ToDictionary(
                    tableStatus => tableStatus.Id,
                    tableStatus => new Tuple<int?, bool, bool>(tableStatus.Status, tableStatus.IsLocked, tableStatus.HasPreorder)
                );
        }


        /// <summary>
        /// For each table in the room, the status colours are tried from lowest Priorita up, and
        /// the first one that applies becomes the table's reported Status. A table that matches no
        /// colour is left out of the list entirely. For example, a locked table with stato 2 is
        /// reported as -1 if colour -1 sorts before colour 2, and as 2 otherwise.
        /// </summary>
        public List<StatoTavolo> GetRealTablesStatus(int roomId)
        {
            List<StatoTavolo> statoTavoli = new List<StatoTavolo>();

            // This query is deferred and runs once, when the outer foreach starts.
            var tavoli = DataContext.Tables
                                    .Where(x => x.idSala.Equals(roomId));

            // This query is also deferred. Because it is enumerated inside the outer loop, it is
            // run again against the database for every table.
            var statoColore = DataContext.TableStatusColors
                                        .OrderBy(x => x.Priorita);

            foreach (var tavolo in tavoli)
            {
                // The break in each branch stops at the first colour that matches, so each table
                // appears at most once in the result.
                foreach (var colore in statoColore)
                {
                    // Positive colour ids (1 to 6 and 10 to 12) match only when the table's stato
                    // holds the same number. A stato with no such colour row falls through to the
                    // flag checks below.
                    if (colore.idStato.Equals(1) && tavolo.stato.Equals(1))
                    {
                        // In the branches matched on stato, Status ends up equal to the table's
                        // own stato.
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(2) && tavolo.stato.Equals(2))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(3) && tavolo.stato.Equals(3))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(4) && tavolo.stato.Equals(4))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(5) && tavolo.stato.Equals(5))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(6) && tavolo.stato.Equals(6))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(10) && tavolo.stato.Equals(10))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(11) && tavolo.stato.Equals(11))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(12) && tavolo.stato.Equals(12))
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(-1) && tavolo.onWorking.HasValue && tavolo.onWorking.Value)//Locked
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(-2) && tavolo.conConto.HasValue && tavolo.conConto.Value)//ConConto
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(-3) && tavolo.hasRichiestaConto.HasValue && tavolo.hasRichiestaConto.Value)//ConRichiestaConto
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(-4) && tavolo.stato.Equals(-4)) //Ufficio
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(-7) && tavolo.ConsegnatoCaffeAlTavolo.HasValue && tavolo.ConsegnatoCaffeAlTavolo.Value) //ConsegnatoCaffeAlTavolo
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                    else if (colore.idStato.Equals(-8) && tavolo.hasPreordine)//Preordine
                    {
                        StatoTavolo stato = new StatoTavolo();
                        stato.Id = tavolo.idTavolo;
                        stato.Status = colore.idStato;
                        stato.IsLocked = true.Equals(tavolo.onWorking);
                        stato.HasPreorder = tavolo.hasPreordine;
                        statoTavoli.Add(stato);
                        break;
                    }
                }
            }

            // Entries follow the order in which the tables were read, not Priorita.
            return statoTavoli;
        }


        /// <summary>
        /// Single throws if no table, or more than one, has this id. The new lock value is saved at
        /// once.
        /// </summary>
        public void UpdateTableLock(int tableId, bool value)
        {
            DataContext.Tables.Where(table => tableId.Equals(table.idTavolo)).Single().onWorking = value;
            DataContext.SubmitChanges();
        }

        /// <summary>
        /// Only bookings whose notification time is still in the future count; of those the one
        /// notified first is returned, or null if there is none.
        /// </summary>
        public TableBooking GetNextBooking(int tableId)
        {
            // DateTime.Now is compared inside the query, so bookings whose dataNotifica has
            // already passed are skipped even if they were never deleted.
            return DataContext.TableBookings
                .Where(tableBooking => tableId.Equals(tableBooking.idTavolo) && DateTime.Now.CompareTo(tableBooking.dataNotifica) < 0)
                .OrderBy(tableBooking => tableBooking.dataNotifica)
                .FirstOrDefault();
        }

        public void DeleteBooking(int bookingId)
        {
            // Single throws when no booking has this id, so nothing is deleted or submitted in
            // that case.
            var tableBooking = DataContext.TableBookings
                .Where(booking => bookingId.Equals(booking.idPrenotazione))
                .Single();

            DataContext.TableBookings.DeleteOnSubmit(tableBooking);
            DataContext.SubmitChanges();
        }

        public int? GetTableStatus(int tableId)
        {
            // A null result means the table's stato column is null. An unknown id throws from
            // Single instead.
            return DataContext
                    .Tables
                    .Where(table => tableId.Equals(table.idTavolo))
                    .Select(table => table.stato).Single();
        }

        public void UpdateTableStatus(int tableId, int status)
        {
            // The stato value is written as given, with no check against the colour ids that
            // GetRealTablesStatus recognises.
            DataContext.Tables.Where(table => tableId.Equals(table.idTavolo)).Single().stato = status;
            DataContext.SubmitChanges();
        }

        public void UpdateTablePreorderStatus(int tableId, bool isPreorder)
        {
            // This sets the flag that colour -8 in GetRealTablesStatus matches on.
            DataContext.Tables.Where(table => tableId.Equals(table.idTavolo)).Single().hasPreordine = isPreorder;
            DataContext.SubmitChanges();
        }

        public void UpdateTableOpeningTimestamp(int tableId, DateTime openingTimestamp)
        {
            // Single throws for an unknown id, in which case nothing is saved.
            DataContext.Tables.Where(table => tableId.Equals(table.idTavolo)).Single().tempoApertura = openingTimestamp;
            DataContext.SubmitChanges();
        }

        public int? GetRoomIdBy(int idZona)
        {
            // The room for a delivery zone comes straight from GetIdSalaFromZona on the
            // DataContext and is returned unchanged.
            return DataContext.GetIdSalaFromZona(idZona);

        }

        #endregion

        /// <summary>
        /// One entry of GetRealTablesStatus. Status holds the matched colour's idStato, which for
        /// the flag-based colours (-1, -2, -3, -7, -8) differs from the table's stato.
        /// </summary>
        public class StatoTavolo
        {
            public int Id { get; set; }

            public int? Status { get; set; }

            public bool IsLocked { get; set; }

            public bool HasPreorder { get; set; }
        }
    }
}
