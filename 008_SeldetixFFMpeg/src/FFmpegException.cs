/*
 * Exception type named for FFmpeg errors, with empty, message and message-plus-inner-exception
 * constructors over ApplicationException.
 */
using System;


namespace Seldetix.FFMpeg
{


	public class FFmpegException : ApplicationException
	{
		public FFmpegException() : base()
		{
		}


		public FFmpegException(string message) : base(message)
		{
		}


		public FFmpegException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
