using System;
using System.IO;
using System.IO.Compression;

/// <summary>
/// Compresses and decompresses files and streams with GZip
/// </summary>
public static class GZip
{

    /// <summary>
    /// Compress the given file into a .gz file beside it
    /// </summary>
    /// <param name="aPath"></param>
    /// <param name="aFile"></param>
    public static void Compress(string aPath, string aFile)
	{
		using( StreamReader reader = new StreamReader( aPath + @"\" + aFile ) )
		using( FileStream compressFile = new FileStream( aPath + @"\" + aFile+".gz", FileMode.Create ) )
		{
			Compress(reader.BaseStream, compressFile);
		}
	}//func

    /// <summary>
    /// Extract the passed .gz file beside it
    /// </summary>
    /// <param name="aPath"></param>
    /// <param name="aFile"></param>
    public static void Decompress(string aPath, string aFile)
	{
		using( StreamReader reader = new StreamReader( aPath + @"\" + aFile ) )
		{
			// Drops only the final ".gz", so "a.gz.gz" becomes "a.gz".
			if( aFile.EndsWith( ".gz" ) )
				aFile = aFile.Substring( 0, aFile.Length - ".gz".Length );
			using( FileStream decompressFile = new FileStream( aPath + @"\" + aFile, FileMode.Create ) )
			{
				Decompress(reader.BaseStream, decompressFile);
			}
		}
	}//func

    /// <summary>
    /// Compresses one stream into the passed
    /// </summary>
    /// <param name="source"></param>
    /// <param name="destination"></param>
    public static void Compress(Stream source, Stream destination)
    {
		// Disposing flushes the final block and also closes destination.
		using(GZipStream strm = new GZipStream( destination, CompressionMode.Compress ) )
		{
			Pump(source, strm);
        }
    }//func

    /// <summary>
    /// Decompresses one stream into the passed
    /// </summary>
    /// <param name="source"></param>
    /// <param name="destination"></param>
    public static void Decompress(Stream source, Stream destination)
    {
        // Disposing this also closes source.
        using(GZipStream strm = new GZipStream(source, CompressionMode.Decompress))
        {
            Pump(strm, destination);
        }
    }//func



	private static void Pump(Stream input, Stream output)
	{
		byte[] bytes = new byte[4096];
		int n;
        // Read may return fewer bytes than requested. Only 0 marks the end, and just n bytes are
        // written.
        while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
		{
			output.Write(bytes, 0, n);
		}
	}//func
}//class
