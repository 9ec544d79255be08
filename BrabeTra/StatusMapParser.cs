/*
 * Downloads a status map page, passes its text to the "statusMap" parser and returns the Computer
 * objects it yields, sorted by Host. The download is tried anonymously first and retried once with
 * the given credentials only after a ProtocolError.
 */
using System;
using System.Collections.Generic;
using System.Net;
using TaldaLin.parsers;
using TaldaLin;

namespace BrabeTra
{
	public class StatusMapParser
	{
		public static IList<Computer> GetComputers(string url, string login, string password)
		{
			List<Computer> computers = new List<Computer>();
			WebClient client = new System.Net.WebClient();
			String html = null;
			try
			{
				try
				{
					html = client.DownloadString(url);
				}
				catch (WebException ex)
				{
					if (ex.Status == WebExceptionStatus.ConnectFailure)
					{
						throw ex;
					}
					else if (ex.Status == WebExceptionStatus.ProtocolError)
					{
						// A ProtocolError such as a refused login is retried once with
						// credentials; other statuses are rethrown like a refused connection.
						client.Credentials = new NetworkCredential(login, password);

						html = client.DownloadString(url);
					}
					else
					{
						throw ex;
					}
				}
			}
			catch
			{
				// Any failure, including one from the retry, reaches the caller as a single
				// Exception with message "%CantOpenUrl%"; the finally block disposes the client
				// either way.
				throw new Exception("%CantOpenUrl%");
			}
			finally
			{
				client.Dispose();
			}

			IContext context = new Context();
			context.Data = html;

			AParser parser = ParserFactory.GetInstance("statusMap");
			parser.Parse(context);

			// The parser leaves a List<object> in context.Object; items that are not Computer fail
			// the cast and are skipped.
			List<object> list = (List<object>)context.Object;
			foreach (Object obj in list)
			{
				try
				{
					computers.Add((Computer)obj);
				}
				catch (Exception)
				{
				}
			}
			
			computers.Sort(new Computer.Comparer());
			
			return computers;
		}
	}
}
