// Stands in for edtFTPnet (EnterpriseDT.Net.Ftp), the FTP client FrmSincronizza uses: the members it
// calls, handing the work on to NuGet FluentFTP.
using System;
using System.IO;
using System.Linq;
using FluentFTP;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPConnectMode { ACTIVE, PASV }

    public enum FTPTransferType { ASCII, BINARY }

    public class BytesTransferredEventArgs : EventArgs
    {
        public BytesTransferredEventArgs(string remoteFile, long byteCount)
        {
            RemoteFile = remoteFile;
            ByteCount = byteCount;
        }
        public string RemoteFile { get; }
        public long ByteCount { get; }
    }

    public delegate void BytesTransferredHandler(object sender, BytesTransferredEventArgs e);

    public class FTPFile
    {
        public string Name { get; set; }
        public bool Dir { get; set; }
        public long Size { get; set; }
    }

    /// <summary>
    /// Connect only names the server; Login opens the session (FluentFTP connects and logs in at
    /// once). Passive mode by default, as edtFTPnet.
    /// </summary>
    public class FTPClient
    {
        readonly FtpClient client = new FtpClient();

        public event BytesTransferredHandler BytesTransferred;

        public FTPClient()
        {
            ConnectMode = FTPConnectMode.PASV;
        }

        public string RemoteHost { get { return client.Host; } set { client.Host = value; } }

        // FluentFTP closes the data stream after each transfer anyway.
        public bool CloseStreamsAfterTransfer { get; set; }

        public FTPConnectMode ConnectMode
        {
            get { return client.Config.DataConnectionType == FtpDataConnectionType.PORT ? FTPConnectMode.ACTIVE : FTPConnectMode.PASV; }
            set { client.Config.DataConnectionType = value == FTPConnectMode.ACTIVE ? FtpDataConnectionType.PORT : FtpDataConnectionType.PASV; }
        }

        public FTPTransferType TransferType
        {
            get { return client.Config.DownloadDataType == FtpDataType.ASCII ? FTPTransferType.ASCII : FTPTransferType.BINARY; }
            set { client.Config.DownloadDataType = client.Config.UploadDataType = value == FTPTransferType.ASCII ? FtpDataType.ASCII : FtpDataType.Binary; }
        }

        public bool IsConnected { get { return client.IsConnected; } }

        public void Connect()
        {
            if (string.IsNullOrEmpty(RemoteHost))
                throw new InvalidOperationException("RemoteHost not set");
        }

        public void Login(string user, string password)
        {
            client.Credentials = new System.Net.NetworkCredential(user, password);
            client.Connect();
        }

        public void ChDir(string dir) { client.SetWorkingDirectory(dir); }

        public void MkDir(string dir)
        {
            if (client.DirectoryExists(dir))
                throw new IOException("Directory exists: " + dir);
            client.CreateDirectory(dir);
        }

        public string[] Dir() { return client.GetListing().Select(i => i.Name).ToArray(); }

        public FTPFile[] DirDetails()
        {
            return client.GetListing().Select(i => new FTPFile { Name = i.Name, Dir = i.Type == FtpObjectType.Directory, Size = i.Size }).ToArray();
        }

        public long Size(string remoteFile) { return client.GetFileSize(remoteFile); }

        public void Get(string localPath, string remoteFile)
        {
            if (client.DownloadFile(localPath, remoteFile, FtpLocalExists.Overwrite, FtpVerify.None, Avanzamento(remoteFile)) != FtpStatus.Success)
                throw new IOException("Download failed: " + remoteFile);
        }

        public void Put(string localPath, string remoteFile)
        {
            if (client.UploadFile(localPath, remoteFile, FtpRemoteExists.Overwrite, false, FtpVerify.None, Avanzamento(remoteFile)) != FtpStatus.Success)
                throw new IOException("Upload failed: " + remoteFile);
        }

        public void Put(byte[] bytes, string remoteFile)
        {
            if (client.UploadBytes(bytes, remoteFile, FtpRemoteExists.Overwrite, false, Avanzamento(remoteFile)) != FtpStatus.Success)
                throw new IOException("Upload failed: " + remoteFile);
        }

        public void Rename(string from, string to) { client.Rename(from, to); }

        public void Delete(string remoteFile) { client.DeleteFile(remoteFile); }

        public void Quit() { client.Disconnect(); }

        Action<FtpProgress> Avanzamento(string remoteFile)
        {
            return p => BytesTransferred?.Invoke(this, new BytesTransferredEventArgs(remoteFile, p.TransferredBytes));
        }
    }
}
