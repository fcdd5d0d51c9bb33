// Stand-in for the registration web server, for this machine only. It serves the settings
// file values.cod and the ProductRegistrations web service (RegisterProduct, RegisterPCInfo)
// on 127.0.0.1, and records every service call as one line in a file.
// Usage: mono RegistrationServer.exe PORT SETTINGS.xml CALLS.txt
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

class RegistrationServer
{
	const string ServiceNamespace = "http://www.vendor.example/supportservice/";
	const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

	static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("Registration server on 127.0.0.1:" + args[0]);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			try
			{
				Serve(context, args[1], args[2]);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				context.Response.StatusCode = 500;
			}
			context.Response.Close();
		}
	}

	static void Serve(HttpListenerContext context, string settingsFile, string callsFile)
	{
		HttpListenerRequest request = context.Request;
		HttpListenerResponse response = context.Response;
		if (request.HttpMethod == "GET" && request.Url.AbsolutePath.EndsWith("/values.cod"))
		{
			// The file's format: the XML encrypted with the framework's default symmetric
			// algorithm, 16 zero bytes as Key and IV.
			SymmetricAlgorithm algorithm = SymmetricAlgorithm.Create();
			algorithm.Key = new byte[16];
			algorithm.IV = new byte[16];
			byte[] plain = File.ReadAllBytes(settingsFile);
			byte[] encrypted = algorithm.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
			response.ContentType = "application/octet-stream";
			response.OutputStream.Write(encrypted, 0, encrypted.Length);
			return;
		}
		string action = (request.Headers["SOAPAction"] ?? "").Trim('"');
		if (request.HttpMethod != "POST" || !action.StartsWith(ServiceNamespace))
		{
			response.StatusCode = 404;
			return;
		}
		string method = action.Substring(ServiceNamespace.Length);
		XmlDocument call = new XmlDocument();
		call.Load(request.InputStream);
		XmlNamespaceManager names = new XmlNamespaceManager(call.NameTable);
		names.AddNamespace("soap", SoapNamespace);
		names.AddNamespace("s", ServiceNamespace);
		XmlNode body = call.SelectSingleNode("/soap:Envelope/soap:Body/s:" + method, names);
		if (body == null || (method != "RegisterProduct" && method != "RegisterPCInfo"))
		{
			response.StatusCode = 404;
			return;
		}
		StringBuilder line = new StringBuilder(method);
		foreach (XmlNode field in body.ChildNodes)
		{
			line.Append('\t').Append(field.LocalName).Append('=').Append(field.InnerText.Replace('\n', ' '));
		}
		File.AppendAllText(callsFile, line + "\n");
		// The result is the call's number among all calls recorded so far.
		string result = File.ReadAllLines(callsFile).Length.ToString();
		string answer = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
			+ "<soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>"
			+ "<" + method + "Response xmlns=\"" + ServiceNamespace + "\"><" + method + "Result>" + result
			+ "</" + method + "Result></" + method + "Response></soap:Body></soap:Envelope>";
		byte[] bytes = Encoding.UTF8.GetBytes(answer);
		response.ContentType = "text/xml; charset=utf-8";
		response.OutputStream.Write(bytes, 0, bytes.Length);
	}
}
