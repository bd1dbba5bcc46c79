/*
 * Reads a text file line by line, plain or gzip-compressed (".gz"). ReadLines returns all lines or
 * null on failure; FileProcessor hands each line with its number to a delegate until the delegate
 * returns false, and tells how it ended and how many lines were handed on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

public class LineReader
{
    public delegate bool LineProcessorDelegate(string sLine, long iLineNumber);

    public enum FileProcessorErrorCode
    {
        NoError = 0,
        ReadError = 1,
        LineProcessorBreak = 2
    }

    public class FileProcessorResult
    {
        public FileProcessorErrorCode ErrorCode = FileProcessorErrorCode.NoError;
        public long LinesProcessed = 0;
    }

    private static StreamReader OpenFile(string sFileName, Encoding encEncoding, bool bDetectEncoding)
    {
        Stream sStream = File.OpenRead(sFileName);
        if (sFileName.EndsWith(".gz", StringComparison.OrdinalIgnoreCase))
            sStream = new GZipStream(sStream, CompressionMode.Decompress);
        return new StreamReader(sStream, encEncoding, bDetectEncoding);
    }

    public List<string> ReadLines(string sFileName, Encoding encEncoding, bool bDetectEncoding)
    {
        List<string> lLines = new List<string>();
        FileProcessorResult FPResult = FileProcessor(sFileName, encEncoding, bDetectEncoding, delegate(string sLine, long iLineNumber) { lLines.Add(sLine); return true; });
        return (FPResult.ErrorCode == FileProcessorErrorCode.NoError) ? lLines : null;
    }

    public FileProcessorResult FileProcessor(string sFileName, Encoding encEncoding, bool bDetectEncoding, LineProcessorDelegate LineProcessor)
    {
        FileProcessorResult FPResult = new FileProcessorResult();
        try
        {
            using (StreamReader sr = OpenFile(sFileName, encEncoding, bDetectEncoding))
            {
                string sLine;
                while ((sLine = sr.ReadLine()) != null)
                {
                    FPResult.LinesProcessed++;
                    if (!LineProcessor(sLine, FPResult.LinesProcessed))
                    {
                        FPResult.ErrorCode = FileProcessorErrorCode.LineProcessorBreak;
                        break;
                    }
                }
            }
        }
        catch
        {
            FPResult.ErrorCode = FileProcessorErrorCode.ReadError;
            FPResult.LinesProcessed = 0;
        }
        return FPResult;
    }
}
