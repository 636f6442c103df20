using System.Diagnostics;

namespace SOLRETIA
{
  internal class FTPUpload
  {
    private long offset = 0;
    private string filename;
    private Stopwatch timer;
    
    public FTPUpload(string filename)
    {
    }

    public void Update()
    {
    }

    private void msdn_ftp_upload()
    {
    }
  }
}
