/*
 * Exposes the room layout, table statuses, table locks and bookings as service operations that map
 * data-access rows into DTOs wrapped in a ServiceResponse. A ServiceResponse carries an Ok or
 * Error status and a string error key. Each data-backed operation opens its own EnvironmentDal in
 * a using block and disposes it before returning, so no state is shared between calls. Operations
 * that change table state broadcast NotifyTableStatusUpdate over UDP after the write has been
 * done.
 */
namespace CalviLor.Service {

	using CalviLor.DTO;
	using CalviLor.DTO.Environment;
	using CalviLor.Service.Error;
	using CalviLor.Service.Helper;
	using System.ServiceModel.Activation;
	using Environment = CalviLor.DataAccess.Environment;
    using EnvironmentDTO = CalviLor.DTO.Environment.Environment;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Web;
	using System.Transactions;
    
    /// <summary>
    /// Allowed lets the service be hosted with ASP.NET compatibility mode either on or off.
    /// </summary>
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ErrorHandledOperation]
	public class EnvironmentService : IEnvironmentService {
        
        /// <summary>
        /// Loads status colours and all tables once, then builds one Room per room row, holding
        /// that room's tables sorted by ordinamentoPDA.
        /// </summary>
        public ServiceResponse<EnvironmentDTO> GetEnvironment() {
			using (var environmentDal = new Environment.EnvironmentDal()) {
				var rooms = new List<Room>();
				var tableStatusColors = new Dictionary<int, string>();
                
				// Statuses with a null colore are skipped, so they have no entry in the map; a
				// repeated idStato would make Add throw.
				environmentDal.GetTableStatusColor().ForEach((statusColor) => {
                    if (statusColor.colore != null) {
                        tableStatusColors.Add(statusColor.idStato, ColorHelper.ToHTMLColor((int)statusColor.colore));
                    }
                });
                
                // Tables are read in a single call and filtered in memory for each room, rather
                // than queried room by room.
                var tables = environmentDal.GetTables();
				environmentDal.GetRooms().ForEach((room) => {
					rooms.Add(new Room() {
                        Id = room.idSala, 
                        Name = room.descrizioneSala,
						Tables = new List<Table>(tables.Where((table) => 
                        {
                            // Wrapping the query in a new List runs it inside ForEach, while
                            // environmentDal is still open.
                            return table.idSala.Equals(room.idSala);
                        }).OrderBy((table) => 
                        {
                            return table.ordinamentoPDA;
                        }).Select((table) => 
                        {
                            return new Table()
                            {
                                Id = table.idTavolo,
                                Name = table.descrizioneTavolo,
                                PriceId = (table.idListino == null) ? (int)room.idListino : (int)table.idListino,
                                PropostaInserimentoCoperti = (bool)((table.inserimentoCoperti == null) ? false : table.inserimentoCoperti)
                            };
                        }))
                    });
				});
				return new ServiceResponse<EnvironmentDTO>() {
					Status = ServiceResponseStatus.Ok, 
                    Message = new EnvironmentDTO() {
                        Rooms = rooms, 
                        TableStatusColors = tableStatusColors
                    }
				};
			}
		}
        
		/// <summary>
		/// Returns a map from table id to status, built from a tuple per table: Item1 status, Item2
		/// lock flag, Item3 preorder flag.
		/// </summary>
		public ServiceResponse<Dictionary<int, TableStatus>> GetTablesStatus(int roomId) {
			using (var environmentDal = new Environment.EnvironmentDal()) {
				var tablesStatus = environmentDal.GetTablesStatus(roomId);
				return new ServiceResponse<Dictionary<int, TableStatus>>() {
					Status = ServiceResponseStatus.Ok,
					Message = tablesStatus.ToDictionary((tableStatus) => {
						return (int)tableStatus.Key;
					}, (tableStatus) => {
                        return new TableStatus() {
                            Status = (tableStatus.Value.Item1 == null) ? null : (DTO.Environment.TableStatusType?)((int)tableStatus.Value.Item1),
                            IsLocked = tableStatus.Value.Item2, 
                            HasPreorder = tableStatus.Value.Item3
                        };
					})
				};
			}
		}
		
		/// <summary>
		/// Same mapping as GetTablesStatus, but the rows come from GetRealTablesStatus and expose
		/// named properties instead of a tuple.
		/// </summary>
		public ServiceResponse<Dictionary<int, TableStatus>> GetRealTablesStatus(int roomId) {
			using (var environmentDal = new Environment.EnvironmentDal()) {
				var tablesStatus = environmentDal.GetRealTablesStatus(roomId);
				
				return new ServiceResponse<Dictionary<int, TableStatus>>() {
					Status = ServiceResponseStatus.Ok,
					Message = tablesStatus.ToDictionary((tableStatus) => {
						return (int)tableStatus.Id;
					}, (tableStatus) => {
						return new TableStatus() {
							Status = (tableStatus.Status == null) ? null : (DTO.Environment.TableStatusType?)((int)tableStatus.Status),							  
                            IsLocked = tableStatus.IsLocked,
							HasPreorder = tableStatus.HasPreorder
						};
					})
				};
			}
		}
		
        /// <summary>
        /// Returns a reduced environment for one table found by name: one room holding one table
        /// with only Id and PriceId set, and no status colours.
        /// </summary>
        public ServiceResponse<EnvironmentDTO> GetTable(string name) {            
            using (var environmentDal = new Environment.EnvironmentDal()) {
				var table = environmentDal.GetTable(name);
                
                if (table == null) {
                    return new ServiceResponse<EnvironmentDTO>() {
                        Status = ServiceResponseStatus.Error,
                        Error = "table.notfound",
                    };
                } else {
                    var rooms = new List<Room>();
                    var tables = new List<Table>();
                    // Unlike GetEnvironment, PriceId here comes from the table alone, with no
                    // fallback to the room's price list.
                    tables.Add(new Table() { Id = (int)table.idTavolo, PriceId = (int)table.idListino});
                    rooms.Add(new Room() { Id = (int)table.idSala, Tables = tables });
                    return new ServiceResponse<EnvironmentDTO>() {
                        Status = ServiceResponseStatus.Ok,
                        Message = new EnvironmentDTO() {Rooms = rooms, TableStatusColors = null}
                    };
                }
			}
		}
		
		/// <summary>
		/// Clears the table's lock flag, broadcasts the change and always answers Ok with true;
		/// CheckinTable is the same with the flag set.
		/// </summary>
		public ServiceResponse<bool> CheckoutTable(int tableId) {
			using (Environment.IEnvironmentDal environmentDal = new Environment.EnvironmentDal()) {
				environmentDal.UpdateTableLock(tableId, false);
				NetworkHelper.BroadcastUdpData(BroadcastMessageType.NotifyTableStatusUpdate);
				return new ServiceResponse<bool>() {
					Status = ServiceResponseStatus.Ok,
					Message = true
				};
			}
		}
		
		public ServiceResponse<bool> CheckinTable(int tableId) {
			using (Environment.IEnvironmentDal environmentDal = new Environment.EnvironmentDal()) {
				environmentDal.UpdateTableLock(tableId, true);
				NetworkHelper.BroadcastUdpData(BroadcastMessageType.NotifyTableStatusUpdate);
				return new ServiceResponse<bool>() {
					Status = ServiceResponseStatus.Ok,
					Message = true
				};
			}
		}
		
		/// <summary>
		/// Two separate error keys let the caller tell a missing table from a table that has no
		/// price list of its own; no room fallback is tried here.
		/// </summary>
		public ServiceResponse<int> GetTablePriceID(int tableId) {
			using (var environmentDal = new Environment.EnvironmentDal()) {
				var table = environmentDal.GetTable(tableId);
				if (table == null) {
					return new ServiceResponse<int>() {
						Status = ServiceResponseStatus.Error,
						Error = "table.notfound"
					};
				}
				if (table.idListino == null) {
					return new ServiceResponse<int>() {
						Status = ServiceResponseStatus.Error,
						Error = "table.pricelistnotfound"
					};
				}
				return new ServiceResponse<int>() {
					Status = ServiceResponseStatus.Ok,
					Message = (int)table.idListino
				};
			}
		}
		
		public ServiceResponse<Booking> GetNextBooking(int tableId) {
			using (var environmentDal = new Environment.EnvironmentDal()) {
				var booking = environmentDal.GetNextBooking(tableId);
                
                // Controllo se la prenotazione supera la finestra temporale di un giorno per la notifica.
                // Se la supera non comunico la prenotazione al PDA                
                if (booking != null
                    && ((booking.dataNotifica != null)
                    && (booking.dataPrenotazione != null)
                    && (((DateTime)booking.dataPrenotazione).Subtract((DateTime)booking.dataNotifica).Ticks > TimeSpan.TicksPerDay))) {
                    booking = null;
                }
				
				// A hidden or missing booking is reported as Error with key "booking.notfound" and
				// a null Message.
				return new ServiceResponse<Booking>() {
					Status = (booking == null) ? ServiceResponseStatus.Error : ServiceResponseStatus.Ok,
					Error = (booking == null) ? "booking.notfound" : null,
					Message = (booking == null) ? null : new Booking() { 
						BookingId = (int)booking.idPrenotazione,
						CustomerName = booking.nominativo,
						Notes = booking.notePrenotazione
					}
				};
			}
		}
		
		public ServiceResponse<bool> DeleteBooking(int tableId, int bookingId) {
            // The status change and the booking deletion commit together; if either call throws,
            // Complete is never reached and the scope rolls both back.
            using (TransactionScope scope = new TransactionScope()) {
                using (Environment.IEnvironmentDal environmentDal = new Environment.EnvironmentDal()) {
                    // A booked table goes back to free, and a booked and busy table goes back to
                    // busy. A table in any other status, or with no status, keeps it, and only
                    // the booking is removed.
                    var tableStatus = (Environment.TableStatusType?)environmentDal.GetTableStatus(tableId);
                    if (Environment.TableStatusType.Booked.Equals(tableStatus)) {
                        environmentDal.UpdateTableStatus(tableId, (int)Environment.TableStatusType.Free);
                    } else if (Environment.TableStatusType.BookedAndBusy.Equals(tableStatus)) {
                        environmentDal.UpdateTableStatus(tableId, (int)Environment.TableStatusType.Busy);
                    }
                    environmentDal.DeleteBooking(bookingId);
                }
                // Without Complete, disposing the scope rolls the transaction back.
                scope.Complete();
            }
            // The broadcast is sent only after the scope has been disposed, so the change is
            // committed before other parties are notified.
            NetworkHelper.BroadcastUdpData(BroadcastMessageType.NotifyTableStatusUpdate);
            
            return new ServiceResponse<bool>() {
					Status = ServiceResponseStatus.Ok,
					Message = true
				};
		}
        
        /// <summary>
        /// Touches no data; each call returns a fresh value from Guid.NewGuid.
        /// </summary>
        public ServiceResponse<Guid> GetNewOrderSessionId(int tableId) {
            return new ServiceResponse<Guid>() {
                Status = ServiceResponseStatus.Ok,
                Error = null,
                Message = Guid.NewGuid()
            };
        }
    }
    
}
