// Stand-in for the urban design street database server (not the real service): answers the street search
// that NorroDor's "Urban Design Database" panel posts, from the streets in streets.json. See README.md.
// Usage: mono StreetDatabase.exe <port> [streets.json]   (listens on http://127.0.0.1:<port>/)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StreetDatabase
{
	public class Street
	{
		public string name = "";
		public double width;
		public string databasePageLink = "";
		public string city = "";
		public string country = "";
	}

	public static class Program
	{
		const string searchPath = "/api/api/street/search/";
		const int maxResults = 10;

		public static void Main(string[] args)
		{
			int port = int.Parse(args[0]);
			string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "streets.json");
			List<Street> streets = JsonConvert.DeserializeObject<List<Street>>(File.ReadAllText(dataFile));

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("Street database stand-in listening on http://127.0.0.1:" + port + searchPath);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				int status = 200;
				string body;
				try
				{
					body = Answer(context.Request, streets, out status);
				}
				catch (Exception ex)
				{
					status = 400;
					body = ex.Message;
				}
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				context.Response.StatusCode = status;
				context.Response.ContentType = status == 200 ? "application/json" : "text/plain";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		// The streets nearest the asked width, nearest first.
		static string Answer(HttpListenerRequest request, List<Street> streets, out int status)
		{
			status = 404;
			if (request.HttpMethod != "POST" || request.Url.AbsolutePath != searchPath)
				return "Not found";

			string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
			double width = JObject.Parse(text).Value<double>("width");
			status = 200;
			return JsonConvert.SerializeObject(streets.OrderBy(s => Math.Abs(s.width - width)).Take(maxResults).ToList());
		}
	}
}
