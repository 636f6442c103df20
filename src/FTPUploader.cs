using System;
using System.IO;
using System.Net;

namespace SOLRETIA
{
    class FTPUploader
    {
        public FTPUploader()
        {
        }


        public void Update()
        {
            msdn_ftp_upload("criteria.png");
        }

        internal void msdn_ftp_upload(string filename)
        {
            // Get the object used to communicate with the server.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://uploads.example/html/demo/" + filename);
            request.Method = WebRequestMethods.Ftp.UploadFile;

            request.Credentials = new NetworkCredential (WEBSERVER_INFO.talnerix_username, WEBSERVER_INFO.talnerix_password);
            // Copy the contents of the file to the request stream.
            byte[] fileContents = File.ReadAllBytes(filename);
            request.ContentLength = fileContents.Length;

            // The byte count must be set before the request stream is opened, and the stream must
            // be closed before the response is read, or the upload does not complete.
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(fileContents, 0, fileContents.Length);
            requestStream.Close();

            // Blocks until the server replies, and throws if the transfer fails.
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();

            Console.WriteLine("Upload File Complete, status {0}", response.StatusDescription);

            response.Close();
        }

    }

}
