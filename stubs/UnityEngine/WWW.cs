// Stand-in for the engine's (UnityEngine) WWW and WWWForm: a real HTTP request through .NET's HTTP
// client (which honours the standard http_proxy setting), GET, or POST of the form's fields,
// finishing in the background so that "yield return www" waits for it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW : IDisposable
	{
		volatile bool done;
		byte[] body = new byte[0];
		string failure;
		Texture2D picture;

		public string url { get; private set; }
		public bool isDone { get { return done; } }
		// Null on success; the status line for an answer outside 2xx; the failure text when nothing answers.
		public string error { get { return failure; } }
		public byte[] bytes { get { return body; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(body); } }

		public WWW(string url) : this(url, (WWWForm)null) { }

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			Task.Run(async () =>
			{
				try
				{
					using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
					using (HttpResponseMessage answer = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields)))
					{
						body = await answer.Content.ReadAsByteArrayAsync();
						if (!answer.IsSuccessStatusCode) failure = (int)answer.StatusCode + " " + answer.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					failure = e.InnerException != null ? e.InnerException.Message : e.Message;
				}
				done = true;
			});
		}

		// The downloaded picture; its size is read from the PNG header (other formats give 8 by 8, as
		// the engine gives for a picture it can't read).
		public Texture2D texture
		{
			get
			{
				if (picture != null) return picture;
				byte[] b = body;
				bool png = b.Length >= 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G';
				picture = png ? new Texture2D(BigEndian(b, 16), BigEndian(b, 20)) : new Texture2D(8, 8);
				picture.name = url;
				return picture;
			}
		}

		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }

		public void Dispose() { }
	}
}
