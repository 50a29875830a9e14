// Stand-in for the queue system's call server behind the SOAP service PELDEZACallService, and for
// the hospital web service that SelfBFL.GetWebService tells of each check-in. It listens on
// 127.0.0.1 (setting Prefix), applies each DoCall(callJsonStr) to the queue in PostgreSQL, and
// appends each web service request to the device folder's file "his_webservice.log".
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml.Linq;
using Npgsql;
using NORTATRO.PELDEZA.Model.Call;

namespace NORTATRO.PELDEZA.Stubs.CallServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["Prefix"]);
            listener.Start();
            Console.WriteLine("call server listening on " + ConfigurationManager.AppSettings["Prefix"]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            string answer;
            if (context.Request.Url.AbsolutePath.EndsWith("/HisWebService"))
            {
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " checked in " + context.Request.QueryString["PatiInfoID"];
                File.AppendAllText(DeviceFolder.File("his_webservice.log"), line + Environment.NewLine);
                Console.WriteLine(line);
                context.Response.ContentType = "text/plain; charset=utf-8";
                answer = "OK";
            }
            else
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string json = XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "callJsonStr").Value;
                CallJson call = (CallJson)new DataContractJsonSerializer(typeof(CallJson)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
                int changed = Apply(call);
                Console.WriteLine("DoCall " + json + " -> " + changed + " row(s)");
                context.Response.ContentType = "text/xml; charset=utf-8";
                answer = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><DoCallResponse xmlns=\"http://tempuri.org/\"><DoCallResult>"
                    + changed + "</DoCallResult></DoCallResponse></s:Body></s:Envelope>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Applies one pad action to today's queue of the room's department; returns the rows changed.</summary>
        private static int Apply(CallJson call)
        {
            string sql;
            switch (call.BtnState)
            {
                case "Call":
                    // the room's first waiting patient (dedicated mode: the room's or doctor's own) is called in
                    sql = "UPDATE queue SET state_id = 5, call_room_id = @room WHERE queue_id = (SELECT q.queue_id FROM queue q JOIN room r ON r.room_id = @room "
                        + "WHERE q.queue_date = current_date AND q.state_id = 1 AND q.department_id = r.department_id AND (@model <> 2 OR q.room_id = @room OR q.doctor_id = @doctor) "
                        + "ORDER BY q.queue_order, q.queue_id LIMIT 1)";
                    break;
                case "Pass":
                    sql = "UPDATE queue SET state_id = 2 WHERE queue_date = current_date AND state_id = 5 AND call_room_id = @room";
                    break;
                case "TreatmentEnd":
                    sql = "UPDATE queue SET state_id = 6 WHERE queue_date = current_date AND state_id = 5 AND call_room_id = @room";
                    break;
                case "SignOut":
                    sql = "DELETE FROM room_doctor WHERE room_id = @room";
                    break;
                default:
                    // CallAgain and BeginTreatment leave the queue as it is
                    return 0;
            }
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["PELDEZA"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("room", (object)call.RoomId ?? DBNull.Value);
                cmd.Parameters.AddWithValue("doctor", call.DoctorId ?? string.Empty);
                cmd.Parameters.AddWithValue("model", call.ModelId);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
