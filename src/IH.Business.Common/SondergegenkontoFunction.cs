/*
 * Common part of the six Sondergegenkonto services: one list of special counter-accounts that is
 * kept in an XML file in the client's data folder (Konfig.Datapath). The file is read once, when
 * the service is built; a missing file gives an empty list. Sondergegenkonten is always the same
 * List object, because other services and the client keep a reference to it and see the changes
 * FormGegenkonten makes. SaveData writes the current list, an empty one included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public abstract class SondergegenkontoFunction<T>
	{
		private readonly string dateiPfad;

		private readonly List<T> sondergegenkonten = new List<T>();

		protected SondergegenkontoFunction(string datapath, string dateiName)
		{
			dateiPfad = Path.Combine(datapath, dateiName);
			if (File.Exists(dateiPfad))
			{
				var xs = new XmlSerializer(typeof(List<T>));
				using (var reader = new StreamReader(dateiPfad))
				{
					sondergegenkonten.AddRange((List<T>)xs.Deserialize(reader));
				}
			}
		}

		/// <summary>
		/// The live list; loading and saving never replace it.
		/// </summary>
		public List<T> Sondergegenkonten
		{
			get { return sondergegenkonten; }
		}

		/// <summary>
		/// The service of the data folder from services; made with neu when there is none yet.
		/// </summary>
		protected static S GetService<S>(Dictionary<string, S> services, string datapath, Func<string, S> neu)
		{
			S service;
			if (!services.TryGetValue(datapath, out service))
			{
				service = neu(datapath);
				services.Add(datapath, service);
			}
			return service;
		}

		public void SaveData()
		{
			var xs = new XmlSerializer(typeof(List<T>));
			using (var writer = new StreamWriter(dateiPfad))
			{
				xs.Serialize(writer, sondergegenkonten);
			}
		}
	}
}
