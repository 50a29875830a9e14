/*
 * Every call opens its own connection, builds a command from the flat argument list, runs one
 * statement, and disposes the connection, command and reader before returning. Nothing is shared
 * between calls, and no transaction spans two of them. Query maps each row through the caller's
 * function into a list, Execute returns the count of affected rows, and ScalarInt returns the
 * first column of the first row as an int. Queue rows are read by appending a WHERE clause to
 * SelectQueue, which ends with a space, and passing ReadQueue as the map.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using NORTATRO.PELDEZA.Model;

namespace NORTATRO.PELDEZA.Client.BFL
{
    /// <summary>
    /// PostgreSQL access for the BFL classes: the connection string "PELDEZA" of the exe's
    /// App.config, and statements whose values are passed as parameters (name, value, ...).
    /// </summary>
    internal static class Db
    {
        /// <summary>排队行及其诊室、医生名称</summary>
        internal const string SelectQueue = "SELECT q.queue_id, q.pati_info_id, q.pati_info_name, q.department_id, q.department_name, q.room_id, r.room_name, q.doctor_id, e.employee_name, q.state_id, q.print_queue_no, q.serial_number, q.rsrctype_id, q.queue_order_type, q.call_room_id, q.note FROM queue q LEFT JOIN room r ON r.room_id = q.room_id LEFT JOIN employee e ON e.employee_id = q.doctor_id ";

        /// <summary>
        /// Columns are read by position, so their order must match the column list of SelectQueue.
        /// Columns 0 and 9 (queue_id, state_id) are read as int and throw on NULL; all the others
        /// go through Text.
        /// </summary>
        internal static Queue ReadQueue(IDataRecord r)
        {
            return new Queue
            {
                ID = r.GetInt32(0),
                PatiInfoID = Text(r, 1),
                PatiInfoName = Text(r, 2),
                DepartmentID = Text(r, 3),
                DepartmentName = Text(r, 4),
                RoomID = Text(r, 5),
                RoomName = Text(r, 6),
                DoctorID = Text(r, 7),
                DoctorName = Text(r, 8),
                StateID = r.GetInt32(9),
                PrintQueueNO = Text(r, 10),
                SerialNumber = Text(r, 11),
                RsrctypeID = Text(r, 12),
                QueueOrderType = Text(r, 13),
                CallRoomID = Text(r, 14),
                Note = Text(r, 15),
            };
        }

        /// <summary>
        /// NULL becomes null and any other value becomes its ToString form, so an integer column
        /// holding 5 comes back as "5".
        /// </summary>
        internal static string Text(IDataRecord r, int i)
        {
            return r.IsDBNull(i) ? null : r.GetValue(i).ToString();
        }

        /// <summary>
        /// All rows are read into the list before the connection closes, so map must copy values
        /// out of the record rather than keep it. No rows gives an empty list, never null.
        /// </summary>
        internal static List<T> Query<T>(string sql, Func<IDataRecord, T> map, params object[] args)
        {
            List<T> list = new List<T>();
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(map(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the number of rows the statement changed.
        /// </summary>
        internal static int Execute(string sql, params object[] args)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        internal static int ScalarInt(string sql, params object[] args)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            {
                object value = cmd.ExecuteScalar();
                // No row and a NULL first column both give 0, which callers read as a count of
                // none. Any other value goes through Convert.ToInt32, so a count(*) bigint fits as
                // long as it is within int range.
                return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
            }
        }

        private static NpgsqlConnection Open()
        {
            // The "PELDEZA" entry must exist in the configuration; when it is absent,
            // ConnectionStrings returns null and this line throws.
            NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["PELDEZA"].ConnectionString);
            conn.Open();
            return conn;
        }

        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] args)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            // args alternates name and value: args[0] is the first parameter name and args[1] its
            // value, and so on. The loop therefore expects an even count.
            for (int i = 0; i < args.Length; i += 2)
            {
                object value = args[i + 1];
                // The database type follows the value's runtime type: int maps to Integer,
                // string[] maps to a text array for "= ANY(@...)", and anything else, null
                // included, maps to Text. For example, "@rooms" with new[] {"R1","R2"} is sent as
                // a text[].
                NpgsqlDbType type = value is int ? NpgsqlDbType.Integer
                    : value is string[] ? NpgsqlDbType.Array | NpgsqlDbType.Text
                    : NpgsqlDbType.Text;
                // An empty text is treated as no value, as the forms pass "" for an unset room or doctor.
                if (value is string && (string)value == string.Empty) value = null;
                // A null value, including an empty string set to null above, is sent as DBNull so
                // that SQL sees NULL and any "=" comparison with it never matches.
                cmd.Parameters.Add(new NpgsqlParameter((string)args[i], type) { Value = value ?? DBNull.Value });
            }
            return cmd;
        }
    }
}
