/*
 * Downloads a version index and reads it as a run of four-digit numbers. For each number it
 * requests the matching installer and records the server timestamp and size as a WebFileInfo.
 */
using System;
using System.Collections;
using System.Net;

namespace Ralnetec.ZALBEVIO
{
	public class WebFileInfo
	{
		public readonly int Version;
		public readonly string Name;
		public readonly DateTime LastModified;
		public readonly long Length;

		public WebFileInfo(int version, DateTime lastModified, long length)
		{
			Version = version;
			// The version is zero-padded to four digits, so version 7 gives "ZALBEVIO_0007.exe".
			Name = String.Format("ZALBEVIO_{0:D4}.exe", version);
			LastModified = lastModified;
			Length = length;
		}

		public override string ToString()
		{
			return this.Name;
		}
	}


	public class WebFileInfoCollection : IEnumerable
	{
		protected ArrayList _list;

		public readonly string PhpFileName;

		public WebFileInfoCollection(string phpFileName)
		{
			_list = new ArrayList();
			PhpFileName = phpFileName;
		}

		public void Fill()
		{
			// Sets the protocol for the whole process, not just these requests.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			var request = (HttpWebRequest)WebRequest.Create(PhpFileName);
			request.Timeout = 5000;
			var response = (HttpWebResponse)request.GetResponse();
			var sr = new System.IO.StreamReader(response.GetResponseStream());
			var text = sr.ReadToEnd();
			response.Close();

			// Cleared only after the index arrives, so a failed index request keeps the old
			// entries, while a failure inside the loop leaves a partial list.
			_list.Clear();

			// The text is read as fixed four-character fields, so "00070012" gives versions 7 and
			// 12; a shorter tail is dropped, and a field int.Parse cannot read makes it throw.
			var count = text.Length / 4;
			for (int i = 0; i < count; i++)
			{
				var s = text.Substring(i * 4, 4);
				var version = int.Parse(s);

				var url = String.Format("https://download.ralnetec-ag.de/ZALBEVIO/ZALBEVIO_{0:D4}.exe", version);

				request = (HttpWebRequest)WebRequest.Create(url);
				request.Timeout = 5000;
				response = (HttpWebResponse)request.GetResponse();
				_list.Add(new WebFileInfo(version, response.LastModified, response.ContentLength));

				response.Close();
			}
		}

		public int Count
		{
			get { return _list.Count; }
		}

		public WebFileInfo this[int index]
		{
			get { return (WebFileInfo)_list[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public override string ToString()
		{
			return String.Format("Count={0}", _list.Count);
		}
	}
}
