using App.Upgrade.Files;
using Renrafen.ApiClient.Upgrade;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;

namespace FileDownload
{
  internal class SegmentedDownloader : UpgradeFileLocator
  {
    private string appFolder = null;
    protected long BytesDone = 0;
    protected long TotalSize = 0;
    private bool canRetry = true;
    private int partCount = 0;
    private Dictionary<int, SegmentedDownloader.FileSegment> finishedParts = new Dictionary<int, SegmentedDownloader.FileSegment>();
    private bool isDownloading = false;
    private int runningParts = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SegmentedDownloader(string folder)
    {
      appFolder = folder;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public long DownloadedBytes()
    {
      return BytesDone;
    }

    [SpecialName]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public long FileSize()
    {
      return TotalSize;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string CombineUrl(string path, string baseUrl)
    {
      if (string.IsNullOrEmpty(baseUrl))
        throw new ArgumentNullException("url",  "url空");
      else if (!string.IsNullOrEmpty(path))
        return baseUrl.TrimEnd(new char[1]{'/'}) + "/" + path.TrimStart(new char[1]{'/'});
      else
        return baseUrl;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DownloadInParts(FileBean file, string url)
    {
      finishedParts.Clear();
      if (file.Size % 204800L < 10240L)
        partCount = (int) (file.Size / 204800L);
      else
        partCount = (int) (file.Size / 204800L) + 1;
      if (partCount <= 0)
        partCount = 1;
      int from = 0;
      int to = 0;
      BytesDone = 0L;
      runningParts = 0;
      isDownloading = true;
      for (int index = 0; index < partCount; ++index)
      {
        from = index * 204800;
        if (file.Size >= from + 204800 + 10240)
          to = from + 204800 - 1;
        else
          to = (int) file.Size - 1;
        for (; runningParts > 3 && finishedParts.Count != partCount && isDownloading; Thread.Sleep(1000))
        {
        }
        Interlocked.Increment(ref runningParts);
        SegmentedDownloader.PartDownloadHandler handler = new PartDownloadHandler(DownloadPart);
        handler.BeginInvoke(file, url, from, to, index + 1, true, new AsyncCallback(OnPartDownloaded), handler);
      }
      while (finishedParts.Count != partCount && isDownloading)
        Thread.Sleep(1000);
      bool flag = false;
      if (finishedParts.Count != partCount)
        flag = true;
      else if (!MergeParts(file, finishedParts, partCount))
        flag = true;
      if (!flag)
        return;
      DownloadWhole(file, url);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool MergeParts(FileBean file, Dictionary<int, FileSegment> parts, int count)
    {
      if (file == null || parts == null || (count != parts.Count || parts.Count <= 0))
        return false;
      byte[] buffer = new byte[(int) file.Size];
      FileSegment segment = null;
      for (int index = 1; index <= count; ++index)
      {
        if (!parts.ContainsKey(index))
          return false;
        segment = parts[index];
        if (segment.Data() == null)
          return false;
        if (segment.RangeStart() < 0 || segment.RangeStart() >= segment.RangeEnd() || segment.RangeStart() >= buffer.Length)
          return false;
        if (segment.RangeEnd() < 0 || segment.RangeEnd() >= buffer.Length)
          return false;
        int offset = 0;
        for (int position = segment.RangeStart(); position <= segment.RangeEnd(); ++position)
        {
          offset = position - segment.RangeStart();
          if (offset < 0 || offset >= segment.Data().Length)
            return false;
          buffer[position] = segment.Data()[offset];
        }
      }
      return VerifyAndSave(buffer, file);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private FileSegment DownloadPart(FileBean file, string url, int from, int to, int partIndex, bool firstExc)
    {
      FileSegment segment = null;
      byte[] data = null;
      try
      {
        data = DownloadRange(url, from, to);
        segment = new FileSegment(partIndex, from, to, data, file);
      }
      catch (Exception ex)
      {
        try
        {
          Log.WriteLog(ex);
          if (firstExc)
            segment = DownloadPart(file, url, from, to, partIndex, false);
          else
            segment = null;
        }
        catch (Exception ex2)
        {
          try
          {
            Log.WriteLog(ex2);
          }
          catch
          {
          }
          segment = null;
        }
      }
      finally
      {
        if (segment == null)
          segment = new FileSegment(partIndex, from, to, null, file);
      }
      return segment;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnPartDownloaded(IAsyncResult result)
    {
      try
      {
        PartDownloadHandler asyncState = (PartDownloadHandler) result.AsyncState;
        FileSegment segment = asyncState.EndInvoke(result);
        if (segment == null)
        {
          isDownloading = false;
        }
        else
        {
          lock (finishedParts)
            finishedParts[segment.PartIndex()] = segment;
          if (finishedParts.Count == partCount)
            isDownloading = false;
        }
      }
      catch (Exception ex)
      {
        try
        {
          Log.WriteLog(ex);
        }
        catch
        {
        }
      }
      Interlocked.Decrement(ref runningParts);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private byte[] DownloadRange(string url, int from, int to)
    {
      HttpWebRequest httpWebRequest = null;
      HttpWebResponse httpWebResponse = null;
      Stream stream = null;
      try
      {
        httpWebRequest = (HttpWebRequest) WebRequest.Create(url);
        httpWebRequest.Timeout = 20000;
        httpWebRequest.ReadWriteTimeout = 60000;
        httpWebRequest.UserAgent = "TeldaNiaSdk";
        httpWebRequest.KeepAlive = false;
        httpWebRequest.AddRange(from, to);
        httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse();
        stream = httpWebResponse.GetResponseStream();
        int num1 = 0;
        byte[] buffer = new byte[to - from + 1];
        int num2;
        for (; num1 < buffer.Length; num1 = num1 + num2)
        {
          if (buffer.Length - num1 > 1024)
            num2 = stream.Read(buffer, num1, 1024);
          else
            num2 = stream.Read(buffer, num1, buffer.Length - num1);
          if (num2 <= 0)
            throw new EndOfStreamException();
          this.BytesDone += (long) num2;
        }
        return buffer;
      }
      catch (Exception ex)
      {
        Log.WriteLog(ex);
      }
      finally
      {
        if (stream != null)
        {
          stream.Close();
          stream.Dispose();
          stream = null;
        }
        if (httpWebResponse != null)
        {
          httpWebResponse.Close();
          httpWebResponse = null;
        }
        if (httpWebRequest != null)
          httpWebRequest.Abort();
      }
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DownloadWhole(FileBean file, string url)
    {
      bool flag = false;
      HttpWebRequest httpWebRequest = null;
      HttpWebResponse httpWebResponse = null;
      Stream stream = null;
      try
      {
        httpWebRequest = (HttpWebRequest) WebRequest.Create(url);
        httpWebRequest.Timeout = 20000;
        httpWebRequest.ReadWriteTimeout = 120000;
        httpWebRequest.UserAgent = "TeldaNiaSdk";
        httpWebRequest.KeepAlive = false;
        httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse();
        stream = httpWebResponse.GetResponseStream();
        string str = CreateTempFile(file.UuidName);
        int num1 = 0;
        byte[] buffer = new byte[(int) file.Size];
        int num2;
        for (; num1 < buffer.Length; num1 = num1 + num2)
        {
          if (buffer.Length - num1 > 1024)
            num2 = stream.Read(buffer, num1, 1024);
          else
            num2 = stream.Read(buffer, num1, buffer.Length - num1);
          if (num2 <= 0)
            throw new EndOfStreamException();
          this.BytesDone = (long) (num1 + num2);
        }
        if (!VerifyAndSave(buffer, file))
          throw new Exception("文件下载不合法");
      }
      catch (Exception ex)
      {
        flag = true;
        Log.WriteLog(ex);
        if (!canRetry)
          throw ex;
      }
      finally
      {
        if (stream != null)
        {
          stream.Close();
          stream.Dispose();
          stream = null;
        }
        if (httpWebResponse != null)
        {
          httpWebResponse.Close();
          httpWebResponse = null;
        }
        if (httpWebRequest != null)
          httpWebRequest.Abort();
      }
      if (!canRetry || !flag)
        return;
      canRetry = false;
      DownloadWhole(file, url);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Download(FileBean file, string baseUrl)
    {
      if (file == null || string.IsNullOrEmpty(file.FilePath))
        return;
      ResetProgress(file);
      string url = CombineUrl(file.FilePath, baseUrl);
      if (file.Size > 204800L)
        DownloadInParts(file, url);
      else
        DownloadWhole(file, url);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ResetProgress(FileBean file)
    {
      BytesDone = 0L;
      TotalSize = file.Size;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool VerifyAndSave(byte[] data, FileBean file)
    {
      if (data == null || data.Length <= 0 || file == null)
        return false;
      string path = CreateTempFile(file.UuidName);
      if (file.Md5 != MD5Crypt.Encrypt(data))
        return false;
      try
      {
        using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate))
        {
          fileStream.Write(data, 0, data.Length);
          fileStream.Close();
        }
        return true;
      }
      catch (Exception ex)
      {
        Log.WriteLog(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string CreateTempFile(string fileName)
    {
      string path = Path.Combine(BuildAppPath(appFolder), "Temp");
      if (!Directory.Exists(path))
        Directory.CreateDirectory(path);
      string str = Path.Combine(path, fileName);
      if (System.IO.File.Exists(str))
        System.IO.File.Delete(str);
      using (FileStream fileStream = System.IO.File.Create(str))
        fileStream.Close();
      return str;
    }

    private class FileSegment
    {
      private FileBean file;
      private byte[] data;
      private int partIndex;
      private int rangeStart;
      private int rangeEnd;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public FileSegment(int index, int start, int end, byte[] bytes, FileBean fileBean)
      {
        SetPartIndex(index);
        SetData(bytes);
        SetRangeStart(start);
        SetRangeEnd(end);
        SetFileInfo(fileBean);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [SpecialName]
      public FileBean FileInfo()
      {
        return file;
      }

      [SpecialName]
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void SetFileInfo(FileBean value)
      {
        file = value;
      }

      [SpecialName]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public byte[] Data()
      {
        return data;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [SpecialName]
      private void SetData(byte[] value)
      {
        data = value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [SpecialName]
      public int PartIndex()
      {
        return partIndex;
      }

      [SpecialName]
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void SetPartIndex(int value)
      {
        partIndex = value;
      }

      [SpecialName]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int RangeStart()
      {
        return rangeStart;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [SpecialName]
      private void SetRangeStart(int value)
      {
        rangeStart = value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [SpecialName]
      public int RangeEnd()
      {
        return rangeEnd;
      }

      [SpecialName]
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void SetRangeEnd(int value)
      {
        rangeEnd = value;
      }
    }

    private delegate SegmentedDownloader.FileSegment PartDownloadHandler(FileBean file, string url, int from, int to, int partIndex, bool firstExc);
  }
}
