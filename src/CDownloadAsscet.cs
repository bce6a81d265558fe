/*
 * Downloads one file over HTTP into a local folder using BestHTTP streaming, appending each
 * received fragment and resuming from the bytes already on disk. FileDownload first calls
 * FileChack to measure any partial file, then sends a request with a Range header starting at that
 * size. The callback writes fragments through ProcessFragments, which advances FileSize and the
 * progress ratio FileSize / MaxSize. The request field doubles as the busy flag: it is cleared
 * when streaming ends or the request fails, after which another FileDownload call resumes.
 * ChangeStream and CloseFile load a finished file into memory and release it.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using BestHTTP;
using Common;

public class CDownloadAsscet : IDisposable
{
    public HTTPRequest request;
    public MemoryStream MemStrame;

    public int MaxSize;
    public int FileSize;

    //위치
    private string SaveFilePath = string.Empty;
    //다운로드 조각 크기
    private int MemChackSize = 1024 * 256;

    /// <summary>
    /// Progress from 0 to 1. FileChack sets it when the file is already complete; otherwise each
    /// fragment write updates it.
    /// </summary>
    private float MemProgressValue;

    public float GetProgressValue
    {
        get
        {
            return MemProgressValue;
        }
    }

    public void Dispose()
    {
        Distory();
    }

    public void Distory()
    {
        if (request != null)
        {     
            // CompareTo gives -1 only for states declared before Finished, that is, a request
            // still in progress. The handlers are removed before Abort so that the abort does not
            // reach the callback.
            if (request.State.CompareTo(HTTPRequestStates.Finished).Equals(-1))
            {
                request.OnProgress = null;
                request.Callback = null;
                request.Abort();
            }
        }
        CloseFile();
    }

    /// <summary>
    /// 파일체크 함수
    /// </summary>
    /// <param name="savePath_"></param>
    /// <param name="FileName_"></param>
    /// <param name="byte_"></param>
    private void FileChack(string savePath_, string FileName_, long byte_)
    {
        if (File.Exists(savePath_ + FileName_))
        {
            // The file length is read only while FileSize is 0, so a later call keeps the size
            // counted by fragment writes. File.OpenWrite does not truncate, so the partial data
            // survives.
            if (FileSize == 0)
            {
                FileStream stream1 = File.OpenWrite(savePath_ + FileName_);
                FileSize = (int)stream1.Length;
                MaxSize = (int)byte_;
                stream1.Dispose();
                stream1.Close();
            }

            // Example: with byte_ = 1000 and 1000 bytes on disk the difference is 0, so progress
            // becomes 1 and FileDownload returns without sending.
            if(MaxSize - FileSize <= 0)
            {
                MemProgressValue = 1.0f; 
                return;
            }
        }
        else
        {
            FileSize = 0;
        }
    }

    public void FileDownload(string savePath_, string FileName_, long byte_)
    {
        if (!Directory.Exists(savePath_))
        {
            Directory.CreateDirectory(savePath_);
        }

        // A non-null request means a download is running, so repeat calls do nothing until the
        // callback clears it.
        if (request == null)
        {
            FileChack(savePath_, FileName_, byte_);
            if (MemProgressValue == 1.0f) return;

            request = new HTTPRequest(new System.Uri(CAssetbundleUtil.GetPath() + FileName_), (req, resp) =>
            {
                switch (req.State)
                {
                    case HTTPRequestStates.Processing:
                        CSingleton<CPopupManager>.GetInst.ClosePopup();
                        if (MaxSize == 0)
                            MaxSize = int.Parse(resp.GetFirstHeaderValue("content-length"));
                        ProcessFragments(savePath_, resp.GetStreamedFragments(), FileName_);
                        break;

                    // The request finished without any problem.
                    case HTTPRequestStates.Finished:
                        CSingleton<CPopupManager>.GetInst.ClosePopup();
                        if (resp.IsSuccess)
                        {
                            ProcessFragments(savePath_, resp.GetStreamedFragments(), FileName_);
 
                            // The field is cleared only after the last fragment, so FileDownload
                            // cannot start a second request mid-stream.
                            if (resp.IsStreamingFinished)
                            {
                                request = null;

                            }
                        }
                        else
                        {
                            Debug.LogWarning(string.Format("Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}",
                                                            resp.StatusCode,
                                                            resp.Message,
                                                            resp.DataAsText));
                            request = null;
                        }
                        break;

                    // Error and both timeouts clear the request and show the same popup built from
                    // strings 1446 to 1448. The partial file stays on disk, so a later call
                    // resumes from it.
                    case HTTPRequestStates.Error:
                        request = null;
                        CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1446),
                                                    CSingleton<CStringManager>.GetInst.GetString(1447), CSingleton<CStringManager>.GetInst.GetString(1448));
                        break;

                    case HTTPRequestStates.Aborted:
                        request = null;
                        CSingleton<CPopupManager>.GetInst.ClosePopup();
                        break;
                    case HTTPRequestStates.ConnectionTimedOut:
                        CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1446),
                                                    CSingleton<CStringManager>.GetInst.GetString(1447), CSingleton<CStringManager>.GetInst.GetString(1448));
                        request = null;
                        break;
                    case HTTPRequestStates.TimedOut:
                        request = null;
                        CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1446),
                                                    CSingleton<CStringManager>.GetInst.GetString(1447), CSingleton<CStringManager>.GetInst.GetString(1448));
                        break;
                    default:
                        request = null;
                        break;
                }
            });

            if (FileSize != 0)
            {
                // Asks the server for the bytes from FileSize onward, so bytes already saved are
                // not downloaded again.
                request.SetRangeHeader(FileSize);
            }

            request.DisableCache = true;
            request.UseStreaming = true;
            request.StreamFragmentSize = MemChackSize;

            request.Send();
        }
    }

    private void ProcessFragments( string savePath_,  List<byte[]> fragments, string FileName_)
    {
        // Fragments are appended in arrival order, and FileMode.Append creates the file if it is
        // missing.
        if (fragments != null && fragments.Count > 0)
        {
            using (FileStream fs = new FileStream(savePath_ + FileName_, FileMode.Append))
            {
                for (int i = 0; i < fragments.Count;++i)
                {
                    fs.Write(fragments[i], 0, fragments[i].Length);
                    FileSize += fragments[i].Length;
                }
              
                // Example: 262144 bytes written of a MaxSize of 1048576 gives 0.25.
                MemProgressValue = (float)FileSize / MaxSize;
            }
        }
    }

    /// <summary>
    /// 파일을 메모리 스트림으로 읽는 함수
    /// </summary>
    /// <param name="FilePath_"></param>
    public void ChangeStream(string FilePath_)
    {
        SaveFilePath = FilePath_;

        FileStream fileStream = File.OpenRead(FilePath_);
        MemStrame = new MemoryStream();
        // SetLength sizes the backing buffer, so GetBuffer exposes an array large enough to take
        // the whole file in one Read call. Position stays at 0.
        MemStrame.SetLength(fileStream.Length);
        fileStream.Read(MemStrame.GetBuffer(), 0, (int)MemStrame.Length);
        fileStream.Dispose();
        fileStream.Close();
        fileStream = null;
    }

    public void DeleteFile(string FilePath_)
    {
        if(File.Exists(FilePath_))
        {
            File.Delete(FilePath_);
        }
    }

    public void CloseFile()
    {
        if (MemStrame != null)
        {
            MemStrame.Dispose();
            MemStrame.Close();
            MemStrame = null;
            System.GC.Collect();
        }
    }

    /// <summary>
    /// 파일만 다운로드 하는 함수
    /// </summary>
    /// <param name="fragments"></param>
    private void ProcessFragmentsFile(List<byte[]> fragments, string FileName_, string SavePath_)
    {
        // Same steps as ProcessFragments, with the file name and folder in a different argument
        // order.
        if (fragments != null && fragments.Count > 0)
        {
            using (FileStream fs = new FileStream(SavePath_ + FileName_, FileMode.Append))
            {
                for (int i = 0; i < fragments.Count; ++i)
                {
                    fs.Write(fragments[i], 0, fragments[i].Length);
                    FileSize += fragments[i].Length;
                }

                MemProgressValue = (float)FileSize / MaxSize;
            }
        }
    }

}
