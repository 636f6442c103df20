using System;
using System.Diagnostics;

namespace SOLRETIA
{
  internal class FTPUpload
  {
    private long offset = 0;
    private string filename;
    private Stopwatch timer;

    /// <summary>
    /// Turns true once upload_thread_startup has uploaded the file.
    /// </summary>
    public volatile bool boolean_semaphore = false;

    public FTPUpload(string filename)
    {
      this.filename = filename;
    }

    public void Update()
    {
    }

    public void upload_thread_startup()
    {
      msdn_ftp_upload();
      boolean_semaphore = true;
    }

    private void msdn_ftp_upload()
    {
      new FTPUploader().msdn_ftp_upload(filename);
    }
  }

  /// <summary>
  /// The upload server's login, read from the settings (environment), never stored here.
  /// </summary>
  internal static class WEBSERVER_INFO
  {
    public static string talnerix_username { get { return Environment.GetEnvironmentVariable("SOLRETIA_FTP_USERNAME"); } }
    public static string talnerix_password { get { return Environment.GetEnvironmentVariable("SOLRETIA_FTP_PASSWORD"); } }
  }
}
