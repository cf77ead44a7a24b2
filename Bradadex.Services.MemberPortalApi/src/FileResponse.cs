using System;
using System.IO;
using System.Net.Http;

namespace Bradadex.Services.MemberPortalApi
{
	/// <summary>
	/// File answer of an operation (a PDF, a document): the open content stream with the response it
	/// belongs to; disposing it closes both.
	/// </summary>
	public class FileResponse : IDisposable
	{
		private readonly HttpResponseMessage _response;

		public FileResponse(int statusCode, Stream stream, HttpResponseMessage response)
		{
			StatusCode = statusCode;
			Stream = stream;
			_response = response;
		}

		public int StatusCode { get; }

		public Stream Stream { get; }

		/// <summary>
		/// Media type of the content, e.g. application/pdf.
		/// </summary>
		public string ContentType => _response?.Content.Headers.ContentType?.MediaType;

		public void Dispose()
		{
			Stream?.Dispose();
			_response?.Dispose();
		}
	}
}
