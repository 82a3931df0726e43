using System;
using System.IO;

namespace A
{
	/// <summary>
	/// Stream handed to the XML writer and reader of a usage report. It passes every call on to
	/// the caller's stream, but closing it leaves that stream open, so the caller can still read
	/// what was written (UsageReport.Send takes the bytes after Save closed its writer).
	/// </summary>
	internal class XH : Stream
	{
		private readonly Stream inner;

		internal XH(Stream inner)
		{
			this.inner = inner;
		}

		public override bool CanRead { get { return inner.CanRead; } }
		public override bool CanSeek { get { return inner.CanSeek; } }
		public override bool CanWrite { get { return inner.CanWrite; } }
		public override long Length { get { return inner.Length; } }

		public override long Position
		{
			get { return inner.Position; }
			set { inner.Position = value; }
		}

		public override void Flush()
		{
			inner.Flush();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return inner.Read(buffer, offset, count);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return inner.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			inner.SetLength(value);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			inner.Write(buffer, offset, count);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				inner.Flush();
			base.Dispose(disposing);
		}
	}
}
