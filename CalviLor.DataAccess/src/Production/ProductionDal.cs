/*
 * Computes the production time slots available for an order. It stages the order's items in a
 * session temp table and then runs a stored procedure for the customer on the same connection. The
 * public method opens one connection, recreates #orderDetails, inserts one row per item numbered
 * from 1 and calls the procedure. It then maps each returned row into a RangesTimeForOrder that
 * carries today's date plus the row's hour and minute. A table-valued parameter builder for the
 * same item data is also present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using CalviLor.DataAccess.Model;

namespace CalviLor.DataAccess.Production
{
    public sealed class ProductionDal : AbstractDal, IProductionDal
    {
        public List<RangesTimeForOrder> GetAvailableTimeslotsForOrderProduction(List<OrdersItemList> orderItems, long customerId)
        {
            DataRowCollection rows = null;

            using (SqlConnection connection = new SqlConnection(GetConnectionString()))
            {
                // The temp table exists only in this connection's session, so preparing it and
                // calling the procedure must happen in this order on this one open connection.
                connection.Open();
                PrepareTempTable(connection, orderItems);
                rows = GetData(connection, customerId);
            }

            List<RangesTimeForOrder> ranges = new List<RangesTimeForOrder>();

            // rows is read after the connection is disposed; a DataRowCollection is held in
            // memory, so reading it needs no open connection.
            foreach (DataRow range in rows)
            {
                ranges.Add(new RangesTimeForOrder
                {
                    StartDate = ToDateTime(range.Field<string>("StartDate")),
                    EndDate = ToDateTime(range.Field<string>("EndDate")),
                    idCentroProduzione = range.Field<int>("idCentroDiProduzione"),
                    RemainingQuantity = range.Field<int>("QtaRimanente")
                });
            }

            return ranges;
        }

        private void PrepareTempTable(SqlConnection connection, List<OrdersItemList> orderDetails)
        {
            DropAndCreateTempTable(connection);
            InsertDataIntoTempTable(connection, orderDetails);
        }

        private void DropAndCreateTempTable(SqlConnection connection)
        {
            StringBuilder tableDefinition = new StringBuilder();
            // Dropping an existing #orderDetails first lets the CREATE succeed when this session
            // already has the table.
            tableDefinition.AppendLine("IF (OBJECT_ID('tempdb..#orderDetails') IS NOT NULL) BEGIN");
            tableDefinition.AppendLine("	DROP TABLE #orderDetails");
            tableDefinition.AppendLine("END");
            tableDefinition.AppendLine();
            tableDefinition.AppendLine("CREATE TABLE #orderDetails ([rowId] [int] NOT NULL, [idPietanza] [int] NOT NULL, [Quantita] [float] NOT NULL)");

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = tableDefinition.ToString();
                command.ExecuteNonQuery();
            }
        }

        private void InsertDataIntoTempTable(SqlConnection connection, List<OrdersItemList> orderDetails)
        {
            string INSERT_SQL = "INSERT INTO #orderDetails ([rowId], [idPietanza], [Quantita]) VALUES (@id, @idPietanza, @quantita)";

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = INSERT_SQL;
                command.Parameters.Add("@id", SqlDbType.Int);
                command.Parameters.Add("@idPietanza", SqlDbType.Int);
                command.Parameters.Add("@quantita", SqlDbType.Float);
                // The command is prepared once with typed parameters, and only the values change
                // per item, so each item costs one ExecuteNonQuery round trip. An empty list
                // leaves the table created but empty.
                command.Prepare();

                int id = 0;
                foreach (var orderDetail in orderDetails)
                {
                    // rowId is assigned 1, 2, 3 and so on in list order, independent of any id on
                    // the item.
                    command.Parameters["@id"].Value = ++id;
                    command.Parameters["@idPietanza"].Value = orderDetail.idPietanza;
                    command.Parameters["@quantita"].Value = orderDetail.Quantita;
                    command.ExecuteNonQuery();
                }
            }
        }

        private DataRowCollection GetData(SqlConnection connection, long customerId)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@idCliente", customerId));
            return PerformStoredProcedure(connection, "teldatix.GetValidRangesTimeForOrder", parameters);
        }

        private SqlParameter GetOrderItemsParameter(List<OrdersItemList> orderItems)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn("rowId", typeof(int)));
            dataTable.Columns.Add(new DataColumn("idPietanza", typeof(int)));
            dataTable.Columns.Add(new DataColumn("Quantita", typeof(float)));
            // rowId is the primary key, so the 1-based counter keeps it unique; adding a row with
            // a duplicate key would throw.
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[0] };

            int id = 0;
            orderItems.ForEach(item =>
            {
                DataRow row = dataTable.NewRow();
                row.SetField("rowId", ++id);
                row.SetField("idPietanza", item.idPietanza);
                row.SetField("Quantita", item.Quantita);

                dataTable.Rows.Add(row);
            });

            // Structured marks the DataTable as a table-valued parameter, sent with its columns in
            // the order rowId, idPietanza, Quantita.
            return new SqlParameter
            {
                ParameterName = "@tableOrdersItemList",
                SqlDbType = SqlDbType.Structured,
                Value = dataTable
            };
        }

        private DateTime ToDateTime(string value)
        {
            // Expects "hours:minutes" text and places it on today's local date with zero seconds,
            // so "9:30" becomes today at 09:30:00. A value without ':' makes IndexOf return -1 and
            // Substring throw.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, int.Parse(value.Substring(0, value.IndexOf(':'))), int.Parse(value.Substring(value.IndexOf(':') + 1)), 0);
        }
    }
}
