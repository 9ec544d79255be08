/*
 * Fetches a status page, runs the "status" parser over its text and returns the resulting Computer
 * objects ordered by Host. Credentials are used only on a second attempt after a ProtocolError.
 */
using System;
using System.Collections.Generic;
using System.Net;
using TaldaLin;
using TaldaLin.parsers;

namespace BrabeTra
{
	public class StatusParser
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
						// One retry with credentials after a ProtocolError; other errors are
						// rethrown like a refused connection.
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
				// Every failure, including the retried download, is replaced by one Exception with
				// message "%CantOpenUrl%"; the client is still disposed.
				throw new Exception("%CantOpenUrl%");
			}
			finally
			{
				client.Dispose();
			}

			IContext context = new Context();
			context.Data = html;

			AParser parser = ParserFactory.GetInstance("status");
			parser.Parse(context);

			// Items in the parser's List<object> that are not Computer are dropped by the caught
			// cast.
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

			// Sorting uses Computer.Comparer, so a null Host sorts first.
			computers.Sort(new Computer.Comparer());

			return computers;
		}
	}
}
